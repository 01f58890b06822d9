using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi per produzione per diametro
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductionXDiameter/", Name = "AnalisysProductionXDiameter")]
    public class AnalisysProductionXDiameter : BaseEntity
    {

        /// <summary>
        /// Diametro per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public String Diameter { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano la produzione per spessore all'interno del diametro di riferimento
        /// </summary>
        [DataMember]
        public IList<AnalisysProductionXThicness> DataXThicness { get; set; }

        /// <summary>
        /// Totale kg per il diametro
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per il diametro
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per il diametro
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }
    }
}
