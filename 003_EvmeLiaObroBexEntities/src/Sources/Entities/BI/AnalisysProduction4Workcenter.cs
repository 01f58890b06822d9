using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi produzione per centro di lavoro
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalisysProduction4Workcenter/", Name = "AnalisysProduction4Workcenter")]
    public class AnalisysProduction4Workcenter : BaseEntity
    {
        /// <summary>
        /// Centro di lavoro per quanto i dati si riferiscono
        /// </summary>
        [DataMember]
        public string Workcenter{ get; set; }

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
