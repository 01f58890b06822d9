namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    /// <summary>
    /// Distinzzione fra Arresti Manuali e Automatici
    /// </summary>
    public enum StoppageOrigin
    {
        /// <summary>
        /// Manual is 0, so an unset origin reads as Manual.
        /// </summary>
        Manual,
        Automatic
    }

}
