/*
 * Empty class; Log4NetWrapper exposes one shared instance through SuppMail.
 */
using System.Net.Mail;
using System.Net.Security;
using log4net;
using log4net.Appender;

namespace Evmelia.ObroBex.Logging
{
    public class SuppMailer
    {
    }
}
