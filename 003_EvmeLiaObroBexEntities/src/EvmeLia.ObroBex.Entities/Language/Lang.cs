/*
 * Holds a language as a byte code, so values run from 0 to 255, together with a free-text
 * description. Both properties store exactly what is assigned.
 */
namespace Evmelia.ObroBex.Entities.Language {
    public class Lang : BaseEntity{
        private byte _code;
        private string _description;



        #region Fields

 

        public byte Code {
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

    }
}
