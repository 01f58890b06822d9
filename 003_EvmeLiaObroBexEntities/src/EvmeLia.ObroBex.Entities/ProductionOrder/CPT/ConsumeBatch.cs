/*
 * Models one consumption of a production batch at a workcenter. ConsumeBatch holds ids, status,
 * timing and one consumed quantity in a chosen unit of measure. From the linked BatchField's
 * totals, CalculateCnsQty derives pieces, meters and weight. Features, feature group, heat, codes
 * and product data are read through Batch, so Batch must be set before the members that
 * dereference it without a null check. GlobalVerify folds the attached ConsumeVerify entries into
 * one level. ConsumedSerializable is a flat carrier whose derived values are plain stored fields,
 * and equality for both entity types rests on ConsumeId alone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{

    /// <summary>
    /// Rappresenta l'entita' "calcolata" cnsbatch
    /// per processare i lotti consumati
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.evmelia.example/ConsumeBatch/")]
    public class ConsumeBatch : 
        BaseFeaturableEntity, 
        IWorkcenterProfilable 
    {
        #region > Fields <
        /// <summary>
        /// Sole identity of the consumption: Equals, GetHashCode and Compare look only at this
        /// value. Two instances with the same id are equal whatever their other fields hold, and
        /// all instances still at Guid.Empty are equal to each other.
        /// </summary>
        private Guid _consumeId = Guid.Empty;
        private string _workcenter = null;
        private string _machine = null;
        private ApplicationEnums.ConsumeStatus _status = ApplicationEnums.ConsumeStatus.Waiting;
        private DateTime? _start = null;
        private DateTime? _end = null;
        private ushort _sequence = 0;
        /// <summary>
        /// Read in the unit held by _quantityUM; CalculateCnsQty picks its branch from that unit,
        /// so changing one without the other changes every derived quantity.
        /// </summary>
        private decimal _consumedQuantity = decimal.Zero;
        private ObroBex.Entities.ApplicationEnums.UnitOfMeasure _quantityUM = ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Kg;
        private string _group = null;
        private byte _subSequence = 0;
        private string _po = string.Empty;
        private string _opr = string.Empty;

        private string _shift = null;
        private Guid _shiftId = Guid.Empty;
        private string _operator = null;
        private Guid _operatorId = Guid.Empty;

        /// <summary>
        /// Set to the local time at construction; the copy constructor overwrites it with the
        /// source's value.
        /// </summary>
        private DateTime _statusDate = DateTime.Now;

        /// <summary>
        /// Linked batch that supplies the features, batch codes, product data and the meters,
        /// weight and pieces totals used for per-piece conversion.
        /// </summary>
        protected BatchField _batch;
        protected Operation _poOpr;
        /// <summary>
        /// Starts as an empty collection so AddVerify(ConsumeVerify), Used and GlobalVerify can
        /// iterate before any entries are added.
        /// </summary>
        protected EntityCollection<ConsumeVerify> _verify = new EntityCollection<ConsumeVerify>();
        protected EntityCollection<ConfirmBatch > _children;

        private string _program = string.Empty;
        private string _programRow = string.Empty;

        /// <summary>
        /// Cache written on every Heat read, so it holds the last value read rather than a stored
        /// one.
        /// </summary>
        private string _heat = string.Empty;

        /// <summary>
        /// The attribute sits on the field, so the data contract carries it under the field's own
        /// name.
        /// </summary>
        [DataMember ()]
        private string _prodCodeDesc;

        private bool _selected = false;
        #endregion

        #region > Constructors <
        public ConsumeBatch() : base() { }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public ConsumeBatch(ConsumeBatch other)
        {
            // Scalar state is copied through the source's public getters. Heat is therefore
            // recomputed from the source's features at copy time rather than taken from its cache.
            _consumeId     = other.ConsumeId;
            _workcenter    = other.Workcenter;
            _machine       = other.Machine;
            _status        = other.Status;
            _statusDate    = other.StatusDate;
            _start         = other.Start;
            _end           = other.End;
            _sequence      = other.Sequence;
            _consumedQuantity = other.ConsumedQuantity;
            _quantityUM    = other.QuantityUM;
            _group         = other.Group;
            _subSequence   = other.SubSequence;
            _po            = other.Po;
            _opr           = other.Opr;

            _shift         = other.Shift;
            _shiftId       = other.ShiftId;
            _operator      = other.Operator;
            _operatorId    = other.OperatorId;

            _heat          = other.Heat;
            _prodCodeDesc  = other.ProductCodeDesc;

            _program       = other.Program;
            _programRow    = other.ProgramRow;

            // The batch is cloned rather than shared, so later changes to either batch do not
            // reach the other. PoOpr, Verify, Children, Selected and OriginBatchFather are not
            // copied, and the copy starts with an empty Verify collection.
            _batch         = other.Batch != null ? (BatchField)other.Batch.CreateClone() : null;
        }
        #endregion

        #region > Methods <

        /// <summary>
        /// Crea un oggetto clone
        /// </summary>
        /// <returns></returns>
        public override BaseEntity CreateClone()
        {
            // Delegates to the copy constructor, so the clone gets its own batch clone and an
            // empty verification list.
            return new ConsumeBatch(this);
        }
        #endregion

        #region > Properties <
        /// <summary>
        /// Per semplificare l'accesso alle features in Cns Batch.
        /// Per ogni chiamata viene effettuato il reload delle features del lotto collegato (cnsbatch.batchcode),
        /// per mantenere la sincronizzazione.
        /// </summary>
        public override AbstractFeatures<FeatureCode> Features
        {
            get
            {
                // Every read replaces the base features with the batch's features, keeping them in
                // step with the linked batch. Without a batch, whatever the base already holds is
                // returned.
                if (Batch != null)
                {
                    base.Features = Batch.Features;
                }

                return base.Features;
            }
        }
        public override string FeatureGroup
        {
            get
            {
                if (Batch != null) return Batch.FeatureGroup;
                else return null;
            }
            // Assignments are ignored: the group always comes from the linked batch, or is null
            // without one.
            set
            {
                //
                // can't set group in consume batch
                //
            }
        }
        /// <summary>
        /// Read-only duplicate of FeatureGroup's getter.
        /// </summary>
        public string FeaturesGroup
        {
            get
            {
                if (Batch != null) return Batch.FeatureGroup;
                else return null;
            }
        }

        /// <summary>
        /// Scorciatoia per la lettura della colata di un consumato
        /// </summary>
        public string Heat
        {
            get 
            {
                // Re-read from the features on each call, falling back to an empty string when
                // there are none.
                if (Features != null) _heat = Features.GetItemToString(FeatureCode.Heat);
                else _heat = string.Empty;
                
                return _heat;
            }
        }

        public virtual EntityCollection<ConfirmBatch> Children
        {
            get { return _children; }
        }

        public virtual EntityCollection<ConsumeVerify> Verify
        {
            get { return _verify; }
        }

        public virtual BatchField Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        public virtual Operation PoOpr
        {
            get { return _poOpr; }
            set { _poOpr = value; }
        }


        [DataMember ()]
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        [DataMember ()]
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }

        [DataMember ()]
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        [DataMember ()]
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        /// <summary>
        /// Combines the verification entries into one level, starting from Green. A bypassed entry
        /// returns Yellow at once, even if a Red entry was seen before it or would come after.
        /// Otherwise Yellow raises only Green, and Red raises Green or Yellow. For example, levels
        /// Yellow then Red give Red, Red then a bypassed entry give Yellow, and an empty list gives
        /// Green. Levels other than Yellow and Red leave the result unchanged.
        /// </summary>
        public VerifyLevel GlobalVerify
        {
            get
            {
                VerifyLevel glblVerify = VerifyLevel.Green;
                foreach (ConsumeVerify ver in this.Verify)
                {
                    if (ver.Key == ConsumeVerify.VER_BYPASSED) // bypassed
                    {
                        return VerifyLevel.Yellow;
                    }
                    else
                    {
                        switch (ver.Level)
                        {
                            case VerifyLevel.Yellow:
                                if (glblVerify == VerifyLevel.Green) glblVerify = VerifyLevel.Yellow;
                                break;
                            case VerifyLevel.Red:
                                if (glblVerify == VerifyLevel.Green || glblVerify == VerifyLevel.Yellow) glblVerify = VerifyLevel.Red;
                                break;
                        }
                    }
                }

                return glblVerify;
            }
        }

        /// <summary>
        /// Returns the first entry keyed VER_IS_USED. When none exists it returns a fresh default
        /// ConsumeVerify, so callers get an object rather than null.
        /// </summary>
        public ConsumeVerify Used
        {
            get
            {
                ConsumeVerify ver = new ConsumeVerify();
                if (this.Verify != null)
                {
                    foreach (ConsumeVerify verify in this.Verify)
                    {
                        if (verify.Key == ConsumeVerify.VER_IS_USED)
                        {
                            ver = verify;
                            break;
                        }
                    }
                }

                return ver;
            }

        }

        public TimeSpan TimeDifference
        {
            get
            {
                // Zero when the consumption never started. While there is no end, the span runs up
                // to the current local time. For example, a start of 10:00 with an end of 10:45
                // gives 45 minutes.
                if (!_start.HasValue) return TimeSpan.Zero;
                else if (!_end.HasValue) return DateTime.Now - _start.Value;
                else return _end.Value - _start.Value;
            }
        }

        [DataMember ()]
        public Guid ConsumeId
        {
            get { return _consumeId; }
            set { _consumeId = value; }
        }
        
        [DataMember ()]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        [DataMember ()]
        public ConsumeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember ()]
        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; }
        }

        [DataMember ()]
        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }

        [DataMember ()]
        public ushort Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }

        [DataMember ()]
        public decimal ConsumedQuantity
        {
            get { return _consumedQuantity; }
            set { _consumedQuantity = value; }
        }

        [DataMember ()]
        public ObroBex.Entities.ApplicationEnums.UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        /// <summary>
        /// Each of the three Consumed* getters runs the full CalculateCnsQty and keeps one output,
        /// so reading all three converts three times. All of them need Batch to be non-null.
        /// </summary>
        public decimal ConsumedMeters
        {
            get
            {
                ushort pcs = 0;
                decimal mtr = decimal.Zero;
                decimal wgt = decimal.Zero;
                CalculateCnsQty(out pcs, out mtr, out wgt);
                return mtr;
            }
        }

        public ushort ConsumedPieces
        {
            get
            {
                ushort pcs = 0;
                decimal mtr = decimal.Zero;
                decimal wgt = decimal.Zero;
                CalculateCnsQty(out pcs, out mtr, out wgt);
                return pcs;
            }
        }

        public decimal ConsumedWeight
        {
            get
            {
                ushort pcs = 0;
                decimal mtr = decimal.Zero;
                decimal wgt = decimal.Zero;
                CalculateCnsQty(out pcs, out mtr, out wgt);
                return wgt;
            }
        }

        [DataMember ()]
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        public string BatchCode
        {
            get
            {
                // Falls back to an empty string when there is no batch, unlike the Product*
                // members below, which need a batch.
                if (_batch != null) return _batch.BatchCode;
                else return string.Empty;
            }
        }

        public string BatchLabel1
        {
            get
            {
                if (_batch != null) return _batch.BatchLabel1;
                else return string.Empty;
            }
        }

        //
        // serializable  membres
        //
        public string ProductCodeDesc
        {
            get { return _prodCodeDesc; }
            set { _prodCodeDesc = value; }
        }
        /// <summary>
        /// These product getters dereference _batch directly and throw NullReferenceException when
        /// no batch is linked.
        /// </summary>
        public string ProductGroup
        {
            get
            {
                return _batch.ProductGroup;
            }
        }
        public string ProductCode
        {
            get
            {
                return _batch.ProductCode;
            }
        }
        public string ProductVersion
        {
            get
            {
                return _batch.ProductVersion;
            }
        }
        public string ProductDesc
        {
            get
            {
                return _batch.ProductDesc;
            }
        }

        public string ProductCodeVersion
        {
            get
            {
                // Joins code and version with a colon: code "A1" and version "2" give "A1:2".
                return _batch.ProductCode + ":" + _batch.ProductVersion;
            }
        }

        [DataMember ()]
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        [DataMember ()]
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        [DataMember ()]
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }

        public byte SubSequence
        {
            get { return _subSequence; }
            set { _subSequence = value; }
        }
        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }
        public string ProgramRow
        {
            get { return _programRow; }
            set { _programRow = value; }
        }

        /// <summary>
        /// Auto-property outside the copy constructor, so clones start with null here.
        /// </summary>
        public string OriginBatchFather { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
        #endregion

        #region > Collection methods <
        /// <summary>
        /// Appends to whichever collection _verify currently references, including one handed in
        /// through the other overload.
        /// </summary>
        public void AddVerify(ConsumeVerify ver)
        {
            this.Verify.Add(ver);
        }

        public void AddVerify(EntityCollection<ConsumeVerify> ver)
        {
            // Replaces the collection instead of merging into it. Entries added earlier are
            // dropped, and later appends go into the caller's collection object.
            _verify = ver;
        }

        #endregion

        #region > IEntityEqualable implementation <

        public override bool Compare(BaseEntity match)
        {
            // Same identity rule as Equals.
            return Equals(match);
        }

        public override bool Equals(object obj)
        {
            bool out_ = false;

            // Only another ConsumeBatch can be equal; a ConsumedSerializable with the same
            // ConsumeId is not equal here, although its own Compare accepts a ConsumeBatch.
            if (obj != null && obj is ConsumeBatch)
            {
                out_ = ((ConsumeBatch)obj).ConsumeId == _consumeId;
            }

            return out_;
        }

        public override int GetHashCode()
        {
            // Hashes the same single field Equals compares, so equal instances hash alike in
            // dictionaries and sets.
            return ConsumeId.GetHashCode();
        }

        #endregion

        #region > Private methods <
        /// <summary>
        /// Calcola in quantita' a magazzino
        /// </summary>
        public decimal WarehouseConsumedQuantity
        {
            get
            {
                // Weight is the fallback when the product has no entity. Batch must be non-null
                // here, both for this call and for the ProductEntity check.
                decimal qty = ConsumedWeight;
                if (Batch.ProductEntity != null)
                {
                    // Expresses consumption in the product's stock unit. For example, with a
                    // product kept in meters and 60 m consumed, the result is 60. A product kept
                    // in pieces gets the rounded piece count, and any other unit gets weight.
                    switch (Batch.ProductEntity.MeasUnit)
                    {
                        case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Meters:
                            qty = this.ConsumedMeters;
                            break;
                        case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Pieces:
                            qty = Convert.ToDecimal(this.ConsumedPieces);
                            break;

                        default:
                        case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Kg:
                            qty = this.ConsumedWeight;
                            break;
                    }

                }
                return qty;

            }
        }
        private void CalculateCnsQty(out ushort pcs, out decimal mtr, out decimal wgt)
        {
            mtr = decimal.Zero;
            pcs = 0;
            wgt = decimal.Zero;

            // A batch with zero pieces is treated as one piece, which avoids division by zero and
            // makes the per-piece values equal the batch totals.
            ushort _pieces = this.Batch.Pieces == 0 ? (ushort)1 : this.Batch.Pieces;
            decimal metersPerPiece = this.Batch.Meters / _pieces;
            decimal weightPerPiece = this.Batch.Weight / _pieces;

            // Only the unit actually stored in _consumedQuantity is kept exactly; the other two
            // outputs come from a rounded piece count. Convert.ToUInt16 rounds to the nearest
            // whole number, with halves going to the even neighbour. It throws OverflowException
            // when the rounded value is outside 0 to 65535.
            switch (_quantityUM)
            {
                case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Meters:
                    // Example with a batch of 100 m, 4 pieces and 200 kg: per piece this is 25 m
                    // and 50 kg. Consuming 60 m gives 60/25 = 2.4, so 2 pieces and 100 kg, while
                    // the meters stay at 60. When metersPerPiece is zero, pieces and weight stay
                    // zero.
                    mtr = _consumedQuantity;

                    if (metersPerPiece > decimal.Zero) pcs = Convert.ToUInt16(mtr / metersPerPiece);
                    wgt = pcs * weightPerPiece;

                    break;

                case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Pieces:
                    // With the same batch, 3 pieces give 75 m and 150 kg. The fractional part of
                    // the quantity is rounded away first.
                    pcs = Convert.ToUInt16(_consumedQuantity);
                    mtr = pcs * metersPerPiece;
                    wgt = pcs * weightPerPiece;

                    break;

                default:
                case ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Kg:
                    // With the same batch, 130 kg gives 130/50 = 2.6, rounded to 3 pieces and 75
                    // m, while the weight stays at 130. When weightPerPiece is zero, pieces and
                    // meters stay zero.
                    wgt = _consumedQuantity;

                    if (weightPerPiece > decimal.Zero) pcs = Convert.ToUInt16(wgt / weightPerPiece);
                    mtr = pcs * metersPerPiece;

                    break;
            }
        }
        #endregion

        // +++ Implements IWorkcenterProfilable +++
        public string OwnerName
        {
            // The owner is the consumption's workcenter; the setter throws NotSupportedException,
            // so the owner can only change through Workcenter.
            get { return _workcenter; }
            set { throw new NotSupportedException(); }
        }
        // --- Implements IWorkcenterProfilable ---
        public bool IsWcBatchDifferentWcCns
        {
            // False without a batch. Otherwise the workcenters are compared with ordinal,
            // case-sensitive string equality, where two nulls count as the same and null against a
            // value counts as different.
            get
            {
                bool toReturn = false;
                if (Batch != null)
                {
                    if (Batch.Workcenter != this.Workcenter)
                    {
                        toReturn = true;
                    }
                }
                return toReturn;
            }
        }
    }

    /// <summary>
    /// Rappresenta l'entita' "calcolata" cnsbatch
    /// per processare i lotti consumati
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.evmelia.example/ConsumedSerializable/")]
    public class ConsumedSerializable :
        BaseEntity
    {
        #region > Fields <
        /// <summary>
        /// Mirrors ConsumeBatch's stored state for transfer. Values that ConsumeBatch computes,
        /// such as GlobalVerify, the consumed meters, pieces and weight, the batch codes and the
        /// product fields, are plain fields here and must be filled by whoever builds the object.
        /// </summary>
        private Guid _consumeId = Guid.Empty;
        private string _workcenter = null;
        private string _machine = null;
        private ConsumeStatus _status = ConsumeStatus.Waiting;
        private DateTime? _start = null;
        private DateTime? _end = null;
        private ushort _sequence = 0;
        private decimal _consumedQuantity = decimal.Zero;
        private ObroBex.Entities.ApplicationEnums.UnitOfMeasure _quantityUM = ObroBex.Entities.ApplicationEnums.UnitOfMeasure.Kg;
        private string _group = null;
        private string _po = string.Empty;
        private string _opr = string.Empty;

        private string _shift = null;
        private Guid _shiftId = Guid.Empty;
        private string _operator = null;
        private Guid _operatorId = Guid.Empty;

        private DateTime _statusDate = DateTime.Now;
        protected BatchField _batch;
        protected Operation _poOpr;
        protected List<ConsumeVerify> _verify;
        /// <summary>
        /// Stored rather than derived from Verify, so it stays Green unless assigned.
        /// </summary>
        private VerifyLevel _globalVerify = VerifyLevel.Green;

        private decimal _consumedMeters = decimal.Zero;
        private ushort _consumedPieces;
        private decimal _consumedWeight = decimal.Zero;

        private string _batchCode;
        private string _batchLabel1;

        private string _prodCodeDesc;
        private string _prodGroup;
        private string _prodCod;
        private string _prodDesc;
        #endregion

        #region > Constructors <
        public ConsumedSerializable() : base() { }
        #endregion

        #region > XML Serializable Memebers <
        [DataMember ()]
        public virtual List<ConsumeVerify> Verify
        {
            get { return _verify; }
            set { _verify = value; }
        }
        /// <summary>
        /// Carries no DataMember attribute, so the batch is not part of the data contract and a
        /// deserialized object has it null.
        /// </summary>
        public virtual BatchField Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        // end-- Serializable Members --

        //
        // for history only
        //
        [DataMember ()]
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        [DataMember ()]
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        [DataMember ()]
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        [DataMember ()]
        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }
        [DataMember ()]
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }
        [DataMember ()]
        public VerifyLevel GlobalVerify
        {
            get { return _globalVerify; }
            set { _globalVerify = value; }
        }
        [DataMember ()]
        public Guid ConsumeId
        {
            get { return _consumeId; }
            set { _consumeId = value; }
        }
        [DataMember ()]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        [DataMember ()]
        public ConsumeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember ()]
        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; }
        }
        [DataMember ()]
        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }
        [DataMember ()]
        public ushort Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        [DataMember ()]
        public decimal ConsumedQuantity
        {
            get { return _consumedQuantity; }
            set { _consumedQuantity = value; }
        }
        [DataMember ()]
        public ObroBex.Entities.ApplicationEnums.UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }
        [DataMember ()]
        public decimal ConsumedMeters
        {
            get { return _consumedMeters; }
            set { _consumedMeters = value; }
        }
        [DataMember ()]
        public ushort ConsumedPieces
        {
            get { return _consumedPieces; }
            set { _consumedPieces = value; }
        }
        [DataMember ()]
        public decimal ConsumedWeight
        {
            get { return _consumedWeight; }
            set { _consumedWeight = value; }
        }

        //
        // for history only
        //
        [DataMember ()]
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }
        [DataMember ()]
        public string BatchCode
        {
            get
            {
                return _batchCode;
            }
            set
            {
                _batchCode = value;
            }
        }
        [DataMember ()]
        public string BatchLabel1
        {
            get
            {
                return _batchLabel1;
            }
            set
            {
                _batchLabel1 = value;
            }
        }

        //
        // serializable  membres
        //
        [DataMember ()]
        public string ProductCodeDesc
        {
            get { return _prodCodeDesc; }
            set { _prodCodeDesc = value; }
        }
        [DataMember ()]
        public string ProductGroup
        {
            get { return _prodGroup; }
            set { _prodGroup = value; }
        }
        [DataMember ()]
        public string ProductCode
        {
            get { return _prodCod; }
            set { _prodCod = value; }
        }
        [DataMember ()]
        public string ProductDesc
        {
            get { return _prodDesc; }
            set { _prodDesc = value; }
        }

        [DataMember ()]
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        [DataMember ()]
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        [DataMember ()]
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
        #endregion

        #region > IEntityEqualable implementation <

        public override bool Compare(BaseEntity match)
        {
            // Accepts either type with the same ConsumeId. Anything else fails the cast with
            // InvalidCastException, and a null match reaches the ConsumeId read and throws
            // NullReferenceException.
            ConsumedSerializable otherSerializable = match as ConsumedSerializable;
            if (otherSerializable != null) return _consumeId == otherSerializable.ConsumeId;
            ConsumeBatch toCompare = ((ConsumeBatch)match);
            return _consumeId == toCompare.ConsumeId;
        }
        #endregion
    }

    /// <summary>
    /// Summarize requited verify based on ApplicationEnums.VerifyLevel
    /// </summary>
    /// <remarks>
    /// Costanti di verifica restituite al client.
    /// </remarks>
    [Serializable]
    public class ConsumeVerify : BaseEntity
    {
        /// <summary>
        /// Keys are matched by exact string comparison; GlobalVerify tests for VER_BYPASSED and
        /// Used tests for VER_IS_USED.
        /// </summary>
        public const string VER_IS_USED = "001";
        public const string VER_COM_BATCH_TO_ORDER = "002";
        public const string VER_INTERMEDIATE_OPERATION = "003";
        public const string VER_MATERIAL_IN_PICKING_LIST = "004";
        public const string VER_BATCH_IN_PICKING_LIST = "005";
        public const string VER_ISSUE = "006";
        public const string VER_MEAS_WIDTH = "007";
        public const string VER_IS_MADE_BY_SAME_OPR = "008";
        public const string VER_MATERIAL_QTY = "009";
        public const string VER_PRODUCTCODE = "010";
        public const string VER_PRODUCTVERSION = "011";
        public const string VER_PO = "012";
        public const string VER_IS_IN_WAREHOUSE = "013";
        public const string VER_IS_ENGAGED = "014";
        public const string VER_BYPASSED = "015";
        public const string EXIST_PRESET = "016";
        public const string NOT_PROGRAMMED = "017";
        public const string VER_QUALITY_BATCH_TO_ORDER = "018";
        public const string VER_THICKNESS_BATCH_TO_ORDER = "019";
        public const string VER_WIDTH_BATCH_TO_ORDER = "020";
        public const string VER_MATERIAL_BATCH_TO_ORDER = "021";
        public const string VER_INTEGRATION = "022";
        public const string VER_REAL_MEAS_TOLL = "023";
        public const string VER_TIME_INTERVAL = "024";

        public const string VER_PROD_REQUIRED = "025";

        public const string VER_BATCH_IN_PICKING_LIST_ERP = "026";
        public const string VER_MATERIAL_BATCH_TO_BATCH = "027";
        public const string VER_THICKNESS_BATCH_TO_BATCH = "028";

        #region Private Fields
        private string _key;
        private VerifyLevel _level;
        private string _description;
        private int _sort;
        #endregion

        #region Public Properties
        /// <summary>
        /// Compared against the constants above; an entry whose key matches none of them still
        /// counts toward GlobalVerify through its Level.
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public VerifyLevel Level
        {
            get { return _level; }
            set { _level = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        #endregion

    }
}
