namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    /// <summary>
    /// i vari ENUM nel sistema son sparsi qua e la in diversi namespace: questo approccio è
    /// stato ripreso da Reason usandolo tramite classe statica di supporto DbHelper dove sono collezionate
    /// e smistare le seguenti funzionalita': ConvertToEnum, ConvertFromEnum
    /// lo ripropongo come approccio anche per Timing e gli atri entity di questo modello ObroBex.Net
    /// </summary>
    public enum StoppageReasonType
    {
        /// <summary>
        /// After None, the values are odd and rise by two, and Break takes 11. Keep explicit
        /// numbers when adding members.
        /// </summary>
        None = 0,
        NotWorking = 1,
        NotOperative = 3,
        Mantineance = 5,
        MantineanceElettric = 7,
        MantineanceMeccanic = 9,
        /// <summary>
        /// classificazione nuova di reason in base al gruppo logico 
        /// </summary>
        Break = 11
    }
}
