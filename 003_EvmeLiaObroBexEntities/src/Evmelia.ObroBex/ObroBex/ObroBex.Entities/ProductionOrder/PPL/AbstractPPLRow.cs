#region

using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

#endregion

namespace Evmelia.ObroBex.Entities.ProductionOrder.PPL
{
    /// <summary>
    /// public class AbstractPPLRow.
    /// </summary>
    /// <typeparam name="TFeatureCode"></typeparam>
    public class AbstractPPLRow<TFeatureCode> : BaseEntity
    {
        /// <summary>
        /// The first row
        /// </summary>
        public const string FirstRow = "1";

        /// <summary>
        /// Program and Row together are the identity of a row. Equals and GetHashCode use nothing
        /// else.
        /// </summary>
        private string _program;

        /// <summary>
        /// Gets or sets the program.
        /// </summary>
        /// <value>
        /// The program.
        /// </value>
        public string Program
        {
            get
            {
                return _program;
            }

            set
            {
                _program = value;
            }
        }

        /// <summary>
        /// Row is a three-digit text number such as "010", issued by PPLMaster.NextPPLRow when the
        /// row is built from a master.
        /// </summary>
        private string _row;

        /// <summary>
        /// Gets or sets the row.
        /// </summary>
        /// <value>
        /// The row.
        /// </value>
        public string Row
        {
            get
            {
                return _row;
            }

            set
            {
                _row = value;
            }
        }

        private string _po = string.Empty;

        /// <summary>
        /// Gets or sets the po.
        /// </summary>
        /// <value>
        /// The po.
        /// </value>
        public string Po
        {
            get
            {
                return _po;
            }

            set
            {
                _po = value;
            }
        }

        private string _opr = string.Empty;

        /// <summary>
        /// Gets or sets the opr.
        /// </summary>
        /// <value>
        /// The opr.
        /// </value>
        public string Opr
        {
            get
            {
                return _opr;
            }

            set
            {
                _opr = value;
            }
        }

        private string _saleOrder = string.Empty;

        /// <summary>
        /// Gets or sets the sale order.
        /// </summary>
        /// <value>
        /// The sale order.
        /// </value>
        public string SaleOrder
        {
            get
            {
                return _saleOrder;
            }

            set
            {
                _saleOrder = value;
            }
        }

        private string _soPosition = string.Empty;

        /// <summary>
        /// Gets or sets the so position.
        /// </summary>
        /// <value>
        /// The so position.
        /// </value>
        public string SoPosition
        {
            get
            {
                return _soPosition;
            }

            set
            {
                _soPosition = value;
            }
        }

        /// <summary>
        /// _customer and _customerDesc have no initializer. They stay null when a row is built
        /// without a sale order.
        /// </summary>
        private string _customer;

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public string Customer
        {
            get
            {
                return _customer;
            }

            set
            {
                _customer = value;
            }
        }

        private string _customerDesc;

        /// <summary>
        /// Gets or sets the customer desc.
        /// </summary>
        /// <value>
        /// The customer desc.
        /// </value>
        public string CustomerDesc
        {
            get
            {
                return _customerDesc;
            }

            set
            {
                _customerDesc = value;
            }
        }

        private string _nextOpr = string.Empty;

        /// <summary>
        /// Gets or sets the next opr.
        /// </summary>
        /// <value>
        /// The next opr.
        /// </value>
        public string NextOpr
        {
            get
            {
                return _nextOpr;
            }

            set
            {
                _nextOpr = value;
            }
        }

        private string _lot = string.Empty;

        /// <summary>
        /// Gets or sets the lot.
        /// </summary>
        /// <value>
        /// The lot.
        /// </value>
        public string Lot
        {
            get
            {
                return _lot;
            }

            set
            {
                _lot = value;
            }
        }

        private string _labelRemark = string.Empty;

        /// <summary>
        /// Gets or sets the label remark.
        /// </summary>
        /// <value>
        /// The label remark.
        /// </value>
        public string LabelRemark
        {
            get
            {
                return _labelRemark;
            }

            set
            {
                _labelRemark = value;
            }
        }

        private string _oprRemark = string.Empty;

        /// <summary>
        /// Gets or sets the opr remark.
        /// </summary>
        /// <value>
        /// The opr remark.
        /// </value>
        public string OprRemark
        {
            get
            {
                return _oprRemark;
            }

            set
            {
                _oprRemark = value;
            }
        }

        private decimal _quantity;

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public decimal Quantity
        {
            get
            {
                return _quantity;
            }

            set
            {
                _quantity = value;
            }
        }

        private UnitOfMeasure _quantityUM;

        /// <summary>
        /// Gets or sets the quantity um.
        /// </summary>
        /// <value>
        /// The quantity um.
        /// </value>
        public UnitOfMeasure QuantityUM
        {
            get
            {
                return _quantityUM;
            }

            set
            {
                _quantityUM = value;
            }
        }

        private string _productGroup = string.Empty;

        /// <summary>
        /// Gets or sets the product group.
        /// </summary>
        /// <value>
        /// The product group.
        /// </value>
        public string ProductGroup
        {
            get
            {
                return _productGroup;
            }

            set
            {
                _productGroup = value;
            }
        }

        private string _productCode = string.Empty;

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        /// <value>
        /// The product code.
        /// </value>
        public string ProductCode
        {
            get
            {
                return _productCode;
            }

            set
            {
                _productCode = value;
            }
        }

        private string _productVersion = string.Empty;

        /// <summary>
        /// Gets or sets the product version.
        /// </summary>
        /// <value>
        /// The product version.
        /// </value>
        public string ProductVersion
        {
            get
            {
                return _productVersion;
            }

            set
            {
                _productVersion = value;
            }
        }

        private string _productDescription = string.Empty;

        /// <summary>
        /// Gets or sets the product description.
        /// </summary>
        /// <value>
        /// The product description.
        /// </value>
        public string ProductDescription
        {
            get
            {
                return _productDescription;
            }

            set
            {
                _productDescription = value;
            }
        }

        private string _featureGroup;

        /// <summary>
        /// Gets or sets the feature group.
        /// </summary>
        /// <value>
        /// The feature group.
        /// </value>
        public string FeatureGroup
        {
            get
            {
                return _featureGroup;
            }

            set
            {
                _featureGroup = value;
            }
        }

        /// <summary>
        /// The features
        /// </summary>
        protected AbstractFeatures<TFeatureCode> _features = null;

        private PickingMode _pickingType;

        /// <summary>
        /// Gets or sets the type of the picking.
        /// </summary>
        /// <value>
        /// The type of the picking.
        /// </value>
        public PickingMode PickingType
        {
            get
            {
                return _pickingType;
            }

            set
            {
                _pickingType = value;
            }
        }

        private PPLStatus _status;

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public PPLStatus Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
            }
        }

        private DateTime _statusDate;

        /// <summary>
        /// Gets or sets the status date.
        /// </summary>
        /// <value>
        /// The status date.
        /// </value>
        public DateTime StatusDate
        {
            get
            {
                return _statusDate;
            }

            set
            {
                _statusDate = value;
            }
        }

        /// <summary>
        /// Sequence is one above the last row's sequence in the master. It is issued by
        /// PPLMaster.NextPPLSequence.
        /// </summary>
        private short _sequence;

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>
        /// The sequence.
        /// </value>
        public short Sequence
        {
            get
            {
                return _sequence;
            }

            set
            {
                _sequence = value;
            }
        }

        /// <summary>
        /// The PPL master
        /// </summary>
        protected PPLMaster<TFeatureCode> _prgMaster;

        /// <summary>
        /// The operation entity
        /// </summary>
        protected OperationSaleOrder _operationEntity;

        /// <summary>
        /// The picking
        /// </summary>
        protected EntityCollection<PPLRowPicking<TFeatureCode>> _picking;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPPLRow{TFeatureCode}" /> class.
        /// </summary>
        public AbstractPPLRow()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPPLRow{TFeatureCode}" /> class.
        /// </summary>
        /// <param name="absPPLRow">The abs PPL row.</param>
        public AbstractPPLRow(AbstractPPLRow<TFeatureCode> absPPLRow)
            : base()
        {
            // Copy used by CreateClone. absPPLRow must not be null. Scalar fields are assigned
            // directly.
            _program = absPPLRow.Program;
            _row = absPPLRow.Row;
            _po = absPPLRow.Po;
            _opr = absPPLRow.Opr;
            _saleOrder = absPPLRow.SaleOrder;
            _soPosition = absPPLRow.SoPosition;
            _customer = absPPLRow.Customer;
            _customerDesc = absPPLRow.CustomerDesc;
            _nextOpr = absPPLRow.NextOpr;
            _lot = absPPLRow.Lot;
            _labelRemark = absPPLRow.LabelRemark;
            _oprRemark = absPPLRow.OprRemark;
            _quantity = absPPLRow.Quantity;
            _quantityUM = absPPLRow.QuantityUM;
            _productGroup = absPPLRow.ProductGroup;
            _productCode = absPPLRow.ProductCode;
            _productVersion = absPPLRow.ProductVersion;
            _productDescription = absPPLRow.ProductDescription;
            _featureGroup = absPPLRow.FeatureGroup;
            _pickingType = absPPLRow.PickingType;
            _status = absPPLRow.Status;
            _statusDate = absPPLRow.StatusDate;
            // Features, OperationEntity and Picking are passed to constructors, so the copy holds
            // new wrapper objects instead of the source's own instances.
            _features = new AbstractFeatures<TFeatureCode>(absPPLRow.Features);
            _operationEntity = new OperationSaleOrder(absPPLRow.OperationEntity);
            _picking = new EntityCollection<PPLRowPicking<TFeatureCode>>(absPPLRow.Picking);
            _sequence = absPPLRow.Sequence;
        }



        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPPLRow{TFeatureCode}"/> class.
        /// </summary>
        /// <param name="featureGroupName">Name of the feature group.</param>
        public AbstractPPLRow(string featureGroupName)
            : base()
        {
            // Only the feature group is set. The other strings keep their initializer or null, and
            // Sequence stays 0.
            _featureGroup = featureGroupName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPPLRow{TFeatureCode}" /> class.
        /// </summary>
        /// <param name="master">The master.</param>
        /// <param name="op">The op.</param>
        public AbstractPPLRow(PPLMaster<TFeatureCode> master, OperationSaleOrder op)
            : base()
        {
            // Only the first sale order of the operation feeds the row. With none, Init gets null
            // and the sale order fields keep their defaults.
            if (op.SaleOrders.Count > 0)
            {
                Init(master, op, op.SaleOrders[0]);
            }
            else
            {
                Init(master, op, null);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractPPLRow{TFeatureCode}" /> class.
        /// </summary>
        /// <param name="master">The master.</param>
        /// <param name="op">The op.</param>
        /// <param name="so">The so.</param>
        public AbstractPPLRow(PPLMaster<TFeatureCode> master, Operation op, SaleOrder so)
            : base()
        {
            // so may be null, in which case the sale order and customer fields are left as they
            // are.
            Init(master, op, so);
        }

        /// <summary>
        /// Inits the specified master.
        /// </summary>
        /// <param name="master">The master.</param>
        /// <param name="op">The op.</param>
        /// <param name="so">The so.</param>
        private void Init(PPLMaster<TFeatureCode> master, Operation op, SaleOrder so)
        {
            // master and op must not be null; so may be.
            _program = master.Program;
            // Both _row and _sequence are taken from the last row currently in master.PPLRows.
            // Init does not add this row to the master, so a second row built before the first is
            // added gets the same row number and sequence.
            _row = master.NextPPLRow();
            _po = op.Po;
            _opr = op.Opr;

            if (so != null)
            {
                _saleOrder = so.So;
                _soPosition = so.Position;
                _customer = so.Customer;
                _customerDesc = so.CustomerDesc;
            }

            _nextOpr = op.NextOpr;
            // Lot falls back to empty text when the operation has no PoEntity.
            _lot = op.PoEntity != null ? op.PoEntity.Lot : string.Empty; ;
            _labelRemark = string.Empty;
            _oprRemark = string.Empty;
            _quantity = Convert.ToDecimal(op.Quantity);
            _quantityUM = op.QuantityUM;
            _productGroup = op.ProductGroup;
            _productCode = op.ProductCode;
            _productVersion = op.ProductVersion;
            _productDescription = op.ProductDesc;
            // Every row built from an operation starts as New, stamped with the server time.
            _status = PPLStatus.New;
            _statusDate = ServerDateTime.Now;
            _featureGroup = op.FeatureGroup;
            _sequence = master.NextPPLSequence();
        }

        /// <summary>
        /// Gets the features.
        /// </summary>
        /// <value>
        /// The features.
        /// </value>
        public virtual AbstractFeatures<TFeatureCode> Features
        {
            get
            {
                return _features;
            }
        }

        /// <summary>
        /// Gets the operation entity.
        /// </summary>
        /// <value>
        /// The operation entity.
        /// </value>
        public virtual OperationSaleOrder OperationEntity
        {
            get
            {
                return _operationEntity;
            }
        }

        /// <summary>
        /// Gets the Operation Status
        /// </summary>
        /// <value>
        /// The operation status
        /// </value>
        public OprStatus OperationStatus
        {
            get
            {
                // With no OperationEntity the status reads as Ready.
                var res = OprStatus.Ready;
                if (this.OperationEntity != null)
                {
                    res = this.OperationEntity.Status;
                }

                return res;
            }
        }

        /// <summary>
        /// Gets the picking.
        /// </summary>
        /// <value>
        /// The picking.
        /// </value>
        public virtual EntityCollection<PPLRowPicking<TFeatureCode>> Picking
        {
            get
            {
                return _picking;
            }
        }

        /// <summary>
        /// Gets the PPL master.
        /// </summary>
        /// <value>
        /// The PPL master.
        /// </value>
        public virtual PPLMaster<TFeatureCode> PrgMaster
        {
            get
            {
                return _prgMaster;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// true if obj equals the type and value of this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            bool result = false;
            // Rows with the same Program and Row are equal even when every other field differs.
            // The is test already fails for null.
            if (obj != null && obj is AbstractPPLRow<TFeatureCode>)
            {
                var pplRow = (AbstractPPLRow<TFeatureCode>)obj;
                result = this._program == pplRow.Program
                    && this._row == pplRow.Row;
            }

            return result;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal rows hash alike. Both must be non-null
            // here. Changing either while the row sits in a hashed collection leaves it under the
            // old hash.
            return this._program.GetHashCode() + this._row.GetHashCode();
        }
        /// <summary>
        /// Creates the clone.
        /// </summary>
        /// <returns></returns>
        public override BaseEntity CreateClone()
        {
            // The clone is built by the copy constructor, so it follows the same copying rules.
            return new AbstractPPLRow<TFeatureCode>(this);
        }
        /// <summary>
        /// Program PO 
        /// </summary>
        public string ProgramPO
        {
            // For example, Program "P7" and Po "1234" give "P7 : 1234".
            get { return Program + " : " + Po; }
        }
    }
}
