/*
 * Buffers one split record: a BatchCode and a separate CreatedBatch, the insertion date, and an
 * issue code with reason code and description. It also holds production order and operation codes,
 * operator and shift as both names and Guid identifiers, workcenter, machine, a consume
 * identifier, and weight, pieces and meters. Product code, version, group, description and feature
 * group sit beside a Features collection. Apart from Features, every member is a plain get/set
 * over a private field with no validation.
 */
using System;
using log4net;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public class SplitBuffer : BaseEntity
    {
        #region Fields

        /// <summary>
        /// Defaults to Guid.Empty; OperatorId, ShiftId and ConsumeId have no initializer and also
        /// start as Guid.Empty, the default for Guid.
        /// </summary>
        private Guid _id = Guid.Empty;
        private string _batchCode;
        private DateTime _insDate;
        private IssueCode _issue;
        private string _issueReasonCode;
        private string _issueReasonDesc;
        private string _note;
        /// <summary>
        /// Po and Opr are kept as text codes here, not as a PO.Operation object as in PlateBundle
        /// and TubeBundle.
        /// </summary>
        private string _po;
        private string _opr;
        /// <summary>
        /// Operator and Shift names are stored apart from OperatorId and ShiftId, and nothing here
        /// keeps a name and its id in step.
        /// </summary>
        private string _operator;
        private Guid _operatorId;
        private string _shift;
        private Guid _shiftId;
        private string _workcenter;
        private decimal _weight;
        /// <summary>
        /// Unsigned 16-bit, range 0 to 65535, while weight and meters are decimal.
        /// </summary>
        private UInt16 _pieces;
        private decimal _meters;
        private string _machine;
        private Guid _consumeId;

        /// <summary>
        /// Independent of BatchCode; nothing here links or checks the two.
        /// </summary>
        private string _createdBatch;
        private string _productCode;
        private string _productVersion;
        private string _productGroup;
        private string _productDesc;
        private string _featureGroup;
        /// <summary>
        /// Starts null and is protected, with no public setter, so Features stays null unless a
        /// derived class assigns this field.
        /// </summary>
        protected AbstractFeatures<FeatureCode> _features = null;

        #endregion

        public string CreatedBatch
        {
          get { return _createdBatch; }
          set { _createdBatch = value; }
        }
        public Guid Id 
        { 
            get { return _id; } 
            set { _id = value; } 
        }
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        public IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        public string IssueReasonCode
        {
            get { return _issueReasonCode; }
            set { _issueReasonCode = value; }
        }
        public string IssueReasonDesc
        {
            get { return _issueReasonDesc; }
            set { _issueReasonDesc = value; }
        }
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        public UInt16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
        public decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }
        public Guid ConsumeId
        {
            get { return _consumeId; }
            set { _consumeId = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        /// <summary>
        /// Read-only and virtual. A derived class can override the getter or fill _features; on
        /// SplitBuffer itself, callers get null.
        /// </summary>
        public virtual AbstractFeatures<FeatureCode> Features
        {
            get { return _features; }
        }
    }
}
