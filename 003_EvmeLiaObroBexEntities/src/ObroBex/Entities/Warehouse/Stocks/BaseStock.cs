using System.Collections.Generic;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    /// <summary>
    /// Definisce le informazioni per la gestione dello stock.
    /// </summary>
    public class BaseStock : Features.BaseFeaturableEntity
    {
        decimal _stockVal;
        UnitOfMeasure? _stockUM;
        StockDetail _detail;
        List<StockDetail> _details;

        System.Drawing.Image _image;

        ///////////////////////////////////////////////////////////////////////
        // PROPERTIES

        /// <summary>
        /// Quantita' dello stock.
        /// </summary>
        public decimal StockVal
        {
            get { return _stockVal; }
            set { _stockVal = value; }
        }
        /// <summary>
        /// Unita' di misura dello stock
        /// </summary>
        public UnitOfMeasure? StockUM
        {
            get { return _stockUM; }
            set { _stockUM = value; }
        }
        /// <summary>
        /// Rappresenta il dettaglio finale dello stock.
        /// </summary>
        public StockDetail Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// Rappresenta il dettaglio dello stock
        /// </summary>
        public List<StockDetail> Details
        {
            get { return _details; }
            set { _details = value; }
        }
        /// <summary>
        /// Immagine dello stock
        /// </summary>
        public System.Drawing.Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        #region Costructors
        /// <summary>
        /// Initilizes a new instance of the BaseStock class.
        /// </summary>
        public BaseStock()
        {
            // Every new stock starts with one detail that it owns, and Detail is also the first
            // entry of Details.
            _detail = new StockDetail(this);
            _details = new List<StockDetail>();
            _details.Add(_detail);
        }
        public BaseStock(BaseStock other)
            : this()
        {
            this._stockVal = other.StockVal;
            this._stockUM = other.StockUM;

            // Drops the detail added by this(), because the list is rebuilt from other.
            this._details.Clear();
            if (other.Detail!=null)
            {
                // The copy keeps other.Detail.Stock as its owner, because the one-argument
                // StockDetail constructor passes it on. If other.Detail is null, _detail stays the
                // fresh detail from this() and is not in Details.
                this._detail = new StockDetail(other.Detail);
            }
            foreach (StockDetail sd in other.Details)
            {
                // A reference match keeps the rule that Detail is also an entry of Details in the
                // copy.
                if (sd == other.Detail)
                    this._details.Add(this._detail);
                else
                    this._details.Add(new StockDetail(sd));
            }

            if (other.Image != null)
            {
                // The image is cloned, so disposing one stock's image leaves the other's intact.
                this._image = (System.Drawing.Image)other.Image.Clone();
            }
        }
        #endregion Constructors
        public override BaseEntity CreateClone()
        {
            return new BaseStock(this);
        }
    }
}
