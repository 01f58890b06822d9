/*
 * Operation states with implicit values from Released = 0, so Engaged is 9; inserting a member
 * shifts every later value.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    /// <summary>
    /// Operation status
    /// </summary>
    public enum OprStatus
    {
        Released = 0,
        Ready,
        Sequencing,
        Waiting,
        InProcess,
        Suspended,
        Closed,
        Finished,
        Delete,
        Engaged
    }    
}
