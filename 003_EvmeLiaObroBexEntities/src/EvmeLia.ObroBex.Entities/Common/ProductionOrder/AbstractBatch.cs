using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.Admin;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Common.ProductionOrder
{
#region AbstractBatch
	/// <summary>
	/// Definizione dell'oggetto Batch di AIS
	/// </summary>
    public abstract class AbstractBatch : BaseEntity
    {
        #region costructor

        /// <summary>
        /// Leaves every field at its initializer or type default.
        /// </summary>
        public AbstractBatch()
        {
        }

        /// <summary>
        /// batch must not be null. Value fields are copied, but Children, Features and Parent are
        /// the same objects as in the source, so changes to them show on both batches.
        /// </summary>
        public AbstractBatch(AbstractBatch batch)
        {
            _batchCode = batch.BatchCode;
            _batchLabel1 = batch.BatchLabel1;
            _batchLabel2 = batch.BatchLabel2;
            _children = batch.Children;
            _consumeConfirmation = batch.ConsumeConfirmation;
            _coupling = batch.Coupling;
            _end = batch.End;
            _featureGroup = batch.FeatureGroup;
            _features= batch.Features;
            _insDate = batch.InsDate;
            _issue = batch.Issue;
            _machine = batch.Machine;
            _meters = batch.Meters;
            _operator = batch.Operator;
            _operatorId = batch.OperatorId;
            _opr = batch.Opr;
            _parent = batch.Parent;
            _pass = batch.Pass;
            _pieces = batch.Pieces;
            _po = batch.Po;
            _productCode = batch.ProductCode;
            _productDesc = batch.ProductDesc;
            _productGroup = batch.ProductGroup;
            _productVersion = batch.ProductVersion;
            _shift = batch.Shift;
            _shiftId = batch.ShiftId;
            _so = batch.So;
            _soPosition = batch.SoPosition;
            _start = batch.Start;
            _weight = batch.Weight;
            _workcenter = batch.Workcenter;
            _program = batch.Program;
            _programRow = batch.ProgramRow;
            _quantity = batch.Quantity;
            _quantityUM = batch.QuantityUM;
        } 
        #endregion

        #region fields
        private string _batchCode;
        private string _batchLabel1;
        private string _batchLabel2;
        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;
        private string _featureGroup;
        private string _workcenter;
        private string _machine;
        private decimal _weight;
        private UInt16 _pieces;
        private decimal _meters;
        private DateTime _insDate;
        private DateTime? _start;
        private DateTime? _end;
        private string _po;
        private string _opr;
        private string _so;
        private string _soPosition;
        private Guid _shiftId;
        private string _shift;
        private Guid _operatorId;
        private string _operator;
        private string _parentBatchCode;
        private AbstractBatch _parent;
        private string _program;
        private string _programRow;
        private decimal _quantity;
        /// <summary>
        /// A new batch starts as Kg, IssueCode.Good, coupling r1_1, Consume and pass 1; Tare,
        /// Weight, Meters and Quantity start at 0.
        /// </summary>
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private decimal _tare;

        /// <summary>
        /// Issue code di Batch (Se la barra ha difetti)
        /// </summary>
        private IssueCode _issue = IssueCode.Good;

        /// <summary>
        /// Accoppiamento Batch: (1:1)  in Verifica 
        /// </summary>
        private BatchCoupling _coupling = BatchCoupling.r1_1;

        private ConsumeConfirmation _consumeConfirmation = ConsumeConfirmation.Consume;

        /// <summary>
        /// Numero di passata del batch su un canale
        /// </summary>
        private byte _pass = 1;

        #endregion

        #region protected field
        /// <summary>
        /// Protected so derived batches can fill them; both stay null until then, and the base
        /// getters return them as they are.
        /// </summary>
        protected EntityCollection<AbstractBatch> _children = null;
        protected AbstractFeatures<FeatureCode> _features = null;
        #endregion

        #region properties

        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        /// <summary>
        /// Quantità in kg
        /// Se la barra viene tagliata - Col peso Vero
        ///        salderata - col peso netto
        /// </summary>
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }

        }
        
        /// <summary>
        /// Numero di passata su canale
        /// </summary>
        public byte Pass
        {
            get { return _pass; }
            set  { _pass = value;  }    
        }

        public BatchCoupling Coupling
        {
            get { return _coupling; }
            set { _coupling = value; }

        }

        /// <summary>
        /// Virtual so a derived class can load children or features on demand; here they only
        /// return the fields.
        /// </summary>
        public virtual EntityCollection<AbstractBatch> Children { get { return _children; } }
        public virtual AbstractFeatures<FeatureCode> Features { get { return _features; } }
        
        public ConsumeConfirmation ConsumeConfirmation
        {
            get { return _consumeConfirmation; }
            set { _consumeConfirmation = value; }
        }

        /// <summary>
        /// Batch madre
        /// </summary>
        public string ParentBatchCode
        {
            get { return _parentBatchCode; }
            set { _parentBatchCode = value; }
        }

        /// <summary>
        /// Batch Padre
        /// </summary>
        public AbstractBatch Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// PO
        /// </summary>
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        /// <summary>
        /// Operazione
        /// </summary>
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        /// <summary>
        /// Salesorder
        /// </summary>
        public string So
        {
            get { return _so; }
            set { _so = value; }
        }

        /// <summary>
        /// Salesorder position
        /// </summary>
        public string SoPosition
        {
            get { return _soPosition; }
            set { _soPosition = value; }
        }
        /// <summary>
        /// turno di produzione
        /// </summary>
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        /// <summary>
        /// Shift Start date time
        /// </summary>
        public DateTime? ShiftStartDT
        {
            get
            {
                // Null when GetShiftDT reports failure for the shift name and insertion date; the
                // end time it returns is discarded.
                DateTime? shiftStart = null;
                DateTime shiftStartDT;
                DateTime shiftEndDT;

                if ( Evmelia.ObroBex.Entities.Users.Shift.GetShiftDT(_shift, _insDate, out shiftStartDT, out shiftEndDT ) )
                {
                    shiftStart = shiftStartDT;
                }

                return shiftStart;
            }
        }

        /// <summary>
        /// ShiftId
        /// </summary>
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }

        /// <summary>
        /// Operatore , nome
        /// </summary>
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// Id operatore
        /// </summary>
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        /// <summary>
        /// Data ora di inizio verifica del batch
        /// </summary>
        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; }
        }
        /// <summary>
        /// Data ora di fine verifica del batch
        /// </summary>
        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }
        
        /// <summary>
        /// BatchCode
        /// </summary>
        public String BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        /// <summary>
        /// Prodotto: gruppo
        /// </summary>
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        /// <summary>
        /// Prodotto: codice
        /// </summary>      
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        /// <summary>
        /// Prodotto: versione
        /// </summary>
        public string ProductVersion
        {
            get { return _productVersion; } 
            set { _productVersion = value; }
        }

        /// <summary>
        /// Prodotto: Descrizione
        /// </summary>
        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        /// <summary>
        /// Feature Group
        /// </summary>
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value;}
        }

        /// <summary>
        /// Reparto di produzione
        /// </summary>
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        /// <summary>
        /// Peso vero in kg
        /// </summary>
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// Tara della confezione
        /// </summary>
        public decimal Tare
        {
            get { return _tare; }
            set { _tare = value; }
        }
        
        /// <summary>
        /// Numero di pezzi presenti nel batch
        /// </summary>
        public UInt16 Pieces
        {
            get { return _pieces;}
            set { _pieces = value; }
        }

        /// <summary>
        /// Lunghezza fisica del batch
        /// </summary>
        public decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
        
        /// <summary>
        /// Data di inserimento del Batch
        /// </summary>
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        /// <summary>
        /// Codice del difetto rilevato
        /// </summary>
        public IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        
        /// <summary>
        /// Oggetto di comodo per il binding della combo
        /// </summary>
        public IssueCodeEnum IssueObj
        {
            // Builds a new wrapper on each read, so two reads are never the same object.
            get { return new IssueCodeEnum(_issue); }
        }

        /// <summary>
        /// Etichetta del Batch
        /// </summary>
        public string BatchLabel1
        {
            get { return _batchLabel1; }
            set { _batchLabel1 = value; }
        }

        /// <summary>
        /// Etichetta 2 del Batch
        /// </summary>
        public string BatchLabel2
        {
            get { return _batchLabel2; }
            set { _batchLabel2 = value; }
        }

        /// <summary>
        /// Macchina in cui è stato iserito il batch
        /// </summary>
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        /// <summary>
        /// Programma del batch 
        /// </summary>
        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }

        /// <summary>
        /// Riga di programma
        /// </summary>
        public string ProgramRow
        {
            get { return _programRow; }
            set { _programRow = value; }
        }
        #endregion


        /// <summary>
        /// Forza il ricaricamento delle features
        /// </summary>
        public void ReloadFeatures()
        {
            // Drops the cached features; the Features getter here returns null until _features is
            // set again.
            _features = null;
        }

        /// <summary>
        /// Ricarica le features con un diverso tipo di features group
        /// </summary>
        public void ReloadFeatures( string featGrp )
        {
            // Sets the new group and then clears the features, so the cached features never
            // outlive a group change.
            _featureGroup = featGrp;
            ReloadFeatures();
        }

        /// <summary>
        /// Normalizza se necessario le quantità variabili del Batch a seconda dell'unità di misura
        /// indicata in ProductDef
        /// </summary>
        /// <param name="origW">peso iniziale del Batch</param>
        /// <param name="origM">metri iniziali del Batch</param>
        /// <param name="origP">Pezzi iniziali del Batch</param>
        /// <param name="stockUM">Unità di misura del prodotto</param>
        /// <param name="stockQ">Quantità di stock da utilizzare nell'ERP</param>
        public void NormalizeQuantities( decimal origW, decimal origM, Int16 origP , UnitOfMeasure stockUM, decimal stockQ )
        {                   
            // Rescales the three quantities in proportion to stockQ, using ratios of the original
            // values. The divisor for the chosen unit must be nonzero, otherwise decimal division
            // throws DivideByZeroException.
            switch (stockUM)
            {

                // With origW 100, origM 50, origP 10 and stockQ 40 kg: meters 50/100 × 40 = 20,
                // pieces 10/100 × 40 = 4, weight 40.
                case UnitOfMeasure.Kg:
                    _meters = (origM / origW) * stockQ;
                    // Convert.ToUInt16 rounds to the nearest integer, ties to even, and throws
                    // OverflowException outside 0–65535; 2.5 gives 2.
                    _pieces = Convert.ToUInt16((origP / origW) * stockQ);
                    _weight = stockQ;
                    break;
                // Same origins with stockQ 25 m: pieces 10/50 × 25 = 5, weight 100/50 × 25 = 50,
                // meters 25.
                case UnitOfMeasure.Meters:
                    _meters = stockQ;
                    _pieces = Convert.ToUInt16((origP / origM) * stockQ);
                    _weight = (origW / origM) * stockQ;  
                    break;
                // Same origins with stockQ 4 pieces: meters 50/10 × 4 = 20, weight 100/10 × 4 =
                // 40; a fractional stockQ is rounded for pieces only.
                case UnitOfMeasure.Pieces:
                    _meters = (origM / origP) * stockQ;  
                    _pieces = Convert.ToUInt16(stockQ);
                    _weight = (origW / origP) * stockQ;
                    break;
                // Any other unit, UnitOfMeasure.None included, leaves meters, pieces and weight
                // unchanged.
                default:
                    break;
            }
        }

    }
#endregion
}
