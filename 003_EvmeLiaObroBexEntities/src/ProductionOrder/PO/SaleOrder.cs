/*
 * A sale order line identified by order number and position, with customer code and description,
 * quantity, unit and delivery date. Compare treats two lines as the same when So and Position
 * match. CreateClone builds a new SaleOrder with the same seven values.
 */
using System;

using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    public class SaleOrder : BaseEntity
    {
        #region Private fields 

        private string _so;
        private string _position;
        private string _customer;
        private string _customerDesc;
        /// <summary>
        /// Defaults to UnitOfMeasure.Kg, the same default ProductionOrder uses.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private float _quantity;
        private DateTime _delivery;
        
        #endregion

        #region Properties

        public DateTime Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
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
        public string CustomerDesc
        {
            get { return _customerDesc; }
            set { _customerDesc = value; }
        }
        public string Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public string So
        {
            get { return _so; }
            set { _so = value; }
        }

        #endregion

        #region Overrided methods

        public override bool Compare(BaseEntity match)
        {
            // Customer, quantity and delivery are ignored, so lines with equal So and Position
            // match even if their amounts differ.
            SaleOrder match2 = (SaleOrder)match;
            return _so == match2.So && _position == match2.Position;
        }

        public override BaseEntity CreateClone()
        {
            // Copies the seven properties one by one into a new instance; a property added to the
            // class must also be added here to be cloned.
            SaleOrder clone = new SaleOrder();
            clone.So = this.So;
            clone.Position = this.Position;
            clone.Customer = this.Customer;
            clone.CustomerDesc = this.CustomerDesc;
            clone.Quantity = this.Quantity;
            clone.QuantityUM = this.QuantityUM;
            clone.Delivery = this.Delivery;
            return clone;
        }
        #endregion
    }
}
