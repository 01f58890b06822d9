/*
 * Five class type members, numbered implicitly from 0 through 4.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum ClassType
    {        
        Type1A,
        Type1B,
        Type2,
        Type3,
        Type4
    }

    
}
