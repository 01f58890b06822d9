/*
 * Mail channels numbered 1 to 3, so the default value 0 names no member.
 */
namespace Evmelia.ObroBex.Entities.Base.Mail
{
    public enum MailChannel
    {
        SMTP = 1,
        DbNative = 2,
        DbSMTP = 3
    }
}
