/*
 * Describes a bill-of-materials header for a product code and product version, with its own
 * version string, description, validity dates, modification date, scrap figure and default-version
 * flag. Details points to a collection of BomDetail rows, which carry a MasterId of their own. No
 * constructor fills Details, so it stays null until assigned. The parameterless constructor chains
 * to the full one, so every scalar field starts from a known empty value rather than from an unset
 * one.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.BOM
{
    public class BomMaster : BaseEntity
    {
        #region Fields

        /// <summary>
        /// Identifier of this header; Guid.Empty when built with the parameterless constructor.
        /// </summary>
        Guid _masterId;

        String _productCode;
        String _productVersion;

        String _version;
        String _description;
        DateTime _beginDate;
        DateTime _endDate;
        DateTime _modDate;

        /// <summary>
        /// Single-precision scrap value with no range check, so negative or above-100 values are
        /// stored as given.
        /// </summary>
        Single _scrap;

        Boolean _defaultVersion;

        /// <summary>
        /// Protected and exposed through the virtual Details property, so a subclass can override
        /// how the detail rows are reached; nothing here creates the collection.
        /// </summary>
        protected EntityCollection<BomDetail> _details;

        #endregion

        #region Properties

        /// <summary>
        /// Property su campo _masterId.
        /// </summary>
        public Guid MasterId
        {
            get { return _masterId; }
            set { _masterId = value; }
        }

        /// <summary>
        /// Property su campo _version.
        /// </summary>
        public String Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Property su campo _details.
        /// </summary>
        public virtual EntityCollection<BomDetail> Details
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <summary>
        /// Property su campo _description.
        /// </summary>
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Property su campo _scrap.
        /// </summary>
        public Single Scrap
        {
            get { return _scrap; }
            set { _scrap = value; }
        }

        /// <summary>
        /// Property su campo _modDate.
        /// </summary>
        public DateTime ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }

        /// <summary>
        /// Property su campo _endDate.
        /// </summary>
        public DateTime ToDate
        {
            // ToDate reads and writes _endDate, and FromDate below uses _beginDate; nothing checks
            // that FromDate is on or before ToDate.
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// Property su campo _beginDate.
        /// </summary>
        public DateTime FromDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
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
        /// Property su campo _productCode.
        /// </summary>
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Property su campo _DefaultVersion.
        /// </summary>
        public Boolean DefaultVersion
        {
            get { return _defaultVersion; }
            set { _defaultVersion = value; }
        }

        #endregion

        /// <summary>
        /// Parameters are assigned one-to-one in signature order; fromDate goes to _beginDate and
        /// todate to _endDate, so swapping the two arguments silently swaps the validity window.
        /// </summary>
        public BomMaster(Guid masterId,
            String productCode,
            String productVersion,
            String version,
            String description,
            DateTime fromDate,
            DateTime todate,
            DateTime modDate,
            Single scrap,
            Boolean defaultVersion)
        {
            _masterId = masterId;
            _productCode = productCode;
            _productVersion = productVersion;
            _version = version;
            _description = description;
            _beginDate = fromDate;
            _endDate = todate;
            _modDate = modDate;
            _scrap = scrap;
            _defaultVersion = defaultVersion;
        }

        /// <summary>
        /// Defaults are Guid.Empty, four String.Empty values, DateTime.MinValue for all three
        /// dates, zero scrap and DefaultVersion false, so a new instance never has null strings.
        /// </summary>
        public BomMaster()
            : this(Guid.Empty, String.Empty, String.Empty, String.Empty, String.Empty, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, false)
        {

        }
    }
}
