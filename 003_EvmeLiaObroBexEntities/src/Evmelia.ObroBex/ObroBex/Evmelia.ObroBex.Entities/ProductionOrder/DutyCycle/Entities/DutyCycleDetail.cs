/*
 * Holds one step of a duty cycle as a plain data entity: a master Guid, the operation's type,
 * code, description and machine, the operations before and after it, a scrap count, a setup time
 * and a feature group. The full constructor fills every field except the feature group, and the
 * parameterless one chains to it with empty values. Nothing here checks the values that are passed
 * in.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.DutyCycle
{
    using System;
    using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
    
    public class DutyCycleDetail : BaseEntity
    {
        private Guid _masterId;
        public Guid MasterId
        {
            get { return _masterId; }
            set { _masterId = value; }
        }

        private string _oprType;
        public string OprType
        {
            get { return _oprType; }
            set { _oprType = value; }
        }

        private string _operation;
        public string Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        private string _operationDescription;
        public string OperationDescription
        {
            get { return _operationDescription; }
            set { _operationDescription = value; }
        }

        private string _machine;
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        private string _prevOperation;
        public string PreviousOperation
        {
            get { return _prevOperation; }
            set { _prevOperation = value; }
        }

        private string _nextOperation;
        public string NextOperation
        {
            get { return _nextOperation; }
            set { _nextOperation = value; }
        }

        private int _scrap;
        public int Scrap
        {
            get { return _scrap; }
            set { _scrap = value; }
        }

        private TimeSpan _setupTime;
        public TimeSpan SetupTime
        {
            get { return _setupTime; }
            set { _setupTime = value; }
        }

        /// <summary>
        /// Neither constructor sets this field, so it stays null until it is assigned. The other
        /// string fields differ: the parameterless constructor sets them to string.Empty.
        /// </summary>
        private string _featureGroup;
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        /// <summary>
        /// Arguments are positional and most are strings. prevOperation comes before nextOperation,
        /// and setupTime comes before scrap, which is the reverse of the property order. Swapping
        /// the two operation strings still compiles but stores each value in the other field. No
        /// argument is validated, so a null string or a negative scrap is stored as given.
        /// </summary>
        public DutyCycleDetail(Guid masterId, string oprType, string operation, string operationDescription, string machine, string prevOperation, string nextOperation, TimeSpan setupTime, int scrap)
            : base()
        {
            _masterId = masterId;
            _oprType = oprType;
            _operation = operation;
            _operationDescription = operationDescription;
            _machine = machine;
            _nextOperation = nextOperation;
            _prevOperation = prevOperation;
            _scrap = scrap;
            _setupTime = setupTime;
        }

        /// <summary>
        /// Chains to the full constructor with Guid.Empty, empty strings, TimeSpan.Zero and a scrap
        /// of 0. Every string property except FeatureGroup therefore reads as empty rather than
        /// null on a new instance.
        /// </summary>
        public DutyCycleDetail()
            : this(Guid.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,TimeSpan.Zero, 0)
        { 
        }
    }
}
