using System;

namespace Evmelia.ObroBex.Entities.Sync.Common
{
    /// <summary>
    /// Interfaccia per la realizzazione di oggetti confrontabili durante un sync check
    /// </summary>
    public interface ISyncComparable
    {
        /// <summary>
        /// Dato l'oggetto per il confronto, restituisce l'esito del confronto
        /// </summary>
        /// <param name="message">messaggio in caso di esito negativo</param>
        bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message);
        /// <summary>
        /// Restituisce un identificativo dell'oggetto, usato per l'accoppiamento
        /// </summary>
        string CmpId { get; }
        /// <summary>
        /// Compara la data senza tener conto dell'orario
        /// </summary>
        DateTime CmpDateTime { get; }
    }
}
