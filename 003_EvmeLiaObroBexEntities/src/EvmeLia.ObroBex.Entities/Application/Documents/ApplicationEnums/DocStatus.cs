/*
 * Document states with explicit consecutive values, from None 0 to Rejected 7.
 */
namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public enum DocStatus
    {
        None = 0,
        InProgress = 1,
        Ready = 2,
        WaitingPublishing = 3,
        Unpublished = 4,
        Approved = 5,
        Suspended = 6,
        Rejected = 7,
    }
}
