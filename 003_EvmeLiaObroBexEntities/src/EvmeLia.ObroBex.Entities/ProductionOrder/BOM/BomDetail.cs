using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.BOM
{
    /// <summary>
    /// Dettaglio della distinta base
    /// </summary>
    public class BomDetail : BaseEntity
    {
        #region Fields

        /// <summary>
        /// One component line of a bill of materials. MasterId holds the same kind of key as
        /// BomMaster.MasterId, but nothing here checks that a matching master exists.
        /// </summary>
        Guid _masterId;

        String _productCode;
        String _productVersion;
        String _techPosition;
        /// <summary>
        /// ScrapQuantity, ScrapPerc and Quantity are stored independently, and none is derived from
        /// another. A caller changing one must update the others itself.
        /// </summary>
        Single _scrapQty;
        Single _scrapPerc;
        Single _quantity;
        DateTime _modDate;

        /// <summary>
        /// Neither constructor assigns this collection, so BomMaster stays null until it is set.
        /// </summary>
        protected EntityCollection<BomMaster> _bomMaster;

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
        /// Property su campo _productCode.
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
        /// Property su campo _modDate.
        /// </summary>
        public DateTime ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }

        /// <summary>
        /// Property su campo _quantity.
        /// </summary>
        public Single Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        /// <summary>
        /// Property su campo _scrapPerc.
        /// </summary>
        public Single ScrapPerc
        {
            get { return _scrapPerc; }
            set { _scrapPerc = value; }
        }

        /// <summary>
        /// Property su campo _scrapQty.
        /// </summary>
        public Single ScrapQuantity
        {
            get { return _scrapQty; }
            set { _scrapQty = value; }
        }

        /// <summary>
        /// Property su campo _techPosition.
        /// </summary>
        public String TechPosition
        {
            get { return _techPosition; }
            set { _techPosition = value; }
        }

        /// <summary>
        /// Property su campo _bomMaster.
        /// </summary>
        public virtual EntityCollection<BomMaster> BomMaster
        {
            get { return _bomMaster; }
            set { _bomMaster = value; }
        }

        #endregion

        /// <summary>
        /// Costruttore.
        /// </summary>
        public BomDetail(Guid masterId,
            String productCode,
            String productVersion,
            String techPosition,
            Single scrapQ,
            Single scrapP,
            Single quantity,
            DateTime modDate)
        {
            _masterId = masterId;
            _productCode = productCode;
            _productVersion = productVersion;
            _techPosition = techPosition;
            // scrapQ and scrapP are adjacent Single parameters, so swapping them at a call site
            // compiles without warning. The parameterless constructor passes zeros here, empty
            // strings for the texts and DateTime.MinValue for modDate.
            _scrapQty = scrapQ;
            _scrapPerc = scrapP;
            _quantity = quantity;
            _modDate = modDate;
        }

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public BomDetail()
            : this(Guid.Empty, String.Empty, String.Empty, String.Empty, 0, 0, 0, DateTime.MinValue)
        {

        }
    }
}
