using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione per mese
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProduction4Month/", Name = "AnalisysProduction4Month")]
    public class AnalisysProduction4Month : BaseEntity
    {
        /// <summary>
        /// Mese per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public string Month { get; set; }

        /// <summary>
        /// Quantità espressa in mm
        /// </summary>
        [DataMember]
        public decimal QtaMM { get; set; }

        /// <summary>
        /// Quantità espressa in KG
        /// </summary>
        [DataMember]
        public Double QtaKg { get; set; }

        /// <summary>
        /// Quantità espressa in Pz
        /// </summary>
        [DataMember]
        public Double QtaPz { get; set; }

    }
}
