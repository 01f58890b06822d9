/*
 * Extends Operation with a set of sale orders and with value identity by order and operation code.
 * Equals and GetHashCode both use Po and Opr, so instances can act as set members or dictionary
 * keys as long as those two fields do not change while the instance is stored. RawMaterial reports
 * the product code of the first picking.
 */
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    public class OperationSaleOrder : Operation, ILazyLoadable
    {
        /// <summary>
        /// Only the copy constructor from another OperationSaleOrder fills this collection. The
        /// other constructors leave it null, and there is no setter.
        /// </summary>
        protected EntityCollection<SaleOrder> _saleOrders = null;

        public OperationSaleOrder() : base() { }

        public OperationSaleOrder(Operation op) : base(op) { }

        public OperationSaleOrder(OperationSaleOrder oso) : base(oso)
        {
            _saleOrders = new EntityCollection<SaleOrder>(oso.SaleOrders);
        }

        /// <summary>
        /// Setting Opr runs the picking propagation, but no collection exists yet at this point.
        /// </summary>
        public OperationSaleOrder(string po, string opr):this()
        {
            base.Po = po;
            base.Opr = opr;
        }

        public string RawMaterial
        {
            get {
                
                if (OpPicking != null && OpPicking.Count > 0)
                {
                    return OpPicking[0].ProductCode;
                }
                return string.Empty;
            }
        }

        public virtual EntityCollection<SaleOrder> SaleOrders
        {
            get { return _saleOrders; }
        }

        /// <summary>
        /// Returns false whenever this instance's Po or Opr is null, even when obj is the same
        /// instance. Otherwise obj must be an OperationSaleOrder, or a derived type, with equal Po
        /// and Opr.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (Po != null && Opr != null && obj != null)
            {
                var o = obj as OperationSaleOrder;
                return o != null && Po == o.Po && Opr == o.Opr;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Null parts hash like empty strings. The hash stays consistent with Equals because
            // equal instances have equal Po and Opr.
            return (Po ?? string.Empty).GetHashCode() ^ (Opr ?? string.Empty).GetHashCode();
        }
    }
}
