/*
 * Carries four strings that all start as empty strings rather than null, and compares two
 * instances field by field.
 */
using System;

namespace Evmelia.ObroBex.Entities.Language {
    public class LanguageSave {

        private string _method="";
        private string _tag="";
        private string _defaultText="";
        private string _returnText="";

        public string Method {
            get {
                return _method;
            }
            set {
                _method=value;
            }
        }

        public string Tag {
            get {
                return _tag;
            }
            set {
                _tag=value;
            }
        }

        public string DefaultText {
            get {
                return _defaultText;
            }
            set {
                _defaultText=value;
            }
        }

        public string ReturnText {
            get {
                return _returnText;
            }
            set {
                _returnText=value;
            }
        }

        /// <summary>
        /// Returns true only when all four fields match after trimming and upper-casing both sides,
        /// so " save " equals "SAVE". A null ls, or a null field on either side, throws
        /// NullReferenceException instead of returning false.
        /// </summary>
        public bool Compare(LanguageSave ls) {

            if ((this._method.Trim().ToUpper()==ls.Method.Trim().ToUpper()) &&
                (this._tag.Trim().ToUpper()==ls.Tag.Trim().ToUpper()) &&
                (this._defaultText.Trim().ToUpper()==ls.DefaultText.Trim().ToUpper()) &&
                (this._returnText.Trim().ToUpper()==ls.ReturnText.Trim().ToUpper())) {

                return true;

            } else return false;

        }
    }
}
