using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione per spessore
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductionXThicness/", Name = "AnalisysProductionXThicness")]
    public class AnalisysProductionXThicness : BaseEntity
    {

        /// <summary>
        /// Spessore per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public String Thicness { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano i dati di produzione presenti nello spessore di riferimento
        /// </summary>
        [DataMember]
        public IList<AnalisysProductionData> dati { get; set; }

        /// <summary>
        /// Totale kg per lo spessore
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per lo spessore
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per lo spessore
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }

    }
}
