/*
 * Pairs a production order code with a workcenter code; both start as empty strings rather than
 * null.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    public class PoWorkcenter : BaseEntity
    {
        private String _workcenter = "";
        private String _po = "";

        public String Workcenter { get => _workcenter; set => _workcenter = value; }
        public String Po { get => _po; set => _po = value; }

        public PoWorkcenter()
        {
            
        }
    }
}
