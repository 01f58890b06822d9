namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Tipi di sample base: Numerico, Booleano, Testo
    /// </summary>
    public enum SampleBaseType
    {
        /// <summary>
        /// Testo is 1 and Booleano is 2, whatever order the summary lists them in.
        /// </summary>
        Numerico = 0,
        Testo,
        Booleano,
    }
}
