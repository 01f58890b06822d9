using System;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Rappresenta una causale di movimento. E' possibile definire un'associazione di tipo Inversa.
    /// </summary>
    public class Reason : BaseEntity
    {
        Reason _linkedReason;
        String _code;
        String _description;

        Warehouse _warehouse;
        Location _location;
        FlagOperation _operations;

        Boolean _batchMov;

        /// <summary>
        /// Lo riferimento alla causale inversa
        /// </summary>
        public virtual Reason LinkedReason
        {
            get { return _linkedReason; }
            set { _linkedReason = value; }
        }
        /// <summary>
        /// Codice causale
        /// </summary>
        public String Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Descrizione causale
        /// </summary>
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Magazzino di riferimento
        /// </summary>
        public virtual Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        /// <summary>
        /// Ubicazione di riferimento
        /// </summary>
        public virtual Location Location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// Flag operazioni
        /// </summary>
        public FlagOperation Operations
        {
            get { return _operations; }
            set { _operations = value; }
        }
        /// <summary>
        /// Indica se la causale e' una movimentazione a livello di lotto o no.
        /// </summary>
        public Boolean BatchMov
        {
            get { return _batchMov; }
            set { _batchMov = value; }
        }
        /// <summary>
        /// Indica la segnatura dello stock delle operazioni che la causale esegue: -1, +1, 0.
        /// </summary>
        public Int16 Signature
        {
            // Takes the sign of the sum of all operation flags as ints. A total of 3 gives 1, -2
            // gives -1, and 0 gives 0. It throws if Operations has been set to null.
            get { return (Int16)Math.Sign((int)_operations.Supply + (int)_operations.Production + (int)_operations.Various + (int)_operations.Shipment + (int)_operations.InventoryMovement + (int)_operations.Bind + (int)_operations.Scrap + (int)_operations.Quarantine + (int)_operations.WaitingShipment + (int)_operations.WaitingScrap); }
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe Reason.
        /// </summary>
        public Reason(String code)
            : this()
        {
            // Chains so Operations is initialised before the code is stored.
            _code = code;
        }
        /// <summary>
        /// Inizializza una nuova istanza della classe Reason.
        /// </summary>
        public Reason()
        {
            // Ensures Signature can be read on a fresh reason.
            this.Operations = new FlagOperation();
        }

        public override string ToString()
        {
            // Null for a reason built without a code.
            return this.Code;
        }

        #region Overrides
        public override bool Compare(BaseEntity match)
        {
            // Identity is Code alone. A non-Reason match throws InvalidCastException.
            Reason r = (Reason)match;
            return r.Code == this.Code;
        }
        public override bool Equals(object obj)
        {
            return (obj is Reason) && this.Compare((Reason)obj);
        }
        public override int GetHashCode()
        {
            // Throws while Code is null, as it is after the parameterless constructor.
            return this.Code.GetHashCode();
        }
        #endregion Overrides
    }
}
