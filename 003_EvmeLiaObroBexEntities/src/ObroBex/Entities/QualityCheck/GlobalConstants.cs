using System;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Constants shared by the quality check validators.
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// Value of a limit (nominal, tolerance, minimum, maximum) that is not set: no limit.
        /// </summary>
        public const double NO_ANGLE_LIMIT = 999.999;
    }
}
