/*
 * Carries one row of a production and consumption report: order and customer references, product
 * attributes, ordered, produced, scrapped and consumed amounts, and tube and meter counters with
 * their maxima. The constructor sets the text fields to empty strings and sets the quantity,
 * produced, scrap, consume, diameter, slit width and length fields to -1, while the tube and meter
 * counters stay at zero. Total, Percentage, RestTubes and RestMeters have no setters and are
 * computed from the stored values on each read.
 */
namespace Evmelia.ObroBex.Entities.Base.Report
{
    public class ProdConsReport : BaseEntity
    {
        /// <summary>
        /// With these defaults, a fresh report reads Total as -2 (-1 + -1) and Percentage as 100
        /// (100 * -1 / -1). Both give meaningful figures only once Produced, Scraps and Quantity
        /// are filled in.
        /// </summary>
        public ProdConsReport() : base() 
        {
            _po = string.Empty;
            _saleOrder = string.Empty;
            _saleOrderRow = string.Empty;
            _customerCode = string.Empty;
            _customerName = string.Empty;
            _class = string.Empty;
            _classDescription = string.Empty;
            _quantity = -1;
            _certificate = string.Empty;
            _baseCode = string.Empty;
            _destination = string.Empty;
            _diameter = -1;
            _pipeEndType = string.Empty;
            _customerBundle = string.Empty;
            _packaging = string.Empty;
            _slittedCoilWidth = -1;
            _processAbility = string.Empty;
            _produced = -1;
            _scraps = -1;
            _consume = -1;
            _length = -1;
        }

        #region --- Properties ---

        string _po;
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        string _saleOrder;
        public string SaleOrder
        {
            get { return _saleOrder; }
            set { _saleOrder = value; }
        }

        string _saleOrderRow;
        public string SaleOrderRow
        {
            get { return _saleOrderRow; }
            set { _saleOrderRow = value; }
        }

        string _customerCode;
        public string CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }

        string _customerName;
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        string _class;
        public string Clazz
        {
            get { return _class; }
            set { _class = value; }
        }

        string _classDescription;
        public string ClassDescription
        {
            get { return _classDescription; }
            set { _classDescription = value; }
        }

        int _quantity;
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        string _certificate;
        public string Certificate
        {
            get { return _certificate; }
            set { _certificate = value; }
        }

        string _baseCode;
        public string BaseCode
        {
            get { return _baseCode; }
            set { _baseCode = value; }
        }

        string _destination;
        public string Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        decimal _diameter;
        public decimal Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        string _pipeEndType;
        public string PipeEndType
        {
            get { return _pipeEndType; }
            set { _pipeEndType = value; }
        }

        string _customerBundle;
        public string CustomerBundle
        {
            get { return _customerBundle; }
            set { _customerBundle = value; }
        }

        string _packaging;
        public string Packaging
        {
            get { return _packaging; }
            set { _packaging = value; }
        }

        decimal _slittedCoilWidth;
        public decimal SlittedCoilWidth
        {
            get { return _slittedCoilWidth; }
            set { _slittedCoilWidth = value; }
        }

        string _processAbility;
        public string ProcessAbility
        {
            get { return _processAbility; }
            set { _processAbility = value; }
        }

        int _produced;
        public int Produced
        {
            get { return _produced; }
            set { _produced = value; }
        }

        int _scraps;
        public int Scraps
        {
            get { return _scraps; }
            set { _scraps = value; }
        }

        int _consume;
        public int Consume
        {
            get { return _consume; }
            set { _consume = value; }
        }

        /// <summary>
        /// Widens produced plus scraps to decimal; for example, 950 produced and 50 scraps give
        /// 1000. Consume plays no part.
        /// </summary>
        public decimal Total
        {
            get { return _produced + _scraps; }
        }

        /// <summary>
        /// Multiplies in int arithmetic before the cast, so 950 produced on a quantity of 1000
        /// gives 95000 / 1000 = 95. A quantity of zero throws DivideByZeroException, and a produced
        /// count above 21474836 (int.MaxValue / 100) overflows before the cast.
        /// </summary>
        public decimal Percentage
        {
            get { return (decimal)(100 * _produced) / _quantity;  }
        }

        /// <summary>
        /// A double, unlike the decimal diameter, width and meter figures, and set to -1 by the
        /// constructor like the other numeric report fields.
        /// </summary>
        double _length;

        public double Length
        {
            get { return _length; }
            set { _length = value; }
        }

        int _goodTubes;

        public int GoodTubes
        {
            get { return _goodTubes; }
            set { _goodTubes = value; }
        }

        int _scrapTubes;

        public int ScrapTubes
        {
            get { return _scrapTubes; }
            set { _scrapTubes = value; }
        }

        int _totalTubes;

        public int TotalTubes
        {
            get { return _totalTubes; }
            set { _totalTubes = value; }
        }

        decimal _goodMeters;

        public decimal GoodMeters
        {
            get { return _goodMeters; }
            set { _goodMeters = value; }
        }

        decimal _scrapMeters;

        public decimal ScrapMeters
        {
            get { return _scrapMeters; }
            set { _scrapMeters = value; }
        }

        decimal _totalMeters;

        public decimal TotalMeters
        {
            get { return _totalMeters; }
            set { _totalMeters = value; }
        }

        int _maxTubes;

        public int MaxTubes
        {
            get { return _maxTubes; }
            set { _maxTubes = value; }
        }

        decimal _maxMeters;

        public decimal MaxMeters
        {
            get { return _maxMeters; }
            set { _maxMeters = value; }
        }

        /// <summary>
        /// Tubes still remaining under the maximum; for example, MaxTubes 120 with 100 good and 5
        /// scrap leaves 15. TotalTubes is not consulted, and the result turns negative once good
        /// plus scrap exceeds the maximum.
        /// </summary>
        public int RestTubes
        {
            get { return MaxTubes - GoodTubes - ScrapTubes; }
        }

        /// <summary>
        /// The same subtraction in meters; for example, a 1500.0 maximum with 1200.5 good and 40.0
        /// scrap leaves 259.5.
        /// </summary>
        public decimal RestMeters
        {
            get { return MaxMeters - GoodMeters - ScrapMeters; }
        }

        #endregion
    }
}
