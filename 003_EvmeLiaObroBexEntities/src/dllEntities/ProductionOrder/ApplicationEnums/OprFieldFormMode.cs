using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    /// <summary>
    /// Single mode or multiple (product status is combination)
    /// </summary>
    public enum OprFieldFormMode
    {
        /// <summary>
        /// ReadOnly is 0, so an unset mode reads as ReadOnly.
        /// </summary>
        ReadOnly,
        Waiting,
        InProcess,
        Suspended,
        WaitingSuspended,
        Closed
    }
}
