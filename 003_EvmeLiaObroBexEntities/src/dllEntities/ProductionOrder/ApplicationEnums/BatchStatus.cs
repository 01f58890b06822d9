/*
 * Declares a batch status enumeration whose only member, New, is zero.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum BatchStatus
    {
        New = 0
    }
}
