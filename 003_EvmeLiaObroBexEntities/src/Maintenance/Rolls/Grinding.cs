/*
 * Maps one grinding record to its RGD_ table columns and holds the rolls ground in it. Each data
 * property carries a FillerProperty attribute naming its column constant, so a column change means
 * editing the constant, the field and the property together. CreateClone goes through the copy
 * constructor, and Equals and GetHashCode both key on Id alone. GetRoll and GetBlade search the
 * GrindingRolls collection, which must be assigned before either lookup runs.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class Grinding : Evmelia.ObroBex.Entities.BaseEntity
    {
        public const string COLUMN_NAME_ID = "RGD_ID";
        public const string COLUMN_NAME_WORKCENTER = "RGD_WORKCENTER";
        public const string COLUMN_NAME_SUPPLIER_CODE = "RGD_SUPPLIER_CODE";
        public const string COLUMN_NAME_SUPPLIER_DESCRIPTION = "RGD_SUPPLIER_DESCRIPTION";
        public const string COLUMN_NAME_DOCUMENT_NUMBER = "RGD_DOC_NO";
        public const string COLUMN_NAME_AMOUNT = "RGD_AMOUNT";
        public const string COLUMN_NAME_INS_DATE = "RGD_INS_DATE";
        public const string COLUMN_NAME_STATUS = "RGD_STATUS";
        /// <summary>
        /// Backing field for Status, declared among the constants; it has no initializer, so a new
        /// instance holds the type's default until Status is set.
        /// </summary>
        private Maintenance.ApplicationEnums.GrindingStatusEnum _status;
        public const string COLUMN_NAME_STATUS_DATE = "RGD_STATUS_DATE";
        public const string COLUMN_NAME_NOTE = "RGD_NOTE";
                
        /// <summary>
        /// String fields start as empty strings rather than null, so GetHashCode can call
        /// Id.GetHashCode() on a fresh instance without a null check.
        /// </summary>
        private string _id = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_ID)]
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _workcenter = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        private string _supplierCode = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_SUPPLIER_CODE)]
        public string SupplierCode
        {
            get { return _supplierCode; }
            set { _supplierCode = value; }
        }

        private string _supplierDescription = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_SUPPLIER_DESCRIPTION)]
        public string SupplierDescription
        {
            get { return _supplierDescription; }
            set { _supplierDescription = value; }
        }

        private string _documentNumber = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_DOCUMENT_NUMBER)]
        public string DocumentNumber
        {
            get { return _documentNumber; }
            set { _documentNumber = value; }
        }

        private decimal _amount = 0;
        [FillerProperty(Grinding.COLUMN_NAME_AMOUNT)]
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// Defaults to the local clock when the instance is constructed, and StatusDate below does
        /// the same; the copy constructor overwrites both with the source's values.
        /// </summary>
        private DateTime _insDate = DateTime.Now;
        [FillerProperty(Grinding.COLUMN_NAME_INS_DATE)]
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        /// <summary>
        /// The enum type is given as an assembly-qualified name string and DbToGrindingStatus as a
        /// plain string, which the compiler does not check, so renaming or moving either means
        /// editing these strings by hand.
        /// </summary>
        [FillerProperty(Grinding.COLUMN_NAME_STATUS, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.GrindingStatusEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToGrindingStatus", true)]
        public Maintenance.ApplicationEnums.GrindingStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }
       

        private DateTime _statusDate = DateTime.Now;
        [FillerProperty(Grinding.COLUMN_NAME_STATUS_DATE)]
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        private string _note = string.Empty;
        [FillerProperty(Grinding.COLUMN_NAME_NOTE)]
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public Grinding()
        {
        }

        /// <summary>
        /// Copies the scalar fields from the source by reading its properties, so the source must
        /// not be null.
        /// </summary>
        public Grinding(Grinding entity)
        {
            _id = entity.Id;
            _workcenter = entity.Workcenter;
            _workcenter = entity.Workcenter;
            _supplierCode = entity.SupplierCode;
            _supplierDescription = entity.SupplierDescription;
            _documentNumber = entity.DocumentNumber;
            _amount = entity.Amount;
            _insDate = entity.InsDate;
            _status = entity.Status;
            _statusDate = entity.StatusDate;
            _note = entity.Note;
        }

        /// <summary>
        /// Returns a new Grinding built by the copy constructor, typed as BaseEntity as the
        /// override requires.
        /// </summary>
        public override Evmelia.ObroBex.Entities.BaseEntity CreateClone()
        {
            return new Grinding(this);
        }

        protected EntityCollection<GrindingRoll> _grindingRolls;
        public virtual EntityCollection<GrindingRoll> GrindingRolls
        {
            get { return _grindingRolls; }
            set { _grindingRolls = value; }
        }

        /// <summary>
        /// Equal only when obj is a Grinding with the same Id, compared by string value; null gives
        /// false. No other field counts, so two instances that both still hold the initial empty Id
        /// are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Grinding && ((Grinding)obj).Id == this._id) return true;
            else return false;
        }

        /// <summary>
        /// Hashes Id only, matching Equals; changing Id while the object sits in a hash-based
        /// collection leaves it under the old bucket and unreachable there.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();      
        }

        /// <summary>
        /// Linear scan that returns the first entry whose RollId equals rollId by ordinal string
        /// comparison, or null when none matches. With entries R1, R2 and R1 again, GetRoll("R1")
        /// returns the first R1.
        /// </summary>
        public GrindingRoll GetRoll(string rollId)
        {
            GrindingRoll roll = null;
            foreach (GrindingRoll r in this.GrindingRolls)
            {
                if (r.RollId == rollId)
                {
                    roll = r;
                    break;
                }
            }
            return roll;
        }

        /// <summary>
        /// Same scan as GetRoll but on BladeId; it returns the GrindingRoll entry holding that
        /// blade, or null.
        /// </summary>
        public GrindingRoll GetBlade(string bladeId)
        {
            GrindingRoll roll = null;
            foreach (GrindingRoll r in this.GrindingRolls)
            {
                if (r.BladeId == bladeId)
                {
                    roll = r;
                    break;
                }
            }
            return roll;
        }
    }
}
