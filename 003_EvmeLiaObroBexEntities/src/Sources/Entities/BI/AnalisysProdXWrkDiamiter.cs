using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione per centro di lavoro per diametro
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProdXWrkDiamiter/", Name = "AnalisysProdXWrkDiamiter")]
    public class AnalisysProdXWrkDiamiter : BaseEntity
    {
        /// <summary>
        /// Centro di lavoro per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public String Workcenter { get; set; }

        /// <summary>
        /// Dettaglio della produzione per diametro
        /// </summary>
        [DataMember]
        public IList<AnalisysProductionXDiameter> DataXDiameter { get; set; }

        /// <summary>
        /// Totale kg per il wrk
        /// </summary>
        [DataMember]
        public Decimal TotKg { get; set; }

        /// <summary>
        /// Totale mm per il wrk
        /// </summary>
        [DataMember]
        public Decimal Totmm { get; set; }

        /// <summary>
        /// Totale pz per il wrk
        /// </summary>
        [DataMember]
        public Int64 TotPz { get; set; }
    }
}
