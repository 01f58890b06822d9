using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione per centro di lavoro per prodotto
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProductXWorkcenter/", Name = "AnalisysProductXWorkcenter")]
    public class AnalisysProductXWorkcenter : BaseEntity
    {
        /// <summary>
        /// Centro di lavoro per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public String Workcenter { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano la produzione per prodotto all'interno del CdR di riferimento
        /// </summary>
        [DataMember]
        public IList<AnalisysProdctData> dati { get; set; }

        /// <summary>
        /// Totale kg per il CdR
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per il CdR
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per il CdR
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }

    }
}
