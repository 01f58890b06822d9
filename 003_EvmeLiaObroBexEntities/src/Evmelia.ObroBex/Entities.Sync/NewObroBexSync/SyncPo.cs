/*
 * Wraps a new-side ProductionOrder so it can be matched and compared with the old side's SyncPo
 * through ISyncComparable. CmpId is the order code and CmpDateTime is the delivery date. DoCompare
 * checks the order's own fields and four fields of its first sale order against the old side's
 * flat fields, writing one "KO" line for each difference.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.Sync.NewObroBexSync
{
    public class SyncPo : BaseEntity, ISyncComparable
    {
        /// <summary>
        /// Set only by the constructor and never checked for null.
        /// </summary>
        private ProductionOrder.PO.ProductionOrder _po = null;

        public SyncPo(ProductionOrder.PO.ProductionOrder po)
        {
            _po = po;
        }

        #region ISyncComparable Members

        public string CmpId
        {
            get
            {
                return _po.Po;
            }
        }

        public System.DateTime CmpDateTime
        {
            get
            {
                // Delivery is both the date used for matching here and one of the fields DoCompare
                // checks.
                return _po.Delivery;
            }
        }

        public bool DoCompare(Common.ISyncComparable match, bool advModeEnabled, out string message)
        {
            bool result = false;
            message = string.Empty;
            if (match is Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncPo)
            {
                Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncPo oldPo = (Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncPo)match;
                // Only the first sale order is compared. With a null or empty list, a new
                // SaleOrder is used instead, so the old sale-order fields are checked against that
                // empty instance's values and the method does not throw.
                SaleOrder so = (this._po.SaleOrders != null && this._po.SaleOrders.Count > 0) ? this._po.SaleOrders[0] : new SaleOrder();
                // All checks below run without stopping early. Each mismatch clears the result and
                // appends one line ending in \r\n.
                result = true;
                if (oldPo.Po != this._po.Po)
                {
                    message += "Po KO: OLD = " + oldPo.Po + " - NEW = " + this._po.Po + "\r\n";
                    result &= false;
                }
                if (oldPo.ProductCode != this._po.ProductCode)
                {
                    message += "ProductCode KO: OLD = " + oldPo.ProductCode + " - NEW = " + this._po.ProductCode + "\r\n";
                    result &= false;
                }
                if (oldPo.ProductDescription != this._po.ProductDesc)
                {
                    message += "ProductDescription KO: OLD = " + oldPo.ProductDescription + " - NEW = " + this._po.ProductDesc + "\r\n";
                    result &= false;
                }
                // The old quantity is converted to float first, so differences beyond float
                // precision are not reported.
                if ((float)oldPo.Quantity != this._po.Quantity)
                {
                    message += "Quantity KO: OLD = " + oldPo.Quantity.ToString() + " - NEW = " + this._po.Quantity.ToString() + "\r\n";
                    result &= false;
                }
                if (oldPo.QuantityUM != this._po.QuantityUM)
                {
                    message += "QuantityUM KO: OLD = " + oldPo.QuantityUM.ToString() + " - NEW = " + this._po.QuantityUM.ToString() + "\r\n";
                    result &= false;
                }
                if (oldPo.Delivery != this._po.Delivery)
                {
                    message += "Delivery KO: OLD = " + oldPo.Delivery.ToString() + " - NEW = " + this._po.Delivery.ToString() + "\r\n";
                    result &= false;
                }
                if (oldPo.Plant != this._po.Plant)
                {
                    message += "Plant KO: OLD = " + oldPo.Plant + " - NEW = " + this._po.Plant + "\r\n";
                    result &= false;
                }
                // From here the old record's flat sale-order fields are checked against the sale
                // order chosen above.
                if (oldPo.SaleOrder != so.So)
                {
                    message += "SaleOrder KO: OLD = " + oldPo.SaleOrder + " - NEW = " + so.So + "\r\n";
                    result &= false;
                }
                if (oldPo.Position != so.Position)
                {
                    message += "Position KO: OLD = " + oldPo.Position + " - NEW = " + so.Position + "\r\n";
                    result &= false;
                }
                if (oldPo.Customer != so.Customer)
                {
                    message += "Customer KO: OLD = " + oldPo.Customer + " - NEW = " + so.Customer + "\r\n";
                    result &= false;
                }
                if (oldPo.CustomerDescription != so.CustomerDesc)
                {
                    message += "CustomerDescription KO: OLD = " + oldPo.CustomerDescription + " - NEW = " + so.CustomerDesc + "\r\n";
                    result &= false;
                }
            }

            // False with an empty message means match was not an old-side SyncPo. False with text
            // means at least one field differed.
            return result;
        }

        #endregion
    }
}
