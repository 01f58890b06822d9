namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Raccolta dei flag di elaborazione da un'operazione sul DB
    /// </summary>
    public class FlagOperation
    {
        /// <summary>
        /// Each field holds the outcome of one kind of warehouse operation. A field never assigned
        /// keeps the enum's zero value.
        /// </summary>
        private WarehouseOperation _inventoryMovement;
        private WarehouseOperation _supply;
        private WarehouseOperation _production;
        private WarehouseOperation _various;
        private WarehouseOperation _shipment;
        private WarehouseOperation _scrap;
        private WarehouseOperation _bind;
        private WarehouseOperation _quarantine;
        private WarehouseOperation _waitingShipment;
        private WarehouseOperation _waitingScrap;

        /// <summary>
        /// Operazione di movimentazione a parità di lotto e produttore (UPDATE QTAS)
        /// </summary>
        public WarehouseOperation InventoryMovement
        {
            get { return _inventoryMovement; }
            set { _inventoryMovement = value; }
        }

        /// <summary>
        /// Operazione di carico in movimenti impegni da ordine
        /// </summary>
        public WarehouseOperation Supply
        {
            get { return _supply; }
            set { _supply = value; }
        }

        /// <summary>
        /// Operazione di carico in magazzino da produzione
        /// </summary>
        public WarehouseOperation Production
        {
            get { return _production; }
            set { _production = value; }
        }

        /// <summary>
        /// Operazione di carico/scarico "di servizio" (dialogo con AS400)
        /// </summary>
        public WarehouseOperation Various
        {
            get { return _various; }
            set { _various = value; }
        }

        /// <summary>
        /// Operazione di carico in magazzino per ripristino movimenti impegni per errore di spedizione
        /// </summary>
        public WarehouseOperation Shipment
        {
            get { return _shipment; }
            set { _shipment = value; }
        }

        /// <summary>
        /// Operazione di carico pezzi rottami in movimenti impegni da ordine
        /// </summary>
        public WarehouseOperation Scrap
        {
            get { return _scrap; }
            set { _scrap = value; }
        }

        /// <summary>
        /// Operazione di legatura bancale
        /// </summary>
        public WarehouseOperation Bind
        {
            get { return _bind; }
            set { _bind = value; }
        }

        /// <summary>
        /// Operazione di scarico in merce in quarantena in mov. impegni da ordine
        /// </summary>
        public WarehouseOperation Quarantine
        {
            get { return _quarantine;}
            set { _quarantine = value; }
        }

        /// <summary>
        /// Operazione di carico in merce in attesa di spedizione
        /// </summary>
        public WarehouseOperation WaitingShipment
        {
            get { return _waitingShipment; }
            set { _waitingShipment = value; }
        }

        /// <summary>
        /// Operazione di carico in merce "attesa rottame"
        /// </summary>
        public WarehouseOperation WaitingScrap
        {
            get { return _waitingScrap; }
            set { _waitingScrap = value; }
        }

        public int Signature
        {
            get {
                // Sum of the ten flags' underlying integer values. It depends only on which values
                // occur, not on which property holds them, so swapping two flags gives the same
                // signature.
                return (int)_inventoryMovement + (int)_supply + (int)_production + 
                    (int)_various + (int)_shipment + (int)_scrap + (int)_bind +
                    (int)_quarantine + (int)_waitingShipment + (int)_waitingScrap;
            }
        }
    }
}
