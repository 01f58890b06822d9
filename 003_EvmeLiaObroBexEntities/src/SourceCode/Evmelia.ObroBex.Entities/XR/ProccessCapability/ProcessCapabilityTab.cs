namespace Evmelia.ObroBex.Entities.XR
{
    /// <summary>
    /// Struttura per individuare 
    /// </summary>
    public struct ProcessCapabilityTabIntervalli
    {
        public decimal LimitiIntervalli;
        public decimal z;
        public decimal AreaComulata;
        public decimal AreaTraIntervalli;
        public int Reali;
        public decimal Attese;
    }

    /// <summary>
    /// Struttura di coordinate per il grafico di Process control 
    /// </summary>
    public struct ProcessCapabilityValGrafico
    {
        /// <summary>
        /// Reali is a double here but an int in ProcessCapabilityTabIntervalli, so converting
        /// between them needs a cast.
        /// </summary>
        public double Misura1;
        public double Misura2;
        public double Reali;
        public double Attese;
    }

    /// <summary>
    /// Elencazioni dei possibili valori di visualizzazione della process capacity
    /// </summary>
    public enum TipoProcessCapability
    {
        /// <summary>
        /// Implicit numbering: VisualizzazioneSample is 0 and therefore the default, not Nessuno
        /// (1).
        /// </summary>
        VisualizzazioneSample,
        Nessuno,
        Cp,
        Cpk
    }
}
