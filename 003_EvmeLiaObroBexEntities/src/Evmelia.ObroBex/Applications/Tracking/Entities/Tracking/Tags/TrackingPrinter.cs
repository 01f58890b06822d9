namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Entity for tracking printer configuration
    /// </summary>
    public class TrackingPrinter : BaseEntity
    {
        //private variable        
        private string _workcenter;
        private string _printer;
        /// <summary>
        /// A byte limits copies to 0 to 255. A new entry has 0 copies and Enabled false until set.
        /// </summary>
        private byte _labelCopies;
        private bool _enabled;

        /// <summary>
        /// Workcenter name
        /// </summary>
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        /// <summary>
        /// Printer Name
        /// </summary>
        public string Printer
        {
            get { return _printer; }
            set { _printer = value; }
        }
        /// <summary>
        /// Label copies number
        /// </summary>
        public byte LabelCopies
        {
            get { return _labelCopies; }
            set { _labelCopies = value; }
        }
        /// <summary>
        /// Flag for printer
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
