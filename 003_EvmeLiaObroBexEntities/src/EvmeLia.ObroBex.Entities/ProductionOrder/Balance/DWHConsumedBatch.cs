/*
 * Extends the shared batch record with a consumption: batch code and label, feature group,
 * machine, consumed quantity with its unit, and a status with the time it was set. Field
 * initializers give a fresh instance ConsumeId Guid.Empty, unit Kg, status Waiting and StatusDate
 * at creation. DataContractSerializer builds objects without running initializers, so a
 * deserialized instance missing one of these members keeps the type's default value instead.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/DWHConsumedBatch/")]
    public class DWHConsumedBatch : DWHBaseBatch
    {
        private Guid _consumeId = Guid.Empty;

        private String _batchCode;
        private String _batchLabel1;

        private String _featureGroup;
        private String _machine;

        /// <summary>
        /// No sign or range check, and the quantity means nothing without QuantityUM.
        /// </summary>
        private Decimal _consumedQuantity;

        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;

        private ConsumeStatus _status = ConsumeStatus.Waiting;
        /// <summary>
        /// DateTime.Now gives local time at construction; Status and StatusDate are independent, so
        /// changing Status leaves StatusDate as it was.
        /// </summary>
        private DateTime _statusDate = DateTime.Now;

        [DataMember]
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        [DataMember]
        public ConsumeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public Decimal ConsumedQuantity
        {
            get { return _consumedQuantity; }
            set { _consumedQuantity = value; }
        }

        [DataMember]
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        [DataMember]
        public Guid ConsumeId
        {
            get { return _consumeId; }
            set { _consumeId = value; }
        }

        [DataMember]
        public String BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        [DataMember]
        public String FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        [DataMember]
        public String BatchLabel1
        {
            get { return _batchLabel1; }
            set { _batchLabel1 = value; }
        }

        [DataMember]
        public String Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

    } // end class DWHConsumedBatch
} // end namespace
