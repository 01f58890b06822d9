/*
 * Stores one translated text keyed by a byte language value and a text code. The byte has the same
 * type as Lang.Code, and no lookup or validation happens here.
 */
namespace Evmelia.ObroBex.Entities.Language {
    /// <summary>
    /// This class maintains informations about a domain specific
    /// application translation.
    /// </summary>
    public class Translation : BaseEntity {
        private byte _Lang;
        private string _textCode;
        private string _Text;

        #region Fields
        public byte Lang {
            get {
                return _Lang;
            }
            set {
                _Lang=value;
            }
        }

        public string TextCode {
            get {
                return _textCode;
            }
            set {
                _textCode=value;
            }
        }

        public string Text {
            get {
                return _Text;
            }
            set {
                _Text=value;
            }
        }

        #endregion

    }
}
