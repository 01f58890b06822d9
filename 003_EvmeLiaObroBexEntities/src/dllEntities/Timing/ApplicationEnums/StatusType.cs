/*
 * Status values from new_ = 0 to OnlyListen = 7; the trailing underscores avoid the C# keywords
 * new and lock.
 */
namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    public enum StatusType
    {
        new_ = 0,
        ok,
        lock_,
        err,
        NotAccepted,
        unknown,
        skipped,
        OnlyListen
    }

}
