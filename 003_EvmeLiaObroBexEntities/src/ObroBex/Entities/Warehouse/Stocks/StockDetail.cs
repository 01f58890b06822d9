
namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    /// <summary>
    /// Holds the stock quantities by category for one owning BaseStock.
    /// </summary>
    public class StockDetail
    {
        double _supply;
        double _production;
        double _various;
        double _shipment;
        double _scrap;
        double _bind;
        double _quarantine;
        /// <summary>
        /// Nullable, so that "never set" is distinct from 0. It is protected because StockEngaged
        /// has no setter and only subclasses can fill it.
        /// </summary>
        protected double? _stockEngaged = null;
        double _waitingShipment;
        double _waitingScrap;
        BaseStock _stock = null;

        #region Costructors
        public StockDetail(BaseStock stock)
        {
            _stock = stock;
        }
        /// <summary>
        /// The copy keeps the same owner as other.
        /// </summary>
        public StockDetail(StockDetail other)
            : this(other.Stock, other)
        {
        }
        /// <summary>
        /// Copies every quantity but attaches the copy to the given stock, which may differ from
        /// other.Stock.
        /// </summary>
        public StockDetail(BaseStock stock, StockDetail other)
        {
            _supply = other.Supply;
            _production = other.Production;
            _various = other.Various;
            _shipment = other.Shipment;
            _scrap = other.Scrap;
            _bind = other.Bind;
            _quarantine = other.Quarantine;
            _waitingShipment = other.WaitingShipment;
            _waitingScrap = other.WaitingScrap;

            // Reads through the virtual property, so a subclass override's value is frozen into
            // the field.
            _stockEngaged = other.StockEngaged;

            _stock = stock;
        }
        #endregion Costructors

        /// <summary>
        /// Rappresenta lo stock di supply
        /// </summary>
        public double Supply
        {
            get { return _supply; }
            set { _supply = value; }
        }
        /// <summary>
        /// Rappresenta lo stock di produzione
        /// </summary>
        public double Production
        {
            get { return _production; }
            set { _production = value; }
        }
        /// <summary>
        /// Rappresenta lo stock di movimenti vari
        /// </summary>
        public double Various
        {
            get { return _various; }
            set { _various = value; }
        }
        /// <summary>
        /// Rappresenta lo stock di spedizioni
        /// </summary>
        public double Shipment
        {
            get { return _shipment; }
            set { _shipment = value; }
        }
        /// <summary>
        /// Rappresenta lo stock scarto
        /// </summary>
        public double Scrap
        {
            get { return _scrap; }
            set { _scrap = value; }
        }
        /// <summary>
        /// Rappresenta lo stock vincolato
        /// </summary>
        public double Bind
        {
            get { return _bind; }
            set { _bind = value; }
        }
        /// <summary>
        /// Rappresenta lo stock sotto quarantena
        /// </summary>
        public double Quarantine
        {
            get { return _quarantine; }
            set { _quarantine = value; }
        }

        /// <summary>
        /// Rappresenta lo stock in attesa di spedizione
        /// </summary>
        public double WaitingShipment
        {
            get { return _waitingShipment; }
            set { _waitingShipment = value; }
        }

        /// <summary>
        /// Rappresenta lo stock scarto in attesa
        /// </summary>
        public double WaitingScrap
        {
            get { return _waitingScrap; }
            set { _waitingScrap = value; }
        }

        /// <summary>
        /// Stock Engaged
        /// </summary>
        public virtual double StockEngaged
        {
            get
            {
                // Reads as 0 when nothing has been assigned.
                return _stockEngaged.GetValueOrDefault();
            }
        }

        /// <summary>
        /// The owner is fixed at construction; there is no setter.
        /// </summary>
        public BaseStock Stock
        {
            get { return _stock; }
        }
    }
}
