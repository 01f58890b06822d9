/*
 * Represents a production order with its product data, quantity and unit, delivery date, features,
 * the sale orders it serves and its list of operations. CopyFromLastOpr pulls product, feature,
 * quantity and delivery values from the last operation in the list, so operations and features
 * must be loaded first. The two reorder methods renumber Opr codes in steps of ten. The navigation
 * methods locate an operation by its Opr code within the collection ordered by Opr. Sale orders
 * are added lazily and found by order number and position.
 */
using System;
using System.Linq;

using log4net;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    [ObrobexEntity(true, "Evmelia.ObroBex.Manager.ProductionOrder.PO.ProductionOrderManager")]
    public class ProductionOrder : BaseEntity
    {
        public enum PoOrigin
        {
            Normal = 0,
            SecondaryCoil = 1,
            Rework = 2,
            FieldStock = 3
        }

        #region Private fields

        private string _po;
        private string _lot;
        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        /// <summary>
        /// Defaults to UnitOfMeasure.Kg, the same default SaleOrder uses.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private float _quantity;
        private DateTime _delivery;
        private string _featureGroup;
        private string _plant;
        private string _dutyCycleTemplate;

        private bool _secondary = false; 
        private string _poFather;
        /// <summary>
        /// PoType starts as ProductionOrderType.None and Secondary as false until set.
        /// </summary>
        private ProductionOrderType _poType = ProductionOrderType.None;

        private ProductionOrderSplit _split;
        
        #endregion

        #region Protected collections

        protected AbstractFeatures<FeatureCode> _features;
        /// <summary>
        /// Both collections start null. AddSaleOrder creates _saleOrders on first use, while
        /// _operations must be assigned through Operations before the reorder methods or
        /// CopyFromLastOpr run.
        /// </summary>
        protected EntityCollection<SaleOrder> _saleOrders = null;
        protected EntityCollection<Operation> _operations = null;

        #endregion

        #region Constructor

        public ProductionOrder() : base() { }

        /// <summary>
        /// Sets only the order code; collections and features stay null.
        /// </summary>
        public ProductionOrder(string po)
        {
            _po = po;
        }

        #endregion

        #region Properties

        public ProductionOrderSplit Split
        {
            get { return _split; }
            set { _split = value; }
        }
        public string PoFather
        {
            get { return _poFather; }
            set { _poFather = value; }
        }
        public ProductionOrderType PoType
        {
            get { return _poType; }
            set { _poType = value; }
        }
        public Integration.Action Action { get; set; }
        public string DutyCycleTemplate
        {
            get { return _dutyCycleTemplate; }
            set { _dutyCycleTemplate = value; }
        }

        public bool Secondary
        {
            get { return _secondary; }
            set { _secondary = value; }
        }
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }
        public float Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public virtual EntityCollection<Operation> Operations
        {
            get { return _operations; }
            set { _operations = value; }
        }
        public virtual EntityCollection<SaleOrder> SaleOrders
        {
            get { return _saleOrders; }
            set { _saleOrders = value; }
        }
        public string Plant
        {
            get { return _plant; }
            set { _plant = value; }
        }
        public virtual AbstractFeatures<FeatureCode> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }
        public DateTime Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }
        public string Lot
        {
            get { return _lot; }
            set { _lot = value; }
        }
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        #endregion

        /// <summary>
        /// Takes values from the element at the end of Operations in list order, not from the
        /// highest Opr code; after OprCodesReorderOpposites, that element carries 0010. Features
        /// must already be non-null, because SetItems is called on it.
        /// </summary>
        public void CopyFromLastOpr()
        {
            _productCode = Operations[Operations.Count - 1].ProductCode;
            _productVersion = Operations[Operations.Count - 1].ProductVersion;
            _productDesc = Operations[Operations.Count - 1].ProductDesc;
            _productGroup = Operations[Operations.Count - 1].ProductGroup;
            _featureGroup = Operations[Operations.Count - 1].FeatureGroup;
            this.Features.SetItems(Operations[Operations.Count - 1].Features);
            _quantity = Operations[Operations.Count - 1].Quantity;
            _quantityUM = Operations[Operations.Count - 1].QuantityUM;
            // Delivery is copied only when the operation has one; otherwise the order keeps its
            // current date.
            if (Operations[Operations.Count - 1].Delivery.HasValue)
                _delivery = Operations[Operations.Count - 1].Delivery.Value;
        }

        public void AddSaleOrder(SaleOrder so)
        {
            // Creates the list on first add, so callers need not initialize SaleOrders. Duplicates
            // are not checked, and FindSo returns the first match.
            if (_saleOrders == null)
                _saleOrders = new EntityCollection<SaleOrder>();
            _saleOrders.Add(so);
        }

        public void AddStockSo(float qty, UnitOfMeasure qtyUm, DateTime delivery)
        {
            // Builds a sale order with So and Customer "STOCK", position "1" and description
            // "Stock", carrying the given quantity, unit and delivery.
            SaleOrder so = new SaleOrder();
            so.So = "STOCK";
            so.Position = "1";
            so.Customer = "STOCK";
            so.CustomerDesc = "Stock";
            so.Quantity = qty;
            so.QuantityUM = qtyUm;
            so.Delivery = delivery;
            this.AddSaleOrder(so);
        }

        public SaleOrder FindSo(string so, string position)
        {
            // Linear search on both So and Position, the same key SaleOrder.Compare uses. Returns
            // null when the list is null or nothing matches.
            if (SaleOrders != null)
            {
                foreach (SaleOrder s in SaleOrders)
                {
                    if (s.So == so && s.Position == position)
                        return s;
                }
            }
            return null;
        }

        /// <summary>
        /// Riordina gli Opr (codice Opr)
        /// Da utilizzare quando si modifica l'ordine delle operazioni nella lista
        /// </summary>
        public void OprCodesReorder()
        {
            // Numbers operations by their list position, so three operations get 0010, 0020 and
            // 0030. The 0000 format pads to four digits, which holds codes for up to 999
            // operations.
            for (int i = 0; i < _operations.Count; i++)
            {
                _operations[i].Opr = String.Format("{0:0000}", (i + 1) * 10);
            }
        }

        /// <summary>
        /// Riordina gli Opr (codice Opr)
        /// Da utilizzare quando si modifica l'ordine delle operazioni nella lista
        /// </summary>
        public void OprCodesReorderOpposites()
        {
            // Numbers from the end of the list, so with three operations the last gets 0010 and
            // the first gets 0030.
            int j = 1;
            for (int i = _operations.Count; i > 0; i--)
            {
                _operations[i - 1].Opr = String.Format("{0:0000}", (j) * 10);
                j++;
            }
        }

        #region Navigazione nella lista degli Opr

        public Operation GetNextOpr(string opr)
        {
            if (Operations == null) return null;

            // Works on the collection ordered by Opr, so "next" means the following Opr code, not
            // the following list entry.
            EntityCollection<Operation> oprs = Operations.OrderBy("Opr");
            int index = -1;
            Operation nextOpr = null;
            for (int i = 0; i < oprs.Count; i++)
            {
                if (oprs[i].Opr == opr)
                {
                    index = i;
                    break;
                }
            }
            // Null when opr is not found or is already the last. With codes 0010, 0020 and 0030
            // and opr 0020, the result is the 0030 operation.
            if ((index > -1) && (index < oprs.Count - 1))
            {
                nextOpr = oprs[index + 1];
            }
            return nextOpr;
        }

        public Operation GetPrevOpr(string opr)
        {
            if (Operations == null) return null;

            EntityCollection<Operation> oprs = Operations.OrderBy("Opr");
            int index = -1;
            Operation prevOpr = null;
            for (int i = 0; i < oprs.Count; i++)
            {
                if (oprs[i].Opr == opr)
                {
                    index = i;
                    break;
                }
            }
            // Null when opr is not found (index stays -1) or is the first entry.
            if (index > 0)
            {
                prevOpr = oprs[index - 1];
            }
            return prevOpr;
        }

        public Operation GetFirstOpr(string opr)
        {
            if (Operations == null) return null;

            // Returns the lowest Opr entry of the ordered collection.
            EntityCollection<Operation> oprs = Operations.OrderBy("Opr");
            return oprs[0];
        }

        public Operation GetLastOpr(string opr)
        {
            if (Operations == null) return null;

            // Returns the highest Opr entry of the ordered collection.
            EntityCollection<Operation> oprs = Operations.OrderBy("Opr");
            return oprs[oprs.Count - 1];
        }
        #endregion

    }
}
