/*
 * Enumerates message carrying channels, message kinds and message statuses; each puts None at
 * zero, so an unassigned field of any of these types reads as None.
 */
namespace Evmelia.ObroBex.Entities.Messages
{
    public enum CarryingTypes
    {
        None = 0,
        Email = 1,
        SMS = 2,
        Fax = 3,
        Other = 4
    }

    public enum MessageTypes
    {
        None = 0,
        Alert = 1,
        Error = 2,
        Information = 3
    }

    public enum MessageStatus
    {
        None = 0,
        Unread = 1,
        Read = 2,
        Deleted = 3,
        Archived = 4
    }
}
