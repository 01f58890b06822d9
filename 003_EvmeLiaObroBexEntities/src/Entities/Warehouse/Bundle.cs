/*
 * A warehouse bundle holding physical data, status and optional links to a BundleFormat and a
 * Batch. A new bundle starts as good, shipment, standard and new. The copy constructor, used by
 * CreateClone, makes fresh enum wrappers, a fresh timestamp array and clones of the linked format
 * and batch, so the copy shares no mutable member with the source. SetTheoreticalDim overwrites
 * width, height, length and weight from the pipe sizes and the format. Equality and hashing use Id
 * only. The lazy-loading members do nothing here beyond storing the Freezing flag and returning
 * the object itself.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Class that represent a bundle.
    /// </summary>
    public class Bundle : BaseEntity, ILazyLoadable
    {
        private int _id;
        private string _batchCode;
        private float _weight;
        private float _width;
        private float _height;
        private float _length;
        private float _pipeWidth;
        private float _pipeHeight;
        private float _pipeDiameter;
        private float _pipeThickness;
        private float _pipeLength;
        private IssueCodeEnum _issue;
        private BundleModeEnum _mode;
        private bool _transportable;
        private BundleTypeEnum _type;
        private int _num;
        private BundleStatusEnum _status;
        private string _workcenter;
        private ushort _pieces;
        private DateTime _insDate;
        private DateTime _statusDate;
        /// <summary>
        /// Raw bytes; TimeStampStr renders them as text.
        /// </summary>
        private byte[] _timeStamp;
        /// <summary>
        /// Starts empty rather than null; a later set or a copy can still make it null.
        /// </summary>
        private string _po = string.Empty;

        protected BundleFormat _format;
        protected Batch _batch;
        /// <summary>
        /// Not copied by the copy constructor, so a clone starts with Freezing false.
        /// </summary>
        private bool _freezing;

        #region Ctor

        public Bundle()
        {
            // Defaults for a freshly created bundle; the numeric fields stay 0 and Format and
            // Batch stay null until set.
            _issue = new IssueCodeEnum(IssueCode.Good);
            _mode = new BundleModeEnum(BundleMode.Shipment);
            _type = new BundleTypeEnum(BundleType.Standard);
            _status = new BundleStatusEnum(BundleStatus.New);
        }

        public Bundle(Bundle other)
        {
            this._id = other.Id;
            this._batchCode = other.BatchCode;
            this._weight = other.Weight;
            this._width = other.Width;
            this._height = other.Height;
            this._length = other.Length;
            this._pipeWidth = other.PipeWidth;
            this._pipeHeight = other.PipeHeight;
            this._pipeDiameter = other.PipeDiameter;
            this._pipeThickness = other.PipeThickness;
            this._pipeLength = other.PipeLength;
            // New wrappers built from the underlying values, so changing an enum object on the
            // copy does not affect the source; other's four enum properties must be non-null.
            this._issue = new IssueCodeEnum(other.Issue.Value);
            this._mode = new BundleModeEnum(other.Mode.Value);
            this._transportable = other.Transportable;
            this._type = new BundleTypeEnum(other.Type.Value);
            this._num = other.Num;
            this._status = new BundleStatusEnum(other.Status.Value);
            this._workcenter = other.Workcenter;
            this._pieces = other.Pieces;
            this._insDate = other.InsDate;
            this._statusDate = other.StatusDate;
            // The array is duplicated, so the two bundles never share one timestamp buffer; a null
            // timestamp stays null.
            this._timeStamp = other.TimeStamp != null ? (byte[])other.TimeStamp.Clone() : null;
            this._po = other.Po;

            if (other.Format != null)
            {
                // Format and Batch are cloned only when present and stay null otherwise; the
                // cloned Batch still shares its own wrapped BatchField with the source's batch.
                this._format = (BundleFormat)other.Format.CreateClone();
            }

            if (other.Batch != null)
            {
                this._batch = (Batch)other.Batch.CreateClone();
            }
        }

        #endregion

        #region BaseEntity Membri di

        public override BaseEntity CreateClone()
        {
            return new Bundle(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bundle Id.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Batch code.
        /// </summary>
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        /// <summary>
        /// Format.
        /// </summary>
        public virtual BundleFormat Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// Batch.
        /// </summary>
        public virtual Batch Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        /// <summary>
        /// Weight.
        /// </summary>
        public float Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// Width.
        /// </summary>
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Height.
        /// </summary>
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Length.
        /// </summary>
        public float Length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Pipe width.
        /// </summary>
        public float PipeWidth
        {
            get { return _pipeWidth; }
            set { _pipeWidth = value; }
        }

        /// <summary>
        /// Pipe height.
        /// </summary>
        public float PipeHeight
        {
            get { return _pipeHeight; }
            set { _pipeHeight = value; }
        }

        /// <summary>
        /// Pipe diameter.
        /// </summary>
        public float PipeDiameter
        {
            get { return _pipeDiameter; }
            set { _pipeDiameter = value; }
        }

        /// <summary>
        /// Pipe thickness.
        /// </summary>
        public float PipeThickness
        {
            get { return _pipeThickness; }
            set { _pipeThickness = value; }
        }

        /// <summary>
        /// Pipe length.
        /// </summary>
        public float PipeLength
        {
            get { return _pipeLength; }
            set { _pipeLength = value; }
        }

        /// <summary>
        /// Issue.
        /// </summary>
        public IssueCodeEnum Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }

        /// <summary>
        /// Mode.
        /// </summary>
        public BundleModeEnum Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public bool Transportable
        {
            get { return _transportable; }
            set { _transportable = value; }
        }

        public BundleTypeEnum Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        public BundleStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public ushort Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        public byte[] TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        public string TimeStampStr
        {
            get 
            {
                string ret = string.Empty;
                // Both null and zero-length timestamps give an empty string.
                if(_timeStamp != null && _timeStamp.Length > 0)
                {
                    // BitConverter writes each byte as two hex digits joined by hyphens, so bytes
                    // 0x01, 0xAB give "01-AB".
                    ret = BitConverter.ToString(_timeStamp);
                }
                return ret;
            }
        }

        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        public void SetTheoreticalDim()
        {
            // Without a format nothing changes and the stored dimensions and weight are kept.
            if(this._format != null)
            {
                // Width and height depend on the format and on both pipe cross-section sizes, but
                // not on the number of pieces or Num.
                this._width = BundleFormat.GetWidth(_format, _pipeWidth, _pipeHeight);
                this._height = BundleFormat.GetHeight(_format, _pipeWidth, _pipeHeight);
                this._length = _pipeLength;
                // Length is taken directly from the pipe length, and weight is derived from the
                // pipe sizes, the format and the fixed factor 7.85e-6f passed to GetWeight.
                this._weight = BundleFormat.GetWeight(_format, _pipeWidth, _pipeHeight, _pipeLength, _pipeThickness, 7.85e-6f);
            }
        }
        #endregion

        #region Comparable Methods

        /// <summary>
        /// Compare this with match.
        /// </summary>
        /// <param name="match">BaseEntity to be compared with this.</param>
        /// <returns>true if equal, otherwise false.</returns>
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
            
        }

        #endregion

        #region Equals & GetHash

        public override bool Equals(object obj)
        {
            bool match = false;

            if (obj != null && obj is Bundle)
            {
                // Only Id is compared, so two unsaved bundles that both still have Id 0 compare
                // equal.
                match = ((Bundle)obj).Id == _id;
            }

            return match;
        }

        public override int GetHashCode()
        {
            // Uses the same key as Equals, so equal bundles always hash alike.
            return this.Id.GetHashCode();
        }
        #endregion Equals & GetHash

        #region ILazy Membri di

        /// <summary>
        /// Does nothing here; the method is virtual, so derived types can supply the loading
        /// behaviour.
        /// </summary>
        public virtual void Resync()
        {
        }

        public virtual void Freeze()
        {
        }

        /// <summary>
        /// Only stores the value; nothing in this class reads it.
        /// </summary>
        public virtual bool Freezing
        {
            get
            {
                return _freezing;
            }
            set
            {
                _freezing = value;
            }
        }

        public virtual BaseEntity ToBaseEntity()
        {
            // The bundle is already a BaseEntity, so it returns itself with no conversion.
            return this;
        }

        #endregion

    }
}
