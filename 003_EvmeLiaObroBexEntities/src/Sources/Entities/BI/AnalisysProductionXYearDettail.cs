using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione dettaglio per anno
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductionXYearDettail/", Name = "AnalisysProductionXYearDettail")]
    public class AnalisysProductionXYearDettail : BaseEntity
    {
        /// <summary>
        /// Anno di riferimento
        /// </summary>
        [DataMember]
        public Int32 Year { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano la produzione per mese all'interno dell'anno di riferimento
        /// </summary>
        [DataMember]
        public IList<AnalisysProductionXMonthDettail> DataXMonth { get; set; }

        /// <summary>
        /// Totale kg per l'anno
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per l'anno
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per l'anno
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }
    }
}
