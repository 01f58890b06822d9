namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Tipo. batch o colata
    /// </summary>
    public enum LabSampleType
    {
        /// <summary>
        /// Heat is 3, not 1. Keep the explicit values when converting.
        /// </summary>
        Batch = 0,
        Heat = 3
    }
}
