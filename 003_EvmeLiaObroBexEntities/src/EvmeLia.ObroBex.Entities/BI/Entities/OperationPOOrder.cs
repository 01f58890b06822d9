/*
 * Describes one operation of an order: its work center, product, quantities, schedule, status and
 * delivery. Every public property is a DataMember that wraps a private field with no checks, so
 * any value, including a negative quantity or a null date, passes through unchanged. A few fields
 * start with defaults, so a freshly built object already has a unit, a status date, and zero
 * produced and remaining quantities.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;


namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/OperationPOOrder/")]
    public class OperationPOOrder:BaseEntity
    {
        private string _workcenter;
        private string _operationType;
        private string _po;
        private string _oprDescription;
        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        private string _featureGroup;
        /// <summary>
        /// The quantities are float, which holds about seven significant digits: whole numbers
        /// above 16777216 lose exactness, and 16777217 is stored as 16777216.
        /// </summary>
        private float _quantity;
        private float _scheduledQuantity;
        /// <summary>
        /// Null means that no schedule date has been set.
        /// </summary>
        private DateTime? _scheduledDate;
        private string _status;
        /// <summary>
        /// Starts as UnitOfMeasure.Kg, so a new order reports kilograms until another unit is
        /// assigned.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        /// <summary>
        /// Takes the local clock time when the object is constructed, not when Status changes
        /// later; the Status setter does not touch it.
        /// </summary>
        private DateTime _statusDate = DateTime.Now;
        /// <summary>
        /// Both start at zero and neither is derived from Quantity here, so RemainQuantity is not
        /// recalculated when ProducedQuantity changes.
        /// </summary>
        private float _producedQuantity = 0f;
        private float _remainQuantity = 0f;
        /// <summary>
        /// Null means that no delivery date is known; unlike StatusDate it has no default.
        /// </summary>
        private DateTime? _delivery;


        [DataMember]
        public DateTime? Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        [DataMember]
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        [DataMember]
        public float ProducedQuantity
        {
            get
            {
                return _producedQuantity;
            }
            set { _producedQuantity = value; }

        }

        [DataMember]
        public string OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }

        [DataMember]
        public float RemainQuantity
        {
            get
            {
                return _remainQuantity;
            }
            set { _remainQuantity = value; }

        }

        [DataMember]
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }

        }

        [DataMember]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }


        [DataMember]
        public DateTime? ScheduledDate
        {
            get { return _scheduledDate; }
            set { _scheduledDate = value; }
        }

        /// <summary>
        /// Independent of Quantity; nothing here limits it to the ordered amount.
        /// </summary>
        [DataMember]
        public float ScheduledQuantity
        {
            get { return _scheduledQuantity; }
            set { _scheduledQuantity = value; }
        }

        [DataMember]
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }

        }

        [DataMember]
        public float Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }

        }

        [DataMember]
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        [DataMember]
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        [DataMember]
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        [DataMember]
        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        [DataMember]
        public string OprDescription
        {
            get { return _oprDescription; }
            set { _oprDescription = value; }
        }

        [DataMember]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        [DataMember]
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
    }
}
