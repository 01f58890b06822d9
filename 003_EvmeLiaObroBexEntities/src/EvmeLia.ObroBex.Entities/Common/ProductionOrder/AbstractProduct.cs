using System;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.Common.Admin;

using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Common.ProductionOrder
{
    /// <summary>
    /// Rappresentazione dell'articolo di magazzino
    /// </summary>
    public abstract class AbstractProduct : BaseFeaturableEntity, ILazyLoadable
    {
        #region privateClass
        /// <summary>
        /// Strings start empty rather than null, but every constructor path overwrites them with
        /// the arguments, nulls included.
        /// </summary>
        private string _productCode = string.Empty;
        private string _productVersion = string.Empty;
        private string _productDescription = string.Empty;
        private string _productGroup = string.Empty;
        private Guid _productGroupCode = new Guid();
        private string _productFamily = string.Empty;
        private UnitOfMeasure _measUnit = UnitOfMeasure.Kg;
        private UnitOfMeasure _purchaseMeasureUnit = UnitOfMeasure.Kg;
        private UnitOfMeasure _techMeasUnit = UnitOfMeasure.Kg;
        private decimal _coeffPurchaseMeas;
        private decimal _coeffTechMeas;
        private bool _locationManagement = false;
        private bool _batchManagement = false;
        private DateTime _insDate = DateTime.Now;
        private bool _enabled = false;
        /// <summary>
        /// Date is the only field no constructor sets, so it holds the creation time until
        /// assigned.
        /// </summary>
        private DateTime _date = DateTime.Now;
        #endregion

        #region contructor
        /// <summary>
        /// Arguments are stored as given; the two coefficients are copied without conversion or
        /// check.
        /// </summary>
        public AbstractProduct( string code, string version, string descr, string group,Guid groupCode, string family, 
            UnitOfMeasure measUnit, UnitOfMeasure purchaseMeasureUnit, UnitOfMeasure techMeasUnit, decimal coeffPurchaseMeasure, decimal coeffTechMeasure, 
            bool locationManagement, bool batchManagement, DateTime insDate, bool enabled)
        {
            _productCode = code;
            _productVersion = version;
            _productDescription = descr;
            _productGroup = group;
            _productGroupCode = groupCode;
            _productFamily = family;
            _measUnit = measUnit;
            _purchaseMeasureUnit=purchaseMeasureUnit;
            _techMeasUnit = techMeasUnit;
            _coeffPurchaseMeas=coeffPurchaseMeasure;//METRI LINEARI
            _coeffTechMeas = coeffTechMeasure;//PEZZI             
            _locationManagement = locationManagement;
            _batchManagement = batchManagement;
            _insDate = insDate;
            _enabled = enabled;
        }

        /// <summary>
        /// Unlike the field initializers, this path sets all units to None, both management flags
        /// and Enabled to true, and InsDate to DateTime.MinValue.
        /// </summary>
        public AbstractProduct()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, new Guid(), string .Empty, UnitOfMeasure.None, UnitOfMeasure.None, UnitOfMeasure.None, decimal.Zero, decimal.Zero, true, true, DateTime.MinValue, true)
        {
        }

        #endregion

        #region interface
        #region ILazyLoadable
        /// <summary>
        /// Delegates to Resync, which does nothing in this class; any behaviour comes from
        /// overrides.
        /// </summary>
        public void ReloadFeatures()
        {
            Resync();
        }
        public virtual void Resync()
        {
            // overridable
        }
        #endregion

        
        #endregion
        /// <summary>
        /// Codice prodotto
        /// </summary>
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Versione prodotto
        /// </summary>
        public string Version
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        /// <summary>
        /// Descrizione del prodotto
        /// </summary>
        public string ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }

        /// <summary>
        /// Nome gruppo prodotti
        /// </summary>
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        /// <summary>
        /// Guid del gruppo prodotti
        /// </summary>
        public Guid ProductGroupCode
        {
            get { return _productGroupCode; }
            set { _productGroupCode = value; }
        }

        /// <summary>
        /// Famiglia prodotti
        /// </summary>
        public string ProductFamily
        {
            get { return _productFamily; }
            set { _productFamily = value; }
        }

        /// <summary>
        /// Unità di misura del prodotto
        /// Usato nel Magazzino per conteggiare le  quantità di stock
        /// </summary>
        public UnitOfMeasure MeasUnit
        {
            get { return _measUnit; }
            set { _measUnit = value; }
        }

        /// <summary>
        /// Unità di misura acquisto del prodotto
        /// Usato per l'approvvigionamento del prodotto
        /// </summary>
        public UnitOfMeasure PurchaseMeasureUnit
        {
            get { return _purchaseMeasureUnit; }
            set { _purchaseMeasureUnit = value; }
        }
        /// <summary>
        /// Unità di misura tecnica del prodotto
        /// Usato per la prduzione della produzione
        /// </summary>
        public UnitOfMeasure TechMeasUnit
        {
            get { return _techMeasUnit; }
            set { _techMeasUnit = value; }
        }

        /// <summary>
        /// Coefficente di conversione della Unità di misura di acquisto in kg
        /// </summary>
        public decimal CoeffPurchaseMeas
        {
            get { return _coeffPurchaseMeas; }
            set { _coeffPurchaseMeas = value; }
        }
        /// <summary>
        /// Coefficente di conversione dell'unità di misura tecnica ( pezzi ) in kg
        /// </summary>
        public decimal CoeffTechMeas
        {
            get { return _coeffTechMeas; }
            set { _coeffTechMeas = value; }
        }

        /// <summary>
        /// Se vero gestione ubicazioni attiva
        /// </summary>
        public bool  LocationManagement
        {
            get { return _locationManagement; }
            set { _locationManagement = value; }
        }

        /// <summary>
        /// Se vero gestione batch attiva
        /// </summary>
        public bool  BatchManagement
        {
            get { return _batchManagement; }
            set { _batchManagement = value; }
        }

        /// <summary>
        /// Timestamp inserimento
        /// </summary>
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        /// <summary>
        /// Se vero il prodotto è attivo
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Timestamp per la fotografia
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// Codice e versione di prodotto
        /// </summary>
        public string ProductCodeAndVersion
        {
            // Plain concatenation with no separator: code "A10" and version "02" give "A1002".
            get { return _productCode + _productVersion; }
        }


        /// <summary>
        /// Congela tutti gli helper di prodotto finchè non viene ripristinata la possibilita
        /// </summary>
        private bool _freezing;

        /// <summary>
        /// Empty here; setting Freezing does not call Freeze, and this class invokes neither.
        /// </summary>
        public virtual void Freeze()
        {
            
        }
        public virtual bool Freezing 
        {
            get { return _freezing; }
            set { _freezing = value; }
        }
        
        /// <summary>
        /// This base implementation returns null; callers must expect null unless a derived class
        /// overrides it.
        /// </summary>
        public virtual BaseEntity ToBaseEntity()
        {
            BaseEntity retvalue = null;

            return retvalue;
        }
    }

}
