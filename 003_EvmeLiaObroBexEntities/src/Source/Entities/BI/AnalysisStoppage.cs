using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    /// <summary>
    /// Analisi fermate
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AnalysisStoppage/", Name = "AnalysisStoppage")]
    public class AnalysisStoppage : BaseEntity
    {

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
        /// Centro di lavoro
        /// </summary>
        [DataMember]
        public String Workcenter { get; set; }

        /// <summary>
        /// Numero di fermate totali
        /// </summary>
        [DataMember]
        public Int32 NumStoppages { get; set; }

        /// <summary>
        /// Gruppo causale
        /// </summary>
        [DataMember]
        public String ReasonGroup { get; set; }

        /// <summary>
        /// Codice della causale della fermata
        /// </summary>
        [DataMember]
        public String ReasonCode { get; set; }

        /// <summary>
        /// Descrizione della causale della fermata
        /// </summary>
        [DataMember]
        public String ReasonDesc { get; set; }

        /// <summary>
        /// Codice e descrizione causale
        /// </summary>
        [DataMember]
        public String ReasonCodeDesc { get { return this.ReasonCode + " : " + this.ReasonDesc; } set { _reasonCodeDesc = value; } }
        /// <summary>
        /// ReasonCodeDesc always returns ReasonCode + " : " + ReasonDesc, so a value stored here
        /// through the setter never changes what the getter returns. The setter lets the serializer
        /// assign the member on deserialization. Example: ReasonCode "F01" and ReasonDesc "Guasto"
        /// give "F01 : Guasto". A null part becomes empty, so a null code gives " : Guasto".
        /// </summary>
        private string _reasonCodeDesc;

        /// <summary>
        /// Tempo totale delle fermate
        /// </summary>
        [DataMember]
        public Double Time { get; set; }

    }

    /// <summary>
    /// Fermate per anno
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/StoppageXYear/", Name = "StoppageXYear")]
    public class StoppageXYear : BaseEntity
    {

        /// <summary>
        /// Anno
        /// </summary>
        [DataMember]
        public Int32 Year { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano le fermate per mese
        /// </summary>
        [DataMember]
        public IList<StoppageXMonth> DatiXMese { get; set; }

        /// <summary>
        /// Numero di fermate
        /// </summary>
        [DataMember]
        public Int32 NumStoppages { get; set; }

        /// <summary>
        /// Gruppo causale
        /// </summary>
        [DataMember]
        public String ReasonGroup { get; set; }

        /// <summary>
        /// Codice causale
        /// </summary>
        [DataMember]
        public String ReasonCode { get; set; }

        /// <summary>
        /// Descrizione causale
        /// </summary>
        [DataMember]
        public String ReasonDesc { get; set; }

        /// <summary>
        /// Codice e descizione causale
        /// </summary>
        [DataMember]
        public String ReasonCodeDesc { get { return this.ReasonCode + " : " + this.ReasonDesc; } set { _reasonCodeDesc = value; } }
        /// <summary>
        /// As in AnalysisStoppage, the getter is always rebuilt from ReasonCode and ReasonDesc, so
        /// a value assigned to ReasonCodeDesc lands only in this field. A missing code or
        /// description still leaves the " : " separator in the result.
        /// </summary>
        private string _reasonCodeDesc;

        /// <summary>
        /// tempo totale delle fermate
        /// </summary>
        [DataMember]
        public Double Time { get; set; }

    }

    /// <summary>
    /// Analisi fermate per mese
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/StoppageXMonth/", Name = "StoppageXMonth")]
    public class StoppageXMonth : BaseEntity
    {

        /// <summary>
        /// Mese (espresso in numero)
        /// </summary>
        [DataMember]
        public Int32 MeseNum { get; set; }

        /// <summary>
        /// Mese di riferimento (Espresso in testo)
        /// </summary>
        [DataMember]
        public String Moth { get; set; }

        /// <summary>
        /// Lista di oggetti che aggregano le fermate per centro di lavoro all'interno del mese di riferimento
        /// </summary>
        [DataMember]
        public IList<StoppageXWorkcenter> DatiXWrk  { get; set; }

        /// <summary>
        /// Numero di fermate
        /// </summary>
        [DataMember]
        public Int32 NumStoppages { get; set; }

        /// <summary>
        /// Gruppo causale
        /// </summary>
        [DataMember]
        public String ReasonGroup { get; set; }

        /// <summary>
        /// Codice causale
        /// </summary>
        [DataMember]
        public String ReasonCode { get; set; }

        /// <summary>
        /// Descrizione causale
        /// </summary>
        [DataMember]
        public String ReasonDesc { get; set; }

        /// <summary>
        /// Codice e descrizione causale
        /// </summary>
        [DataMember]
        public String ReasonCodeDesc { get { return this.ReasonCode + " : " + this.ReasonDesc; } set { _reasonCodeDesc = value; } }
        /// <summary>
        /// The getter ignores this field and joins ReasonCode and ReasonDesc with " : ". Setting
        /// ReasonCodeDesc, for example during deserialization, has no effect on what is read back.
        /// </summary>
        private string _reasonCodeDesc;

        /// <summary>
        /// tempo totale delle fermate
        /// </summary>
        [DataMember]
        public Double Time { get; set; }

    }

}
