/*
 * Wraps a single selection formula string in a BaseEntity, stored and returned as assigned with no
 * parsing or checks.
 */
namespace Evmelia.ObroBex.Entities.Report {
    public class ReportSelectionFormula : BaseEntity {
        private string _selectionformula;

        #region Fields

        public string SelectionFormula {
            get {
                return _selectionformula;
            }
            set {
                _selectionformula=value;
            }
        }
        #endregion
    }
}
