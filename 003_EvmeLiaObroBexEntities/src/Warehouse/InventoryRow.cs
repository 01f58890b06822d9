/*
 * Represents one reading of a batch within an inventory, linked to its header through IdParent. It
 * stores the product data, the operator, three quantity and piece figures, and a batch comparison
 * status. Equality uses BatchCode together with IdParent, so the same batch can appear once in
 * each inventory. Clone and CreateClone build a field-by-field copy through the copy constructor.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Warehouse.Inventory
{
    public class InventoryRow : BaseEntity
    {

        #region Variables

        private string _batchCode = null;
        private Guid _idParent = Guid.Empty;
        private System.DateTime _dateTime;

        private string _productGroup = null;
        private string _productCode = null;
        private string _productVersion = null;
        private string _productDescription = null;

        private InventoryRowStatusEnum _status;
        private string _operator = null;
        private Guid _operatorId = Guid.Empty;
        /// <summary>
        /// Three parallel figures are kept: the read Quantity, the inventoried value and the stock
        /// value. Pieces follow the same pattern. Nothing in this class computes one from the
        /// others.
        /// </summary>
        private decimal _quantity = 0;
        private decimal _invQuantity = 0;
        private decimal _stockQuantity = 0;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private ushort _pieces = 0;
        private ushort _invPieces = 0;
        private ushort _stockPieces = 0;
        /// <summary>
        /// A new row starts marked Equal until something assigns another comparison result.
        /// </summary>
        private InventoryBatchStatus _batchStatus = InventoryBatchStatus.Equal;

        #endregion

        #region Properties

        /// <summary>
        /// Codice del lotto.
        /// </summary>
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        /// <summary>
        /// Id dell'inventario che contiene questa riga.
        /// </summary>
        public Guid IdParent
        {
            get { return _idParent; }
            set { _idParent = value; }
        }

        /// <summary>
        /// Data di inizio assegnamento operatore.
        /// </summary>
        public System.DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public InventoryRow() : base()
        {
        }

        /// <summary>
        /// Sets exactly the two fields that Equals uses, so rows built this way are already
        /// comparable.
        /// </summary>
        public InventoryRow(string batchCode, Guid idParent) : this()
        {
            _idParent = idParent;
            _batchCode = batchCode;
        }

        /// <summary>
        /// Reads the private fields of the source directly, which C# allows within the same class.
        /// Every field is copied, and the nested values are all strings, value types or enums.
        /// Passing null throws when the first field is read.
        /// </summary>
        public InventoryRow(InventoryRow copy) : this()
        {
            _batchCode = copy._batchCode;
            _idParent = copy._idParent;
            _dateTime = copy._dateTime;
            _operator = copy._operator;
            _operatorId = copy._operatorId;
            _pieces = copy._pieces;
            _stockPieces = copy._stockPieces;
            _invPieces = copy._invPieces;
            _productCode = copy._productCode;
            _productDescription = copy._productDescription;
            _productVersion = copy._productVersion;
            _productGroup = copy._productGroup;
            _quantity = copy._quantity;
            _stockQuantity = copy._stockQuantity;
            _invQuantity = copy._invQuantity;
            _quantityUM = copy._quantityUM;
            _status = copy._status;
            _batchStatus = copy._batchStatus;
        }
        /// <summary>
        /// Stato riga : NotFound / Found .
        /// </summary>
        public InventoryRowStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        public string ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }

        /// <summary>
        /// Login utente o codice dipendente che ha effettuato la lettura.
        /// </summary>
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// Id Login utente o codice dipendente che ha effettuato la lettura.
        /// </summary>
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        /// <summary>
        /// Quantità (misura lineare o ponderale).
        /// </summary>
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        /// <summary>
        /// Quantità inventariata (misura lineare o ponderale).
        /// </summary>
        public decimal InventoryQuantity
        {
            get { return _invQuantity; }
            set { _invQuantity = value; }
        }

        /// <summary>
        /// Quantità a magazzino (misura lineare o ponderale).
        /// </summary>
        public decimal StockQuantity
        {
            get { return _stockQuantity; }
            set { _stockQuantity = value; }
        }

        /// <summary>
        /// Numero pezzi contenuti nel collo inventariato.
        /// </summary>
        public ushort Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        /// <summary>
        /// Pezzi inventariati.
        /// </summary>
        public ushort InventoryPieces
        {
            get { return _invPieces; }
            set { _invPieces = value; }
        }

        /// <summary>
        /// Pezzi a magazzino.
        /// </summary>
        public ushort StockPieces
        {
            get { return _stockPieces; }
            set { _stockPieces = value; }
        }

        /// <summary>
        /// Unità di misura della quantity e quantityPieces.
        /// </summary>
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        public InventoryBatchStatus InventoryBatchStatus
        {
            get { return _batchStatus; }
            set { _batchStatus = value; }
        }
        #endregion

        /// <summary>
        /// Gestisce l'uguaglianza.
        /// </summary>
        /// <param name="obj">Oggetto da confrontare.</param>
        /// <returns>Esito del confronto.</returns>
        public override bool Equals(object obj)
        {
            // The same BatchCode under a different IdParent counts as a different row. Anything
            // that is not an InventoryRow gives false.
            bool rc = false;
            if (obj != null && obj is InventoryRow)
            {
                rc =
                     ((InventoryRow)obj).BatchCode == this.BatchCode &&
                     ((InventoryRow)obj).IdParent == this.IdParent;
            }
            return rc;
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        public override BaseEntity CreateClone()
        {
            // Returns the typed Clone result through the BaseEntity signature, so generic code
            // gets a full copy.
            return Clone();
        }

        /// <summary>
        /// Clona l'oggetto.
        /// </summary>
        /// <returns>Restituisce il nuovo oggetto.</returns>
        public InventoryRow Clone()
        {
            return new InventoryRow(this);
        }

        public override int GetHashCode()
        {
            // The hash comes from the base class, not from BatchCode and IdParent that Equals
            // compares.
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Defers to the base text. Unlike Equals, this class adds nothing of its own here.
            return base.ToString();
        }

    }
}
