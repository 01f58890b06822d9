/*
 * Holds one production order from the old side: product, quantity with unit, delivery date, plant,
 * sale order and position, customer, a product group, and collections of features and operations.
 * For ISyncComparable the order number is the key and the delivery date is the timestamp.
 * DoCompare does no field checks itself; it passes this order to the new-side SyncPo, which makes
 * the comparison.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Sync.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncPo : BaseEntity, ISyncComparable
    {
        private string _po = string.Empty;
        private string _productCode = string.Empty;
        private string _productDescription = string.Empty;
        private double _quantity = 0;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.None;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so an order whose delivery was never set
        /// reports that value as its CmpDateTime.
        /// </summary>
        private DateTime _delivery = new DateTime();
        private string _plant = string.Empty;
        private string _saleOrder = string.Empty;
        private string _position = string.Empty;
        private string _customer = string.Empty;
        private string _customerDescription = string.Empty;
        /// <summary>
        /// Starts at None, the same default that SyncProduct uses for its group.
        /// </summary>
        private OldObrobexProductGroup _featureGroup = OldObrobexProductGroup.None;

        private EntityCollection<SyncFeature> _features = new EntityCollection<SyncFeature>();
        /// <summary>
        /// Both collections are created empty for each instance, so Features and Operations are
        /// null only if a caller assigns null through the setters.
        /// </summary>
        private EntityCollection<SyncOperation> _operations = new EntityCollection<SyncOperation>();

        public String Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public String ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }
        public Double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }
        public DateTime Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }
        public String Plant
        {
            get { return _plant; }
            set { _plant = value; }
        }
        public String SaleOrder
        {
            get { return _saleOrder; }
            set { _saleOrder = value; }
        }
        public String Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public String Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        public String CustomerDescription
        {
            get { return _customerDescription; }
            set { _customerDescription = value; }
        }
        public OldObrobexProductGroup FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        public EntityCollection<SyncFeature> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public EntityCollection<SyncOperation> Operations
        {
            get { return _operations; }
            set { _operations = value; }
        }

        /// <summary>
        /// The key used to pair this order with its counterpart on the other side; it is the raw Po
        /// string with no trimming.
        /// </summary>
        public string CmpId
        {
            get { return _po; }
        }

        public System.DateTime CmpDateTime
        {
            get { return _delivery; }
        }

        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            bool result = false;
            message = string.Empty;
            // Only a new-side SyncPo is compared; any other match returns false and an empty
            // message.
            if(match is Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncPo)
            {
                Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncPo nowPo = (Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncPo)match;
                // The new-side SyncPo is handed this instance and the mode flag, and its result
                // and message come back unchanged.
                result = nowPo.DoCompare(this,advModeEnabled,out message);
            }
            return result;
        }
    }
}
