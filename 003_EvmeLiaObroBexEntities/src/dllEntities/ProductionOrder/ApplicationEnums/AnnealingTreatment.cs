using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    /// <summary>
    /// Type of annealing treatment.<br>
    /// It can be:<br>
    /// <i>Normalization</i> for heated annealing<br>
    /// <i>Recooking</i> for heated annealing<br>
    /// <i>Relaxation</i> for annealing in air<br>
    /// <i>Normalization2</i> is an alias for annealing type Normalization
    /// </summary>
    public enum AnnealingTreatment
    {        
        /// <summary>
        /// Numbering starts at 1, so 0 is no member. Normalization2 has its own value 4 and never
        /// compares equal to Normalization.
        /// </summary>
        Normalization = 1,
        Recooking,
        Relaxation,
        /// <summary>
        /// Alias for annealing type Normalization
        /// </summary>
        Normalization2
    }
}
