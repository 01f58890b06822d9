namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Valori assoluti per campione es template:
    /// null => null
    /// true => 1
    /// false => 2. Comodo perchè il valore 2 è diverso da null e ne mette in evidenza la differenza
    /// </summary>
    public enum Template
    {
        /// <summary>
        /// Null is 0 and the default, so an unset value reads as Null.
        /// </summary>
        Null = 0,
        True = 1,
        False = 2
    }
}
