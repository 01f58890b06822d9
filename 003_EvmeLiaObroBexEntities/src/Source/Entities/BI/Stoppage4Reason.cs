using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi fermate per causale
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/Stoppage4Reason/", Name = "Stoppage4Reason")]
    public class Stoppage4Reason : BaseEntity
    {

        /// <summary>
        /// Codice della causale a cui la somma dei tempi totali si riferisce
        /// </summary>
        [DataMember]
        public String ReasonCode { get; set; }

        /// <summary>
        /// Descrizione della causale per la quale è fatta la totalizzazione dei tempi delle fermate
        /// </summary>
        [DataMember]
        public String Reason { get; set; }

        /// <summary>
        /// Somma totale dei tempi delle fermate per la causale di riferimento
        /// </summary>
        [DataMember]
        public Double Time { get; set; }

    }
}
