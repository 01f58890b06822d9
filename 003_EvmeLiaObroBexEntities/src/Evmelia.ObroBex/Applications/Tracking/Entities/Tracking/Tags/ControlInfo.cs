namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Control Info
    /// </summary>
    public class ControlInfo : BaseEntity
    {
        /// <summary>
        /// QualifiedName and Name are stored independently. Neither is derived from the other.
        /// </summary>
        private string _qualNAme;
        private string _name;

        /// <summary>
        /// Full level 
        /// </summary>
        public string QualifiedName
        {
            set { _qualNAme = value; }
            get { return _qualNAme; }
        }        
        /// <summary>
        /// Short name
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }       
    }
}
