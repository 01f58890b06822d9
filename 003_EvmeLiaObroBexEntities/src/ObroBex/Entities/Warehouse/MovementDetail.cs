/*
 * Holds one row of a stock movement: the product, warehouse, location, batch and document it
 * concerns, the quantity moved and the operation flags attached to it. A row is identified only by
 * the pair MovId and Row. Compare, Equals, GetHashCode and ToString all use that pair, so two
 * instances with the same pair count as the same row whatever their other values. Codes and
 * referenced entities sit side by side (WarehouseCode and Warehouse, LocationCode and Location,
 * ReasonCode and Reason, BatchCode and Batch), and nothing here keeps each pair in step, so
 * callers must set both.
 */
using System;


using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Rappresenta un movimento di stock 
    /// </summary>
    public class MovementDetail : BaseEntity
    {
        /// <summary>
        /// Together with _row this forms the row's identity. Both must be settled before the object
        /// goes into a hashed collection, because changing them afterwards changes its hash code.
        /// </summary>
        int _movId;
        int _row;
        DateTime _movementDate;
        /// <summary>
        /// Points at another row; this class only stores the reference and never follows or checks
        /// it.
        /// </summary>
        MovementDetail _linkedMovementDetail;

        String _warehouseCode;
        Warehouse _warehouse;
        String _locationCode;
        Location _location;
        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDesc;
        
        String _reasonCode;
        Reason _reason;
        /// <summary>
        /// Decimal keeps quantities exact; nothing here checks the sign or range of the value.
        /// </summary>
        Decimal _quantity;
        Boolean _batchMovement;
        /// <summary>
        /// Created in the parameterless constructor, so it is non-null unless a caller assigns
        /// null.
        /// </summary>
        FlagOperation _operations;

        String _batchCode;
        String _batchLabel1;
        Batch _batch;

        DocumentTypes? _documentType;
        String _documentNumber;
        DateTime? _documentDate;

        System.Drawing.Image _image;

        #region Public properties

        /// <summary>
        /// The header of the movement
        /// </summary>
        public int MovId
        {
            get { return _movId; }
            set { _movId = value; }
        }
        /// <summary>
        /// The movement row
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        /// <summary>
        /// Data di movimento
        /// </summary>
        public DateTime MovementDate
        {
            get { return _movementDate; }
            set { _movementDate = value; }
        }
        /// <summary>
        /// Linked to this movement row
        /// </summary>
        public virtual MovementDetail LinkedMovementDetail
        {
            get { return _linkedMovementDetail; }
            set { _linkedMovementDetail = value; }
        }

        /// <summary>
        /// Deposito
        /// </summary>
        public String WarehouseCode
        {
            get { return _warehouseCode; }
            set { _warehouseCode = value; }
        }
        /// <summary>
        /// Il deposito
        /// </summary>
        public virtual Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        /// <summary>
        /// Codice ubicazione
        /// </summary>
        public String LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }
        /// <summary>
        /// L'ubicazione
        /// </summary>
        public virtual Location Location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// Gruppo prodotto
        /// </summary>
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        /// <summary>
        /// Codice prodotto
        /// </summary>
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        /// <summary>
        /// Versione del prodotto
        /// </summary>
        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        /// <summary>
        /// Descrizione del prodotto
        /// </summary>
        public String ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }
        /// <summary>
        /// Il codice mag causale
        /// </summary>
        public String ReasonCode
        {
            get { return _reasonCode; }
            set { _reasonCode = value; }
        }
        /// <summary>
        /// La causale
        /// </summary>
        public virtual Reason Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        /// <summary>
        /// Quantita'
        /// </summary>
        public Decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        /// <summary>
        /// True if the movement is a batch movement.
        /// </summary>
        public Boolean BatchMovement
        {
            get { return _batchMovement; }
            set { _batchMovement = value; }
        }
        /// <summary>
        /// Il codice del lotto
        /// </summary>
        public String BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        /// <summary>
        /// Batch Label1
        /// </summary>
        public String BatchLabel1
        {
            get { return _batchLabel1; }
            set { _batchLabel1 = value; }
        }
        /// <summary>
        /// The batch.
        /// </summary>
        public virtual Batch Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        /// <summary>
        /// Flag operazione
        /// </summary>
        public FlagOperation Operations
        {
            get { return _operations; }
            set { _operations = value; }
        }
        /// <summary>
        /// Type doccumento
        /// </summary>
        public DocumentTypes? DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }
        /// <summary>
        /// Documento Num
        /// </summary>
        public String DocumentNumber
        {
            get { return _documentNumber; }
            set { _documentNumber = value; }
        }
        /// <summary>
        /// Documento data
        /// </summary>
        public DateTime? DocumentDate
        {
            get { return _documentDate; }
            set { _documentDate = value; }
        }
        public System.Drawing.Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        #endregion Public Properties

        #region Costructors
        /// <summary>
        /// Inizializza una nuova istanza della classe MovementDetail.
        /// </summary>
        public MovementDetail()
        {
            // Defaults the movement date to the local clock time at construction; it keeps that
            // value unless a caller sets MovementDate.
            _movementDate = DateTime.Now;
            _operations = new FlagOperation();
        }
        /// <summary>
        /// Inizializza una nuova istanza della classe MovementDetail.
        /// </summary>
        public MovementDetail(int movId, int row)
            : this()
        {
            // The constructor chains to the parameterless one first, so the date and operation
            // flags get their defaults before the identity pair is set.
            _movId = movId;
            _row = row;
        }
        #endregion

        #region Overrides

        public override bool Compare(BaseEntity match)
        {
            // The direct cast throws InvalidCastException if the argument is not a MovementDetail;
            // Equals avoids this by testing the type first.
            MovementDetail md = (MovementDetail)match;
            return this.MovId == md.MovId && this.Row == md.Row;
        }
        public override bool Equals(object obj)
        {
            // Returns false for null or for other types, because the is-test fails before Compare
            // runs.
            return (obj is MovementDetail) && this.Compare((MovementDetail)obj);
        }
        public override int GetHashCode()
        {
            // The seed does not fit in an int, so the unchecked cast stores it as a negative value
            // instead of being rejected at compile time.
            int result = unchecked((int)0x811C9DC5);
            // Mixes the two identity keys in a fixed order (multiply, then XOR), so swapped pairs
            // such as (1,2) and (2,1) are not forced to collide, while equal rows always hash
            // alike.
            result = (result * 16777619) ^ this.MovId.GetHashCode();
            result = (result * 16777619) ^ this.Row.GetHashCode();
            return result;
        }
        public override string ToString()
        {
            // Joins the identity pair with an underscore; for example, MovId 42 and Row 3 give
            // "42_3".
            return this.MovId.ToString() + "_" + this.Row.ToString();
        }
        #endregion overrides
    }
}
