using System;
using System.Xml;
using System.Windows.Media;

using Evmelia.ObroBex.Entities.DWH.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.DWH.DP
{
    /// <summary>
    /// Definisce l'entity di un campione di produzione rilevato durante la produzione (DP).
    ///     Gestisce 2 organizzazioni dei dati:
    ///         •½GenericSamples: matrice di object[,] rappresenta la struttura dati dove il campione viene manualmente immagazzinato:
    ///             Colonna 0:    Lineare = Distanza percorsa in avanti dalla trafila in metri
    ///             Colonna 1:    Misura = spessore o diametro in funzione del valore di TypeEnum.Size (altezza o diametro per fili tondi)
    ///             Colonna 2:    Misura2 = riempe cio che non è cipolla o 0 per fili tondi
    ///             Colonna 3:    Misura3 = riempe cio che non è cipolla o 0 per fili tondi
    ///             Colonna 4:    Date = riempe cio che non è cipolla o 0 per fili tondi
    ///             Colonna 5:    RollNumber = sempre a 0
    ///         •½Samples[,]: matrice di doble[,] rappresenta la struttura dati dove il campione viene automaticamente generato dal DB:
    ///             Colonna 0:    Lineare = Distanza percorsa in avanti dalla trafila in metri
    ///             Colonna 1:    Misura = altezza o diametro in funzione del valore di TypeEnum.Size (altezza o diametro per fili tondi per spessori)
    ///     Vedi metodo StandardSampleConverter2.ToArray(...)
    /// </summary>
    public class DPBatchSample : BaseEntity
    {
        //*** costanti e variabili
        #region "Variabili"

        /// <summary>
        /// Si tratta di un oggetto xml, che contiene la serializzazione
        /// del campione prelevato dal nastro di laminazione (verra' impiegato
        /// negli appositori).
        /// </summary>
        protected XmlDocument _xmlSample;

        /// <summary>
        /// Un array a due colonne; la prima specifica la misura lineare (x),
        /// la seconda la dimensione del prodotto (m).
        /// </summary>
        protected double[, ] _samples;

        /// <summary>
        /// Tipo di entities
        /// </summary>
        private RecipeEntityTypeEnum _entityType;

        /// <summary>
        /// Codice di Entities
        /// </summary>
        private string _entity;
        #endregion
        //*** proprietà
        #region "Proprietà"

        public RecipeEntityTypeEnum EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public System.Windows.Media.Color ColorChart
        {
            get;
            set;
        }

        public Guid SampleId
        {
            get;
            set;
        }

        public string BatchCode
        {
            get;
            set;
        }

        public string Workcenter
        {
            get;
            set;
        }

        public string Machine
        {
            get;
            set;
        }

        public DPMeasureType Type
        {
            get;
            set;
        }

        public FeatureType FeatureType
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string TranslateName
        {
            get
            {
                    return QuickTranslator.Translate(this.Name);
            }
        }

        public DateTime InsDate
        {
            get;
            set;
        }

        public double Thickness
        {
            get;
            set;
        }

        public UInt16 Width
        {
            get;
            set;
        }

        public string Material
        {
            get;
            set;
        }

        public string Quality
        {
            get;
            set;
        }

        public string LinkedBatch1
        {
            get;
            set;
        }

        public string LinkedBatch2
        {
            get;
            set;
        }

        public string LinkedBatch3
        {
            get;
            set;
        }

        public string Alloy
        {
            get;
            set;
        }

        public Byte Pass
        {
            get;
            set;
        }

        public Byte PassTot
        {
            get;
            set;
        }

        public double UpToll
        {
            get;
            set;
        }

        public double DownToll
        {
            get;
            set;
        }

        public double Length
        {
            get;
            set;
        }

        public double LengthInToll
        {
            get;
            set;
        }

        public double LengthOutUpToll
        {
            get;
            set;
        }

        public double LengthOutDownToll
        {
            get;
            set;
        }

        public UnitOfMeasure LengthUM
        {
            get;
            set;
        }

        public double Nominal
        {
            get;
            set;
        }

        public double Average
        {
            get;
            set;
        }

        public double AverageInToll
        {
            get;
            set;
        }

        public double AverageOutUpToll
        {
            get;
            set;
        }

        public double AverageOutDownToll
        {
            get;
            set;
        }

        public double Maximun
        {
            get;
            set;
        }

        public double Minimun
        {
            get;
            set;
        }

        public double Set
        {
            get;
            set;
        }

        public UnitOfMeasure UM
        {
            get;
            set;
        }

        public bool IsPosition
        {
            get;
            set;
        }

        public bool IsDateTime
        {
            get;
            set;
        }

        public double StandardDeviation
        {
            get;
            set;
        }

        public string SampleSchema
        {
            get;
            set;
        }
        public object[,] GenericsSamples
        {
            get;
            set;
        }
        
        /// <summary>
        /// Booleano che definisce se un capione e' in tolleranza sulla base delle
        /// tolleranze superiore e inferiore.
        /// </summary>
        public bool IsInTol
        {
            get
            {
                bool inTol = true;

                // tol superiori
                if (!double.IsNaN(UpToll))
                {
                    inTol = (UpToll >= Maximun);
                }

                // tol inferiori
                if (!double.IsNaN(DownToll))
                {
                    inTol = inTol && (DownToll <= Minimun);
                }

                return inTol;
            }
        }
        /// <summary>
        /// Campioni relativi alla misura; la prima colonna e' la posizione,
        /// la seconda la misura.
        /// </summary>
        public virtual double[,] Samples
        {
            get { return _samples; }
            set { _samples = value; }
        }

        /// <summary>
        /// Valori mantenuti in formato Xml per poter essere conservati
        /// direttamente nella base dati. E' il nuovo formato dei campioni.
        /// </summary>
        public virtual XmlDocument XmlSample
        {
            get { return _xmlSample; }
            set { _xmlSample = value; }
        }

        /// <summary>
        /// Telaio OF riferito al campione.
        /// </summary>
        public ProductionOrder.PO.ProductionOrder ProductionOrder
        {
            get;
            set;
        }

        /// <summary>
        /// Codice statistico della produzione.
        /// </summary>
        public string PoProductCode
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.ProductCode;
                else return string.Empty;
            }
        }

        /// <summary>
        /// dscrizione prodotto.
        /// </summary>
        public string PoProductDesc
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.ProductDesc;
                else return string.Empty;
            }
        }

        /// <summary>
        /// Forma del prodotto finito.
        /// </summary>
        public string PoShape
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Shape);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Cliente.
        /// </summary>
        public string PoCustomerName
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.CustomerName);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Diametro del prodotto.
        /// </summary>
        public string PoDiameter
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Diameter);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Lato1 del prodotto.
        /// </summary>
        public string PoSide1
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Side1);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Lato2 del prodotto.
        /// </summary>
        public string PoSide2
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Side2);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Raggio del prodotto.
        /// </summary>
        public string PoRadius
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Radius);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Spessore del prodotto
        /// </summary>
        public string PoThickness
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Thickness);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Lunghezza del prodotto.
        /// </summary>
        public string PoLength
        {
            get
            {
                if (this.ProductionOrder != null) return this.ProductionOrder.Features.GetItemToString(FeatureCode.Length);
                else return string.Empty;
            }
        }

        /// <summary>
        /// Ritorna la chiave del campione
        /// </summary>
        public string SampleKey
        {
            get
            {
                return this.Workcenter + this.EntityType.DbText + this.Entity + this.Machine + this.Name + DPMeasureTypeEnum.SampleTypeEnumToDb(this.Type);
            }
        }

        /// <summary>
        /// Velocità nominale
        /// </summary>
        public double NonimalSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// Velocità media
        /// </summary>
        public double AvgSpeed
        {
            get;
            set;
        }
        #endregion
    }
}
