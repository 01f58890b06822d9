/*
 * Holds three enums: PPLStatus from Open = 0, PPLType (Quantity 0, Batch 1) and PPLType1 from None
 * = 0.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum PPLStatus
    {
        Open = 0,
        Closed,
        New,
        Waiting,
        Suspended,
        InProcess
    }

    public enum PPLType
    {
        Quantity = 0,
        Batch
    }

    public enum PPLType1
    {
        None = 0,
        Standard,
        NotProgrammed
    }

}
