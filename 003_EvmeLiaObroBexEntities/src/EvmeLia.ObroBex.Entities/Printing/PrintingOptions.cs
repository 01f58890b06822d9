namespace Evmelia.ObroBex.Entities.Printing {
    /// <summary>
    /// This class maintains all the informations about printing settings
    /// </summary>
    public class PrintingOptions : BaseEntity {
        string _printerName;
        /// <summary>
        /// PrinterId and PrinterPort are stored separately, and setting one never updates the
        /// other.
        /// </summary>
        string _printerId;
        string _printerPort;
        /// <summary>
        /// A byte limits copies to 0 to 255. The value stays 0 until assigned, and nothing here
        /// enforces at least one copy.
        /// </summary>
        byte _nCopies;
        string _layoutId;

        #region Field

        /// <summary>
        /// Printer name for a certain client (host code)
        /// </summary>
        public string PrinterName {
            get {
                return _printerName;
            }

            set {
                _printerName=value;
            }
        }
        /// <summary>
        /// Printer unique id, generally is the "port"
        /// </summary>
        public string PrinterId {
            get {
                return _printerId;
            }

            set {
                _printerId=value;
            }
        }

        /// <summary>
        /// Printer port
        /// </summary>
        public string PrinterPort {
            get {
                return _printerPort;
            }

            set {
                _printerPort=value;
            }
        }

        /// <summary>
        /// Numbers of copies to print
        /// </summary>
        public byte NCopies {
            get {
                return _nCopies;
            }

            set {
                _nCopies=value;
            }
        }

        /// <summary>
        /// Layout identifier PLB, RPT_STREAM etc, used to determine type of printing action
        /// </summary>
        public string LayoutId {
            get {
                return _layoutId;
            }

            set {
                _layoutId=value;
            }
        }
        #endregion
    }


}
