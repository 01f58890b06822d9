namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Elenco dei server opc supportati da Obrobex
    /// Il valore deve coincidere con la posizione dell'oggetto nella combobox
    /// </summary>
    public enum OpcServerName
    {
        /// <summary>
        /// Add new servers at the end only, so the listed positions stay fixed.
        /// </summary>
        None = 0,
        RsLinxOpcRemoteServer,
        RsLinxOpcServer,
        KEPwareKEPServerExV4,
        RsiArenaOPCServer

    }
}
