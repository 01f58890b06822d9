/*
 * Carries a snapshot of one workcenter for monitoring: status, operator, stoppage, product, order
 * quantities, speeds and production counts. The class is marked as a data contract, so serializers
 * that honor data contracts include only the properties marked [DataMember]. Most properties store
 * and return their field as is. StoppageReasonTime and the three double quantities instead rebuild
 * their value from other fields on every read, so whatever their setters store is replaced on the
 * next read.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Class for monitor data contract info
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/WorcenterInfoMonitor/")]
    public class WorcenterInfoMonitor
    {
        private string _wcname = string.Empty;
        /// <summary>
        /// Unlike the other strings, this one starts null until set.
        /// </summary>
        private string _dateTimeCrono;
        private string _status = string.Empty;
        private string _operatorAtWork = string.Empty;
        private string _stoppageReason = string.Empty;
        private bool _isMantineance = false;
        private string _stoppageTime = string.Empty;
        private string _productCodeDesc = string.Empty;
        private string _stoppageReasonTime = string.Empty;
        private string _po = string.Empty;
        /// <summary>
        /// The float quantities ToProduce, Produced and Remain are the sources that the double
        /// properties below derive from on read.
        /// </summary>
        private float _quantityConsumed = 0f;
        private float _quantityToProduce = 0f;
        private float _quantityProduced = 0f;
        private float _quantityRemain = 0f;
        private double _quantityProducedDouble;
        private double _quantityToProducedDouble;
        private double _quantityRemainDouble;
        private string _unitOfMisure = string.Empty;
        private double _speed = 0d;
        private double _maxSpeedValue = 0d;
        private double _teoreticalSpeedValue = 0d;

        /// <summary>
        /// Production counts are plain stored values with no derivation from the quantities above.
        /// </summary>
        private decimal _produced = 0;
        private decimal _meters = 0;
        private short _bundles = 0;
        private decimal _pieces = 0;

        /// <summary>
        /// Each [DataMember] property is serialized under its property name.
        /// </summary>
        [DataMember]
        public string WcName
        {
            set { _wcname = value; }
            get { return _wcname; }
        }
        [DataMember]
        public string DateTimeCrono
        {
            set { _dateTimeCrono = value; }
            get { return _dateTimeCrono; }
        }
        [DataMember]
        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }
        [DataMember]
        public string OperatorAtWork
        {
            set { _operatorAtWork = value; }
            get { return _operatorAtWork; }
        }
        [DataMember]
        public string StoppageReason
        {
            set { _stoppageReason = value; }
            get { return _stoppageReason; }
        }
        [DataMember]
        public bool IsMantineance
        {
            set { _isMantineance = value; }
            get { return _isMantineance; }
        }
        [DataMember]
        public string StoppageTime
        {
            set { _stoppageTime = value; }
            get { return _stoppageTime; }
        }
        [DataMember]
        public string ProductCodeDesc
        {
            set { _productCodeDesc = value; }
            get { return _productCodeDesc; }
        }
       
        [DataMember]
        public string StoppageReasonTime
        {
            get
            {
                // Joins reason and time with a slash, e.g. reason Jam and time 00:15 give Jam /
                // 00:15. A value given to the setter, for instance during deserialization, is kept
                // only until the next read.
                _stoppageReasonTime = _stoppageReason + " / " + _stoppageTime;
                return _stoppageReasonTime;
            }
            set { _stoppageReasonTime = value; }
        }
        [DataMember]
        public string Po
        {
            set { _po = value; }
            get { return _po; }
        }
        /// <summary>
        /// This is the only quantity without [DataMember], so it is not part of the serialized
        /// contract.
        /// </summary>
        public float QuantityConsumed
        {
            set { _quantityConsumed = value; }
            get { return _quantityConsumed; }
        }
        [DataMember]
        public float QuantityToProduce
        {
            set { _quantityToProduce = value; }
            get { return _quantityToProduce; }
        }
        [DataMember]
        public float QuantityProduced
        {
            set { _quantityProduced = value; }
            get { return _quantityProduced; }
        }
        [DataMember]
        public double QuantityProducedDouble
        {
            get
            {
                // Converts through text rather than a plain cast: 12.3f prints as 12.3 and parses
                // to the double 12.3, while a cast would give 12.300000190734863. If parsing
                // fails, the out value is 0.
                double.TryParse(_quantityProduced.ToString(),out _quantityProducedDouble);
                 return _quantityProducedDouble;
            }
            set
            {
                _quantityProducedDouble = value;
            }
        }
        [DataMember]
        public double QuantityToProduceDouble
        {
            get {
                // Uses the same text round trip as QuantityProducedDouble, starting from
                // QuantityToProduce; the stored field is overwritten on every read.
                double.TryParse(_quantityToProduce.ToString(), out _quantityToProducedDouble);
                return _quantityToProducedDouble; }
            set { _quantityToProducedDouble = value; }
        }
        [DataMember]
        public double QuantityRemainDouble
        {
            get { 
                // Uses the same conversion, starting from QuantityRemain.
                double.TryParse(_quantityRemain.ToString(), out _quantityRemainDouble);
                return _quantityRemainDouble; }
            set { _quantityRemainDouble = value; }
        }
        [DataMember]
        public float QuantityRemain
        {
            set { _quantityRemain = value; }
            get { return _quantityRemain; }
        }
        [DataMember]
        public string UnitOfMisure
        {
            set { _unitOfMisure = value; }
            get { return _unitOfMisure; }
        }
        [DataMember]
        public double Speed
        {
            set { _speed = value; }
            get { return _speed; }
        }
        [DataMember]
        public double MaxSpeedValue
        {
            set { _maxSpeedValue = value; }
            get { return _maxSpeedValue; }
        }
        [DataMember]
        public double TeoreticalSpeedValue
        {
            set { _teoreticalSpeedValue = value; }
            get { return _teoreticalSpeedValue; }
        }
        [DataMember]
        public decimal Produced
        {
            set { _produced = value; }
            get { return _produced; }
        }
        [DataMember]
        public decimal Meters
        {
            set { _meters = value; }
            get { return _meters; }
        }
        [DataMember]
        public short Bundles
        {
            set { _bundles = value; }
            get { return _bundles; }
        }
        [DataMember]
        public decimal Pieces
        {
            set { _pieces = value; }
            get { return _pieces; }
        }

    }
}
