/*
 * A batch record that extends BatchField. It can also wrap another BatchField: the constructor
 * copies the wrapped object's fields into its own, while Features, Children, PoOpr and
 * ProductEntity are still read from the wrapped object. It adds customer, supplier and document
 * data that only Batch instances hold. Equality and hashing use BatchCode alone, so two batches
 * with the same code are the same entity in comparisons and hashed collections.
 */
using System;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.Products;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Batch wrapper.
    /// </summary>
    public class Batch : BatchField
    {
        /// <summary>
        /// The source of the delegated properties below; when it is null, as after the default or
        /// code-only constructors, those properties return null.
        /// </summary>
        protected BatchField _batchWrapped;

        private string _customerCode;
        private string _customerDescription;
        private string _supplierCode;
        private string _supplierDescription;
        private DocumentTypes? _docType;
        private string _docNum;
        private DateTime? _docDate;

        #region Properties

        public string CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }

        public string CustomerDescription
        {
            get { return _customerDescription; }
            set { _customerDescription = value; }
        }

        public string SupplierCode
        {
            get { return _supplierCode; }
            set { _supplierCode = value; }
        }

        public string SupplierDescription
        {
            get { return _supplierDescription; }
            set { _supplierDescription = value; }
        }

        public DocumentTypes? DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        public string DocNum
        {
            get { return _docNum; }
            set { _docNum = value; }
        }

        public DateTime? DocDate
        {
            get { return _docDate; }
            set { _docDate = value; }
        }

        /// <summary>
        /// Delegated on every read rather than copied, so changes to the wrapped object show
        /// through here.
        /// </summary>
        public override AbstractFeatures<FeatureCode> Features
        {
            get
            {
                AbstractFeatures<FeatureCode> features = null;

                if (this._batchWrapped != null)
                {
                    features = this._batchWrapped.Features;
                }

                return features;
            }
        }

        public override EntityCollection<AbstractBatch> Children
        {
            get
            {
                EntityCollection<AbstractBatch> children = null;

                if (this._batchWrapped != null)
                {
                    children = this._batchWrapped.Children;
                }

                return children;
            }
        }

        public override Operation PoOpr
        {
            get
            {
                Operation poOpr = null;

                if (this._batchWrapped != null)
                {
                    poOpr = this._batchWrapped.PoOpr;
                }

                return poOpr;
            }
        }

        public override Product ProductEntity
        {
            get
            {
                Product productEntity = null;

                if (this._batchWrapped != null)
                {
                    productEntity = this._batchWrapped.ProductEntity;
                }

                return productEntity;
            }
        }

        #endregion

        #region Ctor

        public Batch()
        {
        }

        public Batch(string code, string label1)
        {
            BatchCode = code;
            // A null or empty label falls back to the code; Batch("B1", "") gets label "B1".
            BatchLabel1 = string.IsNullOrEmpty(label1) ? code : label1;
        }

        public Batch(string batchCode,
            string productCode, string productVersion, string productGroup, string productDesc)
        {
            BatchCode = batchCode;
            ProductCode = productCode;
            ProductVersion = productVersion;
            ProductGroup = productGroup;
            ProductDesc = productDesc;
        }

        /// <summary>
        /// The reference is kept for the delegated properties, and the scalar fields are also
        /// copied, so later changes to bf's scalar fields do not reach this batch.
        /// </summary>
        public Batch(BatchField bf)
        {
            _batchWrapped = bf;

            BatchCode = bf.BatchCode;
            BatchLabel1 = bf.BatchLabel1;
            BatchLabel2 = bf.BatchLabel2;
            Coupling = bf.Coupling;
            ConsumeConfirmation = bf.ConsumeConfirmation;
            End = bf.End;
            FeatureGroup = bf.FeatureGroup;
            InsDate = bf.InsDate;
            Issue = bf.Issue;
            Meters = bf.Meters;
            Parent = bf.Parent;
            Pass = bf.Pass;
            Pieces = bf.Pieces;
            ProductGroup = bf.ProductGroup;
            ProductCode = bf.ProductCode;
            ProductVersion = bf.ProductVersion;
            ProductDesc = bf.ProductDesc;
            Po = bf.Po;
            Opr = bf.Opr;
            Operator = bf.Operator;
            OperatorId = bf.OperatorId;
            So = bf.So;
            SoPosition = bf.SoPosition;
            Shift = bf.Shift;
            ShiftId = bf.ShiftId;
            Start = bf.Start;
            Weight = bf.Weight;
            Workcenter = bf.Workcenter;
        }

        /// <summary>
        /// Chains to the wrapping constructor; the document fields stay null.
        /// </summary>
        public Batch(BatchField bf,
            string customerCode, string customerDescription,
            string supplierCode, string supplierDescription)
            : this(bf)
        {
            _customerCode = customerCode;
            _customerDescription = customerDescription;
            _supplierCode = supplierCode;
            _supplierDescription = supplierDescription;
        }

        /// <summary>
        /// The cast selects the BatchField constructor, which copies other's fields and first sets
        /// _batchWrapped to other itself; that reference is then replaced with other's own wrapped
        /// object, which may be null, so a copy never wraps its source.
        /// </summary>
        public Batch(Batch other)
            : this((BatchField)other)
        {
            _batchWrapped = other._batchWrapped;
            _docDate = other.DocDate;
            _docNum = other.DocNum;
            _docType = other.DocType;
            _customerCode = other.CustomerCode;
            _customerDescription = other.CustomerDescription;
            _supplierCode = other.SupplierCode;
            _supplierDescription = other.SupplierDescription;
        }

        #endregion

        #region ICloneable Membri di

        /// <summary>
        /// The clone shares the same wrapped BatchField reference as this batch.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new Batch(this);
        }

        #endregion

        #region Public methods

        public override string ToString()
        {
            // Null when no label was set, as with the default or five-argument constructors.
            return BatchLabel1;
        }

        #endregion

        #region Comparable Membri di

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        #endregion

        #region Equals & GetHash

        public override bool Equals(object obj)
        {
            bool match = false;

            if (obj != null && obj is Batch)
            {
                // String equality is ordinal and by value; two batches whose codes are both null
                // also count as equal.
                match = ((Batch)obj).BatchCode == BatchCode;
            }

            return (match);
        }

        public override int GetHashCode()
        {
            // Matches Equals by using BatchCode only; BatchCode must be set first, because a null
            // code makes this call throw NullReferenceException.
            return (this.BatchCode.GetHashCode());
        }

        #endregion
    }
}
