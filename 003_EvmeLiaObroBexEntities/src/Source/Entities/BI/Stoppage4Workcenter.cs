using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi per fermate per centro di lavoro
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/Stoppage4Workcenter/", Name = "Stoppage4Workcenter")]
    public class Stoppage4Workcenter : BaseEntity
    {

        /// <summary>
        /// Centro di lavoro per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public String Workcenter { get; set; }

        /// <summary>
        /// Tempo totale fermate per il centro di lavoro
        /// </summary>
        [DataMember]
        public Double Time { get; set; }

    }
}
