/*
 * Exception whose Message is rebuilt on each read from FromDate and ToDate, formatted with the
 * current culture; unset dates show DateTime.MinValue.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    public class NoUserPresenceFoundException : Exception
    {

        #region properties

        public DateTime FromDate
        {
            get;
            set;
        }

        public DateTime ToDate
        {
            get;
            set;
        }

        public override string Message
        {
            get
            {
                string message = ("Errore! UserPresenceColl(GetPresenceByDate) Da:" + FromDate + "a:" + ToDate + "  ritorna una collezione vuota ");
                return message;
            }
        }

        #endregion
    }
}
