namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Measurement type. The measurement can be one or more values
    /// Simple = one value;
    /// Min = two values, where the second is greater or equal than the first
    /// Max = two alues, where the second is lower or equal than the first
    /// </summary>
    public enum MeasurementType
    {
        /// <summary>
        /// Simple is 0 and the default. Min and Max each take two values.
        /// </summary>
        Simple = 0,
        Min,
        Max
    }
}
