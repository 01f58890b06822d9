using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi prodotto
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProdctData/", Name = "AnalisysProdctData")]
    public class AnalisysProdctData : BaseEntity
    {
        /// <summary>
        /// Famiglia produzione
        /// </summary>
        [DataMember]
        public String ProductionGroup { get; set; }

        /// <summary>
        /// Codice produzione
        /// </summary>
        [DataMember]
        public String ProductionCode { get; set; }

        /// <summary>
        /// Versione di produzione
        /// </summary>
        [DataMember]
        public String ProductionVersion { get; set; }

        /// <summary>
        /// Descrizione produzione
        /// </summary>
        [DataMember]
        public String ProductionDesc { get; set; }

        /// <summary>
        /// Issue di produzione
        /// </summary>
        [DataMember]
        public String ProductionIssue { get; set; }

        /// <summary>
        /// Totale kg per la produzione
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per la produzione
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per la produzione
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }

    }
}
