/*
 * Configures four optional parameters, each with an active flag, a display label and a list of
 * allowed text values. The four slots are independent copies of the same shape; nothing here links
 * them or checks that an active slot has values.
 */
namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Hml configuration
    /// </summary>
    public class HmlConfig
    {
        /// <summary>
        /// Every slot starts inactive.
        /// </summary>
        private bool _param1Active = false;
        /// <summary>
        /// Labels default to the slot name followed by a colon, e.g. Param1:.
        /// </summary>
        private string _param1Name = "Param1:";
        /// <summary>
        /// Value arrays stay null until assigned, so readers must handle null as well as empty.
        /// </summary>
        private string[] _param1Values;

        private bool _param2Active = false;
        private string _param2Name = "Param2:";
        private string[] _param2Values;

        private bool _param3Active = false;
        private string _param3Name = "Param3:";
        private string[] _param3Values;

        private bool _param4Active = false;
        private string _param4Name = "Param4:";
        private string[] _param4Values;

        /// <summary>
        /// The properties read and write the fields directly, with no validation or change
        /// notification.
        /// </summary>
        public bool Param1Active
        {
            get { return _param1Active; }
            set { _param1Active = value; }
        }
        public string Param1Name
        {
            get { return _param1Name; }
            set { _param1Name = value; }
        }
        public string[] Param1Values
        {
            get { return _param1Values; }
            set { _param1Values = value; }
        }
        public bool Param2Active
        {
            get { return _param2Active; }
            set { _param2Active = value; }
        }
        public string Param2Name
        {
            get { return _param2Name; }
            set { _param2Name = value; }
        }
        public string[] Param2Values
        {
            get { return _param2Values; }
            set { _param2Values = value; }
        }
        public bool Param3Active
        {
            get { return _param3Active; }
            set { _param3Active = value; }
        }
        public string Param3Name
        {
            get { return _param3Name; }
            set { _param3Name = value; }
        }
        public string[] Param3Values
        {
            get { return _param3Values; }
            set { _param3Values = value; }
        }
        public bool Param4Active
        {
            get { return _param4Active; }
            set { _param4Active = value; }
        }
        public string Param4Name
        {
            get { return _param4Name; }
            set { _param4Name = value; }
        }
        public string[] Param4Values
        {
            get { return _param4Values; }
            set { _param4Values = value; }
        }
    }
}
