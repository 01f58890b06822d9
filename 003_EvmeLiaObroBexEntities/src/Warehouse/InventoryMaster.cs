using System;
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Warehouse.Inventory
{
    /// <summary>
    /// La classe contiene la testata di un inventario.
    /// Serve a raggruppare tutte le letture effettuate sul magazzino.
    /// </summary>
    public class InventoryMaster : BaseEntity
    {
        #region Variables

        /// <summary>
        /// Id is the inventory key, and Equals compares it alone.
        /// </summary>
        private Guid _id = Guid.Empty;
        private int? _movementId = null;
        private int? _firtsMovementId = null;
        private System.DateTime _dateTime;

        private InventoryStatusEnum _status;

        private EntityCollection<InventoryRow> _inventoryRows;
        private string _warehouse = null;
        private string _location = null;
        private string _operator = null;
        private Guid _operatorId;
        private string _dateWarehouse = null;
        
        #endregion

        #region Properties

        /// <summary>
        /// Identificativo, a chiave dell'inventario.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int? MovementId
        {
            get { return _movementId; }
            set { _movementId = value; }
        }
        public int? FirtsMovementId
        {
            get { return _firtsMovementId; }
            set { _firtsMovementId = value; }
        }

        /// <summary>
        /// Data di inizio operazioni.
        /// </summary>
        public System.DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public InventoryMaster() : base()
        {
            _id = Guid.Empty;
        }

        public InventoryMaster(Guid id) : this()
        {
            _id = id;
        }

        /// <summary>
        /// Copies every stored field except _dateWarehouse, which DateWarehouse rebuilds on every
        /// read. InventoryRows is assigned as-is, with no per-row clone.
        /// </summary>
        public InventoryMaster(InventoryMaster copy) : this()
        {
            _id = copy.Id;
            _movementId = copy.MovementId;
            _firtsMovementId = copy.FirtsMovementId;
            _dateTime = copy.DateTime;
            _status = copy.Status;
            _inventoryRows = copy.InventoryRows;
            _warehouse = copy.Warehouse;
            _location = copy.Location;
            _operator = copy.Operator;
            _operatorId = copy.OperatorId;
        } 

        /// <summary>
        /// Stato dell'inventario : Processing / Closed
        /// </summary>
        public InventoryStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Righe di dettaglio dell'inventario (letture, 
        /// inserimenti, cancellazioni, giacenze).
        /// </summary>
        public EntityCollection<InventoryRow> InventoryRows
        {
            get { return _inventoryRows; }
            set { _inventoryRows = value; }
        }

        /// <summary>
        /// Magazzino dell'inventario.
        /// </summary>
        public string Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }

        /// <summary>
        /// Ubicazione dell'inventario.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// Login utente o codice dipendente che ha effettuato l'inventario.
        /// </summary>
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        /// <summary>
        /// Id Login utente o codice dipendente che ha effettuato l'inventario.
        /// </summary>
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        } 
        #endregion

        /// <summary>
        /// Gestisce l'uguaglianza.
        /// </summary>
        /// <param name="obj">Oggetto da confrontare.</param>
        /// <returns>Esito del confronto.</returns>
        public override bool Equals(object obj)
        {
            bool rc = false;

            if (obj != null && obj is InventoryMaster)
            {
                // Only Id is compared.
                rc = ((InventoryMaster)obj).Id == _id;
            }

            return rc;
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        /// <summary>
        /// Returns a copy built by the copy constructor.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clona l'oggetto.
        /// </summary>
        /// <returns>Restituisce il nuovo oggetto.</returns>
        public InventoryMaster Clone()
        {
            return new InventoryMaster(this);
        }
        /// <summary>
        /// Per poter identificare e avere i riferimenti dell'inventario sull'interfaccia mobile
        /// </summary>
        public string DateWarehouse 
        { 
            get 
            { 
                _dateWarehouse = String.Empty;
                // The text starts with the short date in the current culture. Translated labels
                // follow for a non-empty warehouse and location, then the status name. Example:
                // Warehouse "W1", Location "L2" give "<date> WAREHOUSE: W1  LOCATION: L2<status>",
                // with the labels translated.
                _dateWarehouse = this.DateTime.ToShortDateString() + " ";
                if (!String.IsNullOrEmpty(Warehouse))
                    _dateWarehouse += QuickTranslator.Translate("WAREHOUSE") + ": " + Warehouse + "  ";
                if (!String.IsNullOrEmpty(Location))
                    _dateWarehouse += QuickTranslator.Translate("LOCATION") + ": " + Location;
                return _dateWarehouse + this.Status.ToString(); 
            } 
        }

        /// <summary>
        /// Used as display text, so it follows the same format as DateWarehouse.
        /// </summary>
        public override string ToString()
        {
            return DateWarehouse;
        }
    }
}
