namespace Evmelia.ObroBex.Entities.XR.ApplicationEnums
{
    /// <summary>
    /// Min is 0, so an unset SampleType reads as Min, not ND.
    /// </summary>
    public enum SampleType
    {
        /// <summary>
        /// Minimum le armoniche a sinistra
        /// </summary>
        Min = 0,
        /// <summary>
        /// Massimo le armoniche a destra
        /// </summary>
        Max = 1,
        /// <summary>
        /// Non Definito le armoniche al centro
        /// </summary>
        ND = 2
    }
}
