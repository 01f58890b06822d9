using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi prodzione dati
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductionData/", Name = "AnalisysProductionData")]
    public class AnalisysProductionData : BaseEntity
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
        /// Issue produzione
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


    /// <summary>
    /// Analisi della produzione
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProduction/", Name = "AnalisysProduction")]
    public class AnalisysProduction : BaseEntity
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
        /// Totale kg
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }

        /// <summary>
        /// Issue di produzione
        /// </summary>
        [DataMember]
        public String ProductionIssue { get; set; }

        /// <summary>
        /// Centro di lavoro
        /// </summary>
        [DataMember]
        public String Workcenter { get; set; }

        /// <summary>
        /// Anno
        /// </summary>
        [DataMember]
        public Int32 Year { get; set; }

        /// <summary>
        /// Mese
        /// </summary>
        [DataMember]
        public Int32 Month { get; set; }

        /// <summary>
        /// Mese in lettere
        /// </summary>
        [DataMember]
        public String NomeMese { get; set; }

    }
}
