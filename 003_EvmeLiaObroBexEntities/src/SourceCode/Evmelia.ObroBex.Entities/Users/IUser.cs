using System;
using System.Security.Principal;

namespace Evmelia.ObroBex.Entities.Users
{
    public delegate void DiplayUserProc(User usr);

    /// <summary>
    /// Rappresenta le operazioni che possono essere effettuate come 'Letture', 'Scritture', 
    /// 'Stampa' o 'Esportazione' sui dati
    /// </summary>
    [Flags]
    public enum Operations
    {
        None = 0,
        Read = 1,
        Write = 2,
        /// <summary>
        /// ReadWrite is Read | Write (1 | 2 = 3).
        /// </summary>
        ReadWrite = 3,
        Print = 4,
        Export = 8,
        /// <summary>
        /// All sets the low 30 bits (0x3FFFFFFF = 1073741823), so it covers every flag above and
        /// later bits up to 2^29, and it stays positive.
        /// </summary>
        All = 0x3FFFFFFF
    }

    public interface IUser : System.Security.Principal.IIdentity
    {
        /// <summary>
        /// Verifica se gli operatori hanno accesso a una parte specifica di un' area funzionale.
        /// Esempio, se hanno accesso in lettura (Operations.Read) alla 'verifica bobina di entrata' (FuncetionalArea.EntryVerify)
        /// </summary>
        /// <param name="area">Specifica Parte funzionale</param>
        /// <param name="operation">Specifica Operazione</param>
        /// <returns></returns>
        bool HasAccess(FunctionalArea area, Operations operation);
    }
}
