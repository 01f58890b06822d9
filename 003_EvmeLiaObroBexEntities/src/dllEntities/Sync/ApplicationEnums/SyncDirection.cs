namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Direzioni di sync di tipo DataChange
    /// </summary>
    public enum SyncDirection
    {
        /// <summary>
        /// No sync
        /// </summary>
        None = 0,
        /// <summary>
        /// Da old-obrobex a obrobex.Net
        /// </summary>
        ToObrobexNet = 10,
        /// <summary>
        /// Da obrobex.Net a old-obrobex
        /// </summary>
        ToObrobexOld = 20
    }
}
