namespace Evmelia.ObroBex.Entities.List {
    /// <summary>
    /// This class has been used to define the classes that represents
    /// a list item with a code and a string description
    /// </summary>
    public class EnumListItem : BaseEntity {
        object _code;
        string _description;

        #region Fields

        public object Code {
            get {
                return _code;
            }
            set {
                _code=value;
            }
        }
        public string Description {
            get {
                return _description;
            }
            set {
                _description=value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Display text is Description only, not the code, so a null Description yields null.
        /// </summary>
        public override string ToString() {
            return Description;
        }

        #endregion


    }
}
