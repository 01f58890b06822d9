using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.List {
    /// <summary>
    /// This class represents a simple list that have a code used
    /// as primary key and a string as description.
    /// </summary>
    public class SimpleDoubleList : BaseEntity {
        object _code;
        string _description;
        /// <summary>
        /// New items are enabled unless set otherwise.
        /// </summary>
        bool _enabled=true;

        #region Properties

        /// <summary>
        /// Property used to manipulate the enabled property
        /// </summary>
        public bool Enabled {
            get {
                return _enabled;
            }

            set {
                _enabled=value;
            }
        }
        /// <summary>
        /// Property used to manipulate the code property
        /// </summary>
        public  object Code {
            get {
                return _code;
            }
            set {
                _code=value;
            }
        }
        /// <summary>
        /// Property used to manipulate the description property
        /// </summary>
        public string Description {
            get {
                return _description;
            }
            set {
                _description=value;
            }
        }

        /// <summary>
        /// A helper property that returns a string composed by description and code.
        /// The following format is used :
        /// Description : Code
        /// </summary>
        public string DescriptionAndCode {
            get {
                // Throws NullReferenceException when Code is null, while a null description prints
                // as empty. Example: description "Steel" and code 12 give "Steel : 12".
                return string.Format("{0} : {1}", _description, _code.ToString());
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Simple class constructor used to create object using the
        /// Activator.CreateInstance method, internally used by the framework.
        /// </summary>
        public SimpleDoubleList() {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="code">Code argument used to initialize the code property</param>
        /// <param name="description">Description argument used to initialize description property</param>
        public SimpleDoubleList(object code, string description) {
            _code=code;
            _description=description;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reverses DescriptionAndCode. Index 0 holds the code, which is the text after the first
        /// colon, and index 1 holds the description. "Steel : 12" gives {"12", "Steel"}, "Steel"
        /// gives {"Steel", "Steel"}, and "Steel :" gives a null code. Text after a second colon is
        /// dropped, the code always comes back as a string, and a null value throws.
        /// </summary>
        public static string[] DescriptionAndCodeSplit(string value) {
            string[] splittedTmp=value.Split(':');

            for (int i=0; i<splittedTmp.Length; i++) {
                splittedTmp[i]=splittedTmp[i].Trim();
            }

            string[] splitted=new string[2];
            splitted[1]=splittedTmp[0];
            if (splittedTmp.Length>1) {
                splitted[0]=splittedTmp[1];
            } else {
                splitted[0]=splittedTmp[0];
            }

            if (splitted[0]==string.Empty) splitted[0]=null;
            return splitted;
        }

        /// <summary>
        /// Returns Description alone, which may be null.
        /// </summary>
        public override string ToString() {
            return Description;
        }

        #endregion
    }
}
