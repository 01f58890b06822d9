namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    /// <summary>
    /// Riassume il risultato di un arresto per un'operazione
    /// </summary>
    public enum StopResultType
    {
        /// <summary>
        /// After None, the values are the odd numbers from 1 to 9.
        /// </summary>
        ResultNone = 0,
        ResultOk = 1,
        ResultPartiallyOk = 3,
        ResultNotOk = 5,
        ResultWithMaint = 7,
        WrongReason = 9
    }
}
