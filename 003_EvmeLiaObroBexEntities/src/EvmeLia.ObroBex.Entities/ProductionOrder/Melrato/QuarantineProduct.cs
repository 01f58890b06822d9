using System;
using Evmelia.ObroBex.Entities.ProductionOrder.Products;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Melrato
{
    public class QuarantineProduct : BaseEntity
    {
        #region Fields
        /// <summary>
        /// Product code and version start as String.Empty. The other strings start null, Id and
        /// ProductType at 0, and Issue at the enum's zero value.
        /// </summary>
        private Int64 _id;
        private String _productCode = String.Empty;
        private String _productVersion = String.Empty;
        private String _productGroup;
        private String _productDescription;
        private String _shape;
        private String _outerCoating;
        private String _innerCoating;
        private String _location;
        private String _warehouse;
        private String _scrapGroup;
        private Byte _productType;
        private IssueCode _issue;
        private String _nextOperation;

        /// <summary>
        /// Protected, and read-only from outside. ProductEntity has no setter and nothing in this
        /// class assigns the field, so it stays null unless a derived class sets it.
        /// </summary>
        protected Product _productEntity;
        #endregion

        #region Properties

        public virtual Product ProductEntity
        {
            get { return _productEntity; }
        }
        /// <summary>
        /// Property su campo _Id.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Property su campo _ProductGroup.
        /// </summary>
        public String ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        /// <summary>
        /// Property su campo _ProductDescription.
        /// </summary>
        public String ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }
        /// <summary>
        /// Property su campo _ProductCode.
        /// </summary>
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        /// <summary>
        /// Property su campo _productVersion.
        /// </summary>
        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        /// <summary>
        /// Property su campo _Shape.
        /// </summary>
        public String Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }
        /// <summary>
        /// Property su campo _OuterCoating.
        /// </summary>
        public String OuterCoating
        {
            get { return _outerCoating; }
            set { _outerCoating = value; }
        }
        /// <summary>
        /// Property su campo _InnerCoating.
        /// </summary>
        public String InnerCoating
        {
            get { return _innerCoating; }
            set { _innerCoating = value; }
        }
        /// <summary>
        /// Property su campo _Location.
        /// </summary>
        public String Location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// Property su campo _Warehouse.
        /// </summary>
        public String Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        /// <summary>
        /// Property su campo _ScrapGroup.
        /// </summary>
        public String ScrapGroup
        {
            get { return _scrapGroup; }
            set { _scrapGroup = value; }
        }
        /// <summary>
        /// Property su campo _ProductType.
        /// </summary>
        public Byte ProductType
        {
            // Byte, so only values 0–255 fit; no enum maps them here.
            get { return _productType; }
            set { _productType = value; }
        }
        /// <summary>
        /// Property su campo _Issue.
        /// </summary>
        public IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        /// <summary>
        /// Property su campo _NextOperation.
        /// </summary>
        public String NextOperation
        {
            get { return _nextOperation; }
            set { _nextOperation = value; }
        }
        /// <summary>
        /// Property su campo _ProductCode e _ProductVersion.
        /// </summary>
        public String ProdCodeAndVersion
        {
            get
            {
                // Plain concatenation with no separator: code "ABC" with version "01" gives
                // "ABC01", and so do code "AB" with version "C01". String concatenation treats a
                // null part as empty, so the result is never null.
                return this._productCode + this._productVersion;
            }
        }

        #endregion
    }
}
