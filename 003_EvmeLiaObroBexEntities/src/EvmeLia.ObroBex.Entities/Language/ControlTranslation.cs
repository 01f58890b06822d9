/*
 * Pairs a control tag with a translation code through two plain get/set properties over private
 * fields, with no checks and no defaults beyond null.
 */
namespace Evmelia.ObroBex.Entities.Language {
    public class ControlTranslation : BaseEntity {
        string _tagControl;
        string _translationCode;

        #region Fields

        public string TagControl {
            get {
                return _tagControl;
            }
            set {
                _tagControl=value;
            }
        }
        public string TranslationCode {
            get {
                return _translationCode;
            }
            set {
                _translationCode=value;
            }
        }

        #endregion


    }
}
