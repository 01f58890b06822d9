using System;
using System.Collections.Generic;


using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Represents a stock movement.
    /// </summary>
    public class Movement : BaseEntity
    {
        /// <summary>
        /// Movements are identified only by this Id: Equals, GetHashCode and ToString all read it.
        /// </summary>
        int _id;
        FiscalYear _year;
        DateTime _date;
        Movement _linkedMovement;
        Stakeholder _stakeholder;

        DocumentTypes? _documentType;
        string _documentNumber;
        DateTime? _documentDate;

        String _warehouseCode;
        Warehouse _warehouse;
        String _reasonCode;
        Reason _reason;
        System.Drawing.Image _image;

        EntityCollection<MovementDetail> _details;

        #region Public properties

        /// <summary>
        /// The movement id (database)
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The fiscal year of the movement.
        /// </summary>
        public virtual FiscalYear Year
        {
            get { return _year; }
            set { _year = value; }
        }

        /// <summary>
        /// Movement's date
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// The linked movement
        /// </summary>
        public virtual Movement LinkedMovement
        {
            get { return _linkedMovement; }
            set { _linkedMovement = value; }
        }
        /// <summary>
        /// The stakeholder.
        /// </summary>
        public virtual Stakeholder Stakeholder
        {
            get { return _stakeholder; }
            set { _stakeholder = value; }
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

        /// <summary>
        /// The Warehouse.
        /// </summary>
        public virtual Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        public String WarehouseCode
        {
            get { return _warehouseCode; }
            set { _warehouseCode = value; }
        }
        /// <summary>
        /// The Reason.
        /// </summary>
        public virtual Reason Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        public String ReasonCode
        {
            get { return _reasonCode; }
            set { _reasonCode = value; }
        }
        public System.Drawing.Image Image
        {
            get { return _image; }
            set { _image = value; }
        }
        #endregion Public Properties

        #region Ctors
        /// <summary>
        /// Initializes a new instance of the Movement class.
        /// </summary>
        public Movement()
        {
            // A new movement is dated at construction time rather than at DateTime.MinValue.
            _date = DateTime.Now;

            // Details has no setter, so this collection is the only one a movement built by these
            // constructors ever has.
            _details = new EntityCollection<MovementDetail>();
        }

        /// <summary>
        /// Initializes a new instance of the Movement class.
        /// </summary>
        public Movement(int id)
            : this()
        {
            // Chains to the default constructor so the date and the details collection are still
            // set up.
            this._id = id;
        }
        #endregion
        /// <summary>
        /// Add a move detail to movement details
        /// </summary>
        public void AddDetail(MovementDetail md)
        {
            // The detail is added as given; its MovId and Row are not set here, so the caller
            // keeps them consistent with this header.
            _details.Add(md);
        }
        /// <summary>
        /// Remove a move detail from movement details
        /// </summary>
        public void RemDetails(MovementDetail md)
        {
            _details.Remove(md);
        }

        /// <summary>
        /// Callers change the returned collection directly; it cannot be swapped for another one.
        /// </summary>
        public virtual EntityCollection<MovementDetail> Details
        {
            get { return _details; }
        }

        #region Overrides
        /// <summary>
        /// Identity is Id alone, so two unsaved movements that both have Id 0 compare equal. A
        /// match that is not a Movement throws InvalidCastException.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            Movement m = (Movement)match;
            return m.Id == this.Id;
        }
        public override bool Equals(object obj)
        {
            // The type test makes Equals return false for null or for other types instead of
            // throwing.
            return (obj is Movement) && this.Compare((Movement)obj);
        }
        public override int GetHashCode()
        {
            // Matches Compare. Changing Id while the movement sits in a hashed collection makes it
            // unreachable there.
            return this.Id.GetHashCode();
        }
        public override string ToString()
        {
            return this.Id.ToString();
        }
        #endregion Overrides
    }
}
