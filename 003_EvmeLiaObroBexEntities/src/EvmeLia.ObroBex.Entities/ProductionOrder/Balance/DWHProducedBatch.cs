/*
 * Extends the shared batch record with a produced batch: issue code, coupling, consume
 * confirmation, batch code and two labels, feature group, machine, weight, pieces, meters and a
 * pass number. It also holds nullable entry, ship and first-operation dates and four integer time
 * figures. Initializers default Issue to Good, Coupling to r1_1, ConsumeConfirmation to Consume
 * and Pass to 1; these run only on construction, not under DataContractSerializer deserialization.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/DWHProducedBatch/")]
    public class DWHProducedBatch : DWHBaseBatch
    {
        private IssueCode _issue = IssueCode.Good;
        private BatchCoupling _coupling = BatchCoupling.r1_1;
        private ConsumeConfirmation _consumeConfirmation = ConsumeConfirmation.Consume;

        private String _batchCode;
        private String _batchLabel1;
        private String _batchLabel2;
        private String _featureGroup;
        private String _machine;
        private Decimal _weight;
        /// <summary>
        /// UInt16 limits Pieces to 0..65535; assigning a larger int needs an explicit cast, which
        /// wraps silently outside a checked context.
        /// </summary>
        private UInt16 _pieces;
        private Decimal _meters;
        /// <summary>
        /// Byte ranges 0..255 and starts at 1 on construction.
        /// </summary>
        private Byte _pass = 1;

        /// <summary>
        /// Nullable, so an unknown date is null rather than DateTime.MinValue as with InsDate in
        /// the base.
        /// </summary>
        private DateTime? _entryDate;
        private DateTime? _shipDate;
        private DateTime? _firstOprDate;

        /// <summary>
        /// The time figures are integers with no stated unit and no derived split, unlike Totaltime
        /// in BaseStockBatchTime.
        /// </summary>
        private Int32 _stockTime;
        private Int32 _rawMaterialTime;
        private Int32 _fpTime;
        /// <summary>
        /// Int16, so up to 32767.
        /// </summary>
        private Int16 _numberOperation;

        [DataMember]
        public Byte Pass
        {
            get { return _pass; }
            set { _pass = value; }
        }

        [DataMember]
        public BatchCoupling Coupling
        {
            get { return _coupling; }
            set { _coupling = value; }
        }

        [DataMember]
        public ConsumeConfirmation ConsumeConfirmation
        {
            get { return _consumeConfirmation; }
            set { _consumeConfirmation = value; }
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
        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [DataMember]
        public UInt16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        [DataMember]
        public Decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }

        [DataMember]
        public IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }

        [DataMember]
        public String BatchLabel1
        {
            get { return _batchLabel1; }
            set { _batchLabel1 = value; }
        }

        [DataMember]
        public String BatchLabel2
        {
            get { return _batchLabel2; }
            set { _batchLabel2 = value; }
        }

        [DataMember]
        public String Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        [DataMember]
        public DateTime? EntryDate
        {
            get { return _entryDate; }
            set { _entryDate = value; }
        }

        [DataMember]
        public DateTime? ShipDate
        {
            get { return _shipDate; }
            set { _shipDate = value; }
        }

        [DataMember]
        public DateTime? FirstOprDate
        {
            get { return _firstOprDate; }
            set { _firstOprDate = value; }
        }

        [DataMember]
        public Int32 StockTime
        {
            get { return _stockTime; }
            set { _stockTime = value; }
        }

        [DataMember]
        public Int32 RawMaterialTime
        {
            get { return _rawMaterialTime; }
            set { _rawMaterialTime = value; }
        }

        /// <summary>
        /// FinishedProductTime reads and writes _fpTime; its contract member name follows the
        /// property, not the field.
        /// </summary>
        [DataMember]
        public Int32 FinishedProductTime
        {
            get { return _fpTime; }
            set { _fpTime = value; }
        }

        [DataMember]
        public Int16 NumberOperation
        {
            get { return _numberOperation; }
            set { _numberOperation = value; }
        }

    } // end class DWHProducedBatch
} // end namespace
