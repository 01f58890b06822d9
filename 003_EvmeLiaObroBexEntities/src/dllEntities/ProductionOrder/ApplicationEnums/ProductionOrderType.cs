/*
 * Production order types; None = 0 is the default, and Rework ends at 4.
 */
using Evmelia.ObroBex;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum ProductionOrderType{

        None = 0,
        Standard,
        Special,
        Outside,
        Rework
    }

}
