/*
 * Carries the inputs and results of a process capability study for one production order and
 * characteristic: nominal value and tolerance, the raw sample list, min, max, mean and deviation,
 * range and sigma estimates, chart points, value intervals, chi-square figures for the normality
 * hypothesis, spec limits, z values, Cp, Cpk, Cpu and Cpl, and expected PPM beyond each limit. The
 * class computes none of these figures; every one is assigned by the code that builds the object,
 * and that code alone keeps them consistent. Only ProductionOrderNumber and TestoNomaleOK derive
 * values, as read-only text.
 */
using System;

using System.Collections.Generic;


using System.Runtime.Serialization;

using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.ProductionOrder.PO;





namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Rappresenta le informazioni sulla capcability di processo
    /// </summary>
    [DataContract]

    public class ProcessCapability : BaseEntity
    {

        /// <summary>
        /// Default for Classi. As a const, its value is compiled into any code that references it.
        /// </summary>
        public const Int32 NUMERO_CLASSI = 7;

        /// <summary>
        /// Data rilevazione
        /// </summary>
        string _data = string.Empty;
        /// <summary>
        /// The detection date is kept as a string, so here it is neither validated nor comparable
        /// as a date.
        /// </summary>
        [DataMember]
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Informazioni sul PO
        /// </summary>
        private ProductionOrder.PO.ProductionOrder _PO;
        [DataMember]
        public ProductionOrder.PO.ProductionOrder PO
        {
            get { return _PO; }
            set { _PO = value; }
        }
        /// <summary>
        /// Returns the order's Po, or an empty string when PO is null or its Po is null or empty,
        /// so report code can bind it without a null check. It is not a DataMember, so it is
        /// derived again from PO after deserialization.
        /// </summary>
        public string ProductionOrderNumber
        {
            get
            {
                if (this.PO != null && !string.IsNullOrEmpty(this.PO.Po))
                    return this.PO.Po;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Commessa di riferimento
        /// </summary>
        string _Commessa = string.Empty;
        [DataMember]
        public string Commessa
        {
            get { return _Commessa; }
            set { _Commessa = value; }
        }

        /// <summary>
        /// Caratteristica controllata
        /// </summary>
        string _CarControllata = string.Empty;
        [DataMember]
        public string CarControllata
        {
            get { return _CarControllata; }
            set { _CarControllata = value; }
        }

        /// <summary>
        /// Codice del Prodotto
        /// </summary>
        string _Prodotto = string.Empty;
        [DataMember]
        public string Prodotto
        {
            get { return _Prodotto; }
            set { _Prodotto = value; }
        }

        /// <summary>
        /// Valore Nominale
        /// </summary>
        decimal _ValoreNominale = 0;
        [DataMember]
        public decimal ValoreNominale
        {
            get { return _ValoreNominale; }
            set { _ValoreNominale = value; }
        }

        /// <summary>
        /// Tolleranza media ( ± )
        /// </summary>
        decimal _Tolleranza = 0;
        [DataMember]
        public decimal Tolleranza
        {
            get { return _Tolleranza; }
            set { _Tolleranza = value; }
        }

        /// <summary>
        /// CAMPIONAMENTI SPC : lista di tutti i campionamenti rilevati
        /// </summary>
        List<decimal> _Campionamenti;
        /// <summary>
        /// Starts null, unlike Chi2, so readers must check it before enumerating; ValGrafico and
        /// TabIntervalli also start null.
        /// </summary>
        [DataMember]
        public List<decimal> Campionamenti
        {
            get { return _Campionamenti; }
            set { _Campionamenti = value; }
        }

        /// <summary>
        /// Valore massimo dei campionamenti
        /// </summary>
        decimal _ValoreMassimo = 0;
        /// <summary>
        /// ValoreMassimo and ValoreMinimo default to 0, so an unfilled study reports 0 for both
        /// rather than signalling that there is no data.
        /// </summary>
        [DataMember]
        public decimal ValoreMassimo
        {
            get { return _ValoreMassimo; }
            set { _ValoreMassimo = value; }
        }

        /// <summary>
        /// Valore minimo dei campionamenti
        /// </summary>
        decimal _ValoreMinimo = 0;
        [DataMember]
        public decimal ValoreMinimo
        {
            get { return _ValoreMinimo; }
            set { _ValoreMinimo = value; }
        }

        /// <summary>
        /// Media dei campioni
        /// </summary>
        decimal _Media = 0;
        [DataMember]
        public decimal Media
        {
            get { return _Media; }
            set { _Media = value; }
        }

        /// <summary>
        /// Sigma standard
        /// </summary>
        decimal _DevianzaStd = 0;
        [DataMember]
        public decimal DevianzaStd
        {
            get { return _DevianzaStd; }
            set { _DevianzaStd = value; }
        }

        /// <summary>
        /// IPOTESI DI NORMALITA', conclusione test Chi²
        /// </summary>
        public string TestoNomaleOK
        {
            get
            {
                // The comparison is strict: when Chi2Tab equals Chi2Calc, including both at their
                // default 0.0, the lower-probability message is returned. Example: Chi2Tab 11.07
                // and Chi2Calc 4.2 give the 95% message, while Chi2Calc 12.5 gives the other one.
                if (this.Chi2Tab > this.Chi2Calc)
                    return "E\' probabile al 95% che la distribuzione sia normale";
                else
                    return "La probabilità che la distribuzione sia normale è inferiore al 95%";
            }
        }

        /// <summary>
        /// PPM PREVISTI, per eccedenza inferiore
        /// </summary>
        double _ppmMinSpecInf = 0.0;
        /// <summary>
        /// The PPM figures, indices, chi-square values, spec limits and z values are double, while
        /// the sample statistics are decimal. C# has no implicit conversion between the two, so
        /// code that combines them needs explicit casts.
        /// </summary>
        [DataMember]
        public double PpmMinSpecInf
        {
            get { return _ppmMinSpecInf; }
            set { _ppmMinSpecInf = value; }
        }

        /// <summary>
        /// PPM PREVISTI, per eccedenza superiore
        /// </summary>
        double _ppmMagSpecSup = 0.0;
        [DataMember]
        public double PpmMagSpecSup
        {
            get { return _ppmMagSpecSup; }
            set { _ppmMagSpecSup = value; }
        }

        /// <summary>
        /// PROCESS POTENTIAL INDEX ( Cp )
        /// </summary>
        double _Cp = 0.0;
        /// <summary>
        /// Cp, Cpk, Cpu and Cpl are plain stored values here; ProcessImprovement is the type that
        /// computes Cp and Cpk from limits and deviation.
        /// </summary>
        [DataMember]
        public double Cp
        {
            get { return _Cp; }
            set { _Cp = value; }
        }

        /// <summary>
        /// PROCESS CAPABILITY INDEX ( Cpk )
        /// </summary>
        double _Cpk = 0.0;
        [DataMember]
        public double Cpk
        {
            get { return _Cpk; }
            set { _Cpk = value; }
        }

        /// <summary>
        /// LISTA DEI VALORI MEDI E RENANGE DA RAPPRESENTARE
        /// </summary>
        List<ProcessCapabilityValGrafico> _ValGrafico;
        [DataMember]
        public List<ProcessCapabilityValGrafico> ValGrafico
        {
            get { return _ValGrafico; }
            set { _ValGrafico = value; }
        }

        /// <summary>
        /// RENANGE MEDIO
        /// </summary>
        decimal _RengeMedio;
        [DataMember]
        public decimal RengeMedio
        {
            get { return _RengeMedio; }
            set { _RengeMedio = value; }
        }

        /// <summary>
        /// D2 IN BASE DEL NUMERO DI CAMPIONI
        /// </summary>
        decimal _d2;
        /// <summary>
        /// D2 and C4 are stored as given; this class does not look them up from the sample count.
        /// </summary>
        [DataMember]
        public decimal D2
        {
            get { return _d2; }
            set { _d2 = value; }
        }

        /// <summary>
        /// SIGMA STIMATO
        /// </summary>
        decimal _SigmaStimato;
        [DataMember]
        public decimal SigmaStimato
        {
            get { return _SigmaStimato; }
            set { _SigmaStimato = value; }
        }

        /// <summary>
        /// NUMERO CHE CORRISPONDE AL NUMERO DI RIGHE
        /// </summary>
        Int32 _nRighe;
        [DataMember]
        public Int32 NRighe
        {
            get { return _nRighe; }
            set { _nRighe = value; }
        }

        /// <summary>
        /// SIGMA MEDIO
        /// </summary>
        decimal _SigmaMedio = 0;
        [DataMember]
        public decimal SigmaMedio
        {
            get { return _SigmaMedio; }
            set { _SigmaMedio = value; }
        }

        /// <summary>
        /// C4 IN BASE AI CAMPIONI
        /// </summary>
        decimal _C4 = 0;
        [DataMember]
        public decimal C4
        {
            get { return _C4; }
            set { _C4 = value; }
        }

        /// <summary>
        /// SIGMA CALCOLATO
        /// </summary>
        decimal _SigmaCalcolato = 0;
        [DataMember]
        public decimal SigmaCalcolato
        {
            get { return _SigmaCalcolato; }
            set { _SigmaCalcolato = value; }
        }

        /// <summary>
        /// VALORI MEDIA CAMPIONE
        /// </summary>
        decimal[] _MediaCampione = new decimal[10];
        /// <summary>
        /// Starts as ten zero-valued elements. The setter replaces the whole array, so its length
        /// is whatever the caller assigns.
        /// </summary>
        [DataMember]
        public decimal[] MediaCampione
        {
            get { return _MediaCampione; }
            set { _MediaCampione = value; }
        }

        /// <summary>
        /// VALORE DI -3 SIGMA MEDIO
        /// </summary>
        decimal _Meno3z;
        [DataMember]
        public decimal Meno3z
        {
            get { return _Meno3z; }
            set { _Meno3z = value; }
        }

        /// <summary>
        /// VALORE DI +3 SIGMA MEDIO
        /// </summary>
        decimal _Piu3z;
        [DataMember]
        public decimal Piu3z
        {
            get { return _Piu3z; }
            set { _Piu3z = value; }
        }

        /// <summary>
        /// VALORE DEL PASSO
        /// </summary>
        decimal _Passo;
        /// <summary>
        /// Passo, Classi and TabIntervalli are set independently, and changing one does not rebuild
        /// the others.
        /// </summary>
        [DataMember]
        public decimal Passo
        {
            get { return _Passo; }
            set { _Passo = value; }
        }

        /// <summary>
        /// NUMERO DEI CLASSI
        /// </summary>
        Int32 _Classi = NUMERO_CLASSI;
        /// <summary>
        /// Initialised from NUMERO_CLASSI, so it is 7 unless a caller sets it.
        /// </summary>
        [DataMember]
        public Int32 Classi
        {
            get { return _Classi; }
            set { _Classi = value; }
        }

        /// <summary>
        /// COLLEZIONE DEGLI INTERVALLI DEI VALORI
        /// </summary>
        List<ProcessCapabilityTabIntervalli> _TabIntervalli;
        [DataMember]
        public List<ProcessCapabilityTabIntervalli> TabIntervalli
        {
            get { return _TabIntervalli; }
            set { _TabIntervalli = value; }
        }

        /// <summary>
        /// Valore chi2 calcolato
        /// </summary>
        double _Chi2Calc;
        [DataMember]
        public double Chi2Calc
        {
            get { return _Chi2Calc; }
            set { _Chi2Calc = value; }
        }

        /// <summary>
        /// Valore chi2
        /// </summary>
        List<double> _Chi2 = new List<double>();
        /// <summary>
        /// Starts as an empty list when the object is constructed normally. DataContractSerializer
        /// runs no constructors or field initializers, so after deserialization this and the other
        /// initialised fields hold only what the payload carried.
        /// </summary>
        [DataMember]
        public List<double> Chi2
        {
            get { return _Chi2; }
            set { _Chi2 = value; }
        }



        int _GradiLiberta = 0;
        [DataMember]
        public Int32 GradiLiberta
        {
            get { return _GradiLiberta; }
            set { _GradiLiberta = value; }
        }

        /// <summary>
        /// TestoNomaleOK compares this with Chi2Calc; both are 0.0 until set.
        /// </summary>
        double _Chi2Tab = 0.0;
        [DataMember]
        public double Chi2Tab
        {
            get { return _Chi2Tab; }
            set { _Chi2Tab = value; }
        }

        /// <summary>
        /// The spec limits are kept as double and apart from ValoreNominale and Tolleranza, which
        /// are decimal; nothing here derives one pair from the other.
        /// </summary>
        double _SpecInf = 0.0;
        [DataMember]
        public double SpecInf
        {
            get { return _SpecInf; }
            set { _SpecInf = value; }
        }

        double _SpecSup = 0.0;
        [DataMember]
        public double SpecSup
        {
            get { return _SpecSup; }
            set { _SpecSup = value; }
        }

        /// <summary>
        /// z values for each spec limit, stored beside SpecInf and SpecSup and not computed by this
        /// class.
        /// </summary>
        double _zSpecInf = 0.0;
        [DataMember]
        public double ZSpecInf
        {
            get { return _zSpecInf; }
            set { _zSpecInf = value; }
        }

        double _zSpecSup = 0.0;
        [DataMember]
        public double ZSpecSup
        {
            get { return _zSpecSup; }
            set { _zSpecSup = value; }
        }

        double _cpu = 0.0;
        [DataMember]
        public double Cpu
        {
            get { return _cpu; }
            set { _cpu = value; }
        }

        double _cpl = 0.0;
        [DataMember]
        public double Cpl
        {
            get { return _cpl; }
            set { _cpl = value; }
        }

        /// <summary>
        /// The work center is plain text here, whereas Instance holds the full Workcenter object.
        /// </summary>
        string _WorkCente;
        [DataMember]
        public string WorkCente
        {
            get { return _WorkCente; }
            set { _WorkCente = value; }
        }
        /// <summary>
        /// Stored as text, so any arithmetic on the sample count needs parsing first.
        /// </summary>
        string _NCampionamenti;
        [DataMember]
        public string NCampionamenti
        {
            get { return _NCampionamenti; }
            set { _NCampionamenti = value; }
        }

        TipoProcessCapability _tipoIndice;
        [DataMember]
        public TipoProcessCapability TipoIndice
        {
            get { return _tipoIndice; }
            set { _tipoIndice = value; }
        }

    }
}
