/*
 * Six consume modes are numbered implicitly from Manual = 0 to BalancedTP = 5, so inserting a
 * member renumbers every later one.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum ConsumeMode
    {
        Manual = 0,
        Coupling,
        Tracking,
        BalancedM,
        BalancedTC,
        BalancedTP
    }
}
