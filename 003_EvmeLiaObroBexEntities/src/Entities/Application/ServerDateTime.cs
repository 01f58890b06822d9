using System;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Classe per restituire sempre il datetime del server che esegue il service
    /// </summary>
    public static class ServerDateTime
    {
        /// <summary>
        /// Proprietà static dove poi viene inserito la classe che conosce il DateTime del
        /// Service dove è in esecuzione
        /// </summary>
        private static IServerDateTime _dateTimeProv= null;

        /// <summary>
        /// Restituisce il DateTime del server che esegue il servizio
        /// </summary>
        public static DateTime Now
        {
            get
            {
                // Init must run before the first read; until then the provider is null and this
                // throws NullReferenceException.
                return _dateTimeProv.Now;
            }
        }

        /// <summary>
        /// Permette di iniziallizare la propria classe che conosce il DateTime
        /// del servizio che la chiama
        /// </summary>
        public static void Init( IServerDateTime dateTimeProv)
        {
            // Static for the whole AppDomain: a later call replaces the provider for every caller.
            _dateTimeProv = dateTimeProv;
        }

    }
}
