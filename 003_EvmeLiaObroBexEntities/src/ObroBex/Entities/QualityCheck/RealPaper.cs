/*
 * Pairs a work center with a sale-order operation and exposes their name and PO as identifier
 * strings.
 */
using Evmelia.ObroBex.Entities.Admin.WorkCenter;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    public class RealPaper
    {
        private Workcenter _workcenter;
        private OperationSaleOrder _order;

        public RealPaper()
        { }

        public RealPaper(Workcenter workCenter, OperationSaleOrder order)
        {
            _workcenter = workCenter;
            _order = order;
        }

        public Workcenter WorkCenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        /// <summary>
        /// Reads through _workcenter, so it throws NullReferenceException on an instance built with
        /// the parameterless constructor until WorkCenter is set; OrderId behaves the same way with
        /// Order.
        /// </summary>
        public string WorkCenterId
        {
            get { return _workcenter.Name; }
        }
        public string OrderId
        {
            get { return _order.Po; }
        }
        public OperationSaleOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }
    }
}
