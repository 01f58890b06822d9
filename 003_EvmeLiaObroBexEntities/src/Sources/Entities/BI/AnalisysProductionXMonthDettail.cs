using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione dettaglio per mese
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductionXMonthDettail/", Name = "AnalisysProductionXMonthDettail")]
    public class AnalisysProductionXMonthDettail : BaseEntity
    {

        /// <summary>
        /// Mese di riferimento
        /// </summary>
        [DataMember]
        public String Month { get; set; }

        /// <summary>
        /// Numero del mese
        /// </summary>
        [DataMember]
        public Int32 MonthNum { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano la produzione per mese all'interno dell'anno di riferimento
        /// </summary>
        [DataMember]
        public IList<AnalisysProdXWrkDiamiter> DataXWrk { get; set; }

        /// <summary>
        /// Totale kg per il mese
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per il mese
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per il mese
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }
    }
}
