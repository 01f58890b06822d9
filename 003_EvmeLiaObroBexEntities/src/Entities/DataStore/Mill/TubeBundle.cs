/*
 * Represents a tube bundle as mutable state whose identity is only its IdBundle Guid. Equals,
 * GetHashCode and Compare all reduce to that Guid, whatever the other fields hold. The copy
 * constructor duplicates every field and backs CreateClone, and TrkIssueTubeBundle chains to it
 * before copying its own data. Up to five origin batches with their piece counts are kept in
 * parallel slots. BatchesPieces and MajorOriginBatch rank those slots afresh each time they are
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    using Evmelia.ObroBex.Entities.ApplicationEnums;
    using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;

    /// <summary>
    /// Rapresents a single tube bundle class
    /// </summary>
    public class TubeBundle : BaseEntity 
    {

        #region Constructor
        public TubeBundle()
        {
        }

        /// <summary>
        /// Copies every backing field plus CosTubeId, so the clone has the same IdBundle and
        /// compares equal to its source.
        /// </summary>
        public TubeBundle(TubeBundle copy) : this()
        {
            this._idBundle = copy.IdBundle;
            this._workcenter = copy.Workcenter;
            this._bundleNum = copy.BundleNum;
            this._pieces = copy.Pieces;
            this._weight = copy.Weight; 
            this._heat = copy.Heat;
            this._length = copy.Length;
            this._insDate = copy.InsDate;
            this._statusDate = copy.StatusDate;
            this._status = copy.Status;
            this._originBatch1 = copy.OriginBatch1;
            this._originBatchPieces1 = copy.OriginBatchPieces1;
            this._originBatch2 = copy.OriginBatch2;
            this._originBatchPieces2 = copy.OriginBatchPieces2;
            this._originBatch3 = copy.OriginBatch3;
            this._originBatchPieces3 = copy.OriginBatchPieces3;
            this._originBatch4 = copy.OriginBatch4;
            this._originBatchPieces4 = copy.OriginBatchPieces4;
            this._originBatch5 = copy.OriginBatch5;
            this._originBatchPieces5 = copy.OriginBatchPieces5;
            this._batch = copy.Batch;
            this._selected = copy.Selected;
            _bundleHeight = copy._bundleHeight;
            _tare = copy._tare;
            _po = copy._po;
            _opr = copy._opr;
            _thickness = copy._thickness;
            _width = copy._width;
            CosTubeId = copy.CosTubeId;
        }

        
        /// <summary>
        /// An auto-property kept apart from the Bundle fields, but the copy constructor still
        /// copies it.
        /// </summary>
        public string CosTubeId {get; set;}
        #endregion Constructor

        #region Public Properties
        public override BaseEntity CreateClone()
        {
            return new TubeBundle(this);
        }

        /// <summary>
        /// The only value used by Equals and GetHashCode. Changing it while the bundle sits in a
        /// hashed collection makes it unfindable there.
        /// </summary>
        public Guid IdBundle
        {
            get { return this._idBundle; }
            set { this._idBundle = value; }
        }

        public string Workcenter
        {
            get { return this._workcenter; }
            set { this._workcenter = value; }
        }


        /// <summary>
        /// An int here, while TrkIssueTubeBundle.AreaToBundleNum yields a ushort from two digits,
        /// so at most 99.
        /// </summary>
        public int BundleNum
        {
            get { return _bundleNum; }
            set { _bundleNum = value; }
        }

        /// <summary>
        /// Held as a ushort, so piece counts range from 0 to 65535, the same type as each origin
        /// slot's piece count.
        /// </summary>
        public ushort Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
        
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        /// <summary>
        /// Length in millimetres as an int. TrkIssueTubeBundle hides it with its own nullable float
        /// Length.
        /// </summary>
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        /// <summary>
        /// Setting Status does not touch StatusDate, so the two must be assigned separately.
        /// </summary>
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }

        public BundleStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The five name and piece slots are read together only by BatchesPieces, where a piece
        /// count in a slot with an empty name is ignored.
        /// </summary>
        public string OriginBatch1
        {
            get { return _originBatch1; }
            set { _originBatch1 = value; }
        }

        public ushort OriginBatchPieces1
        {
            get { return _originBatchPieces1; }
            set { _originBatchPieces1 = value; }
        }

        public string OriginBatch2
        {
            get { return _originBatch2; }
            set { _originBatch2 = value; }
        }

        public ushort OriginBatchPieces2
        {
            get { return _originBatchPieces2; }
            set { _originBatchPieces2 = value; }
        }

        public string OriginBatch3
        {
            get { return _originBatch3; }
            set { _originBatch3 = value; }
        }

        public ushort OriginBatchPieces3
        {
            get { return _originBatchPieces3; }
            set { _originBatchPieces3 = value; }
        }

        public string OriginBatch4
        {
            get { return _originBatch4; }
            set { _originBatch4 = value; }
        }

        public ushort OriginBatchPieces4
        {
            get { return _originBatchPieces4; }
            set { _originBatchPieces4 = value; }
        }

        public string OriginBatch5
        {
            get { return _originBatch5; }
            set { _originBatch5 = value; }
        }

        public ushort OriginBatchPieces5
        {
            get { return _originBatchPieces5; }
            set { _originBatchPieces5 = value; }
        }

        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public decimal BundleHeight
        {
            get { return _bundleHeight; }
            set { _bundleHeight = value; }
        }

        public decimal Tare
        {
            get { return _tare; }
            set { _tare = value; }
        }
       
        public string PO
        {
            get { return _po; }
            set { _po = value; }

        }

        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }

        }

        public decimal Thickness
        {
            get { return _thickness; }
            set { _thickness= value; }

        }

        public decimal Width
        {
            get { return _width; }
            set { _width = value; }

        }

        /// <summary>
        /// Rebuilt from scratch on every read. Null or empty names are skipped, and a repeated name
        /// keeps the first slot's pieces, so later duplicates are ignored rather than summed. The
        /// result is sorted by pieces, descending, and ties keep slot order because
        /// OrderByDescending is stable. Example: slots A/10, B/25, A/40 give B/25 then A/10.
        /// </summary>
        public IOrderedEnumerable<KeyValuePair<string, ushort>> BatchesPieces
        {
            get
            {
                Dictionary<string, ushort> d = new Dictionary<string, ushort>();
                try
                {
                    // Checks the name first, then ContainsKey, which avoids the ArgumentException
                    // that Dictionary.Add throws on a duplicate key.
                    if (!string.IsNullOrEmpty(this.OriginBatch1))
                        if (!d.ContainsKey(this.OriginBatch1))
                            d.Add(this.OriginBatch1, this.OriginBatchPieces1);
                    if (!string.IsNullOrEmpty(this.OriginBatch2))
                        if (!d.ContainsKey(this.OriginBatch2))
                            d.Add(this.OriginBatch2, this.OriginBatchPieces2);
                    if (!string.IsNullOrEmpty(this.OriginBatch3))
                        if (!d.ContainsKey(this.OriginBatch3))
                            d.Add(this.OriginBatch3, this.OriginBatchPieces3);
                    if (!string.IsNullOrEmpty(this.OriginBatch4))
                        if (!d.ContainsKey(this.OriginBatch4))
                            d.Add(this.OriginBatch4, this.OriginBatchPieces4);
                    if (!string.IsNullOrEmpty(this.OriginBatch5))
                        if (!d.ContainsKey(this.OriginBatch5))
                            d.Add(this.OriginBatch5, this.OriginBatchPieces5);
                }
                catch
                {}
                // The ordering is deferred and sorts again on each enumeration, but d is local to
                // this call, so later changes to the slots do not reach a sequence already
                // returned.
                var list = d.OrderByDescending(e => e.Value);
                return list;
            }
        }

        public string MajorOriginBatch
        {
            // Reads BatchesPieces twice, building the dictionary each time. Returns the name with
            // the most pieces, or an empty string when all five slots are empty. In the example
            // above it returns B.
            get { return this.BatchesPieces.Any() ? this.BatchesPieces.First().Key : string.Empty; }
        }

        #endregion Public Properties

        #region Comparison
        public override bool Equals(object obj)
        {
            bool ret = false;
            // Any TubeBundle, including a TrkIssueTubeBundle, equals this one when the Guids
            // match. Two bundles whose IdBundle was never set both hold Guid.Empty and so compare
            // equal.
            if (obj != null && obj is TubeBundle)
            {
                TubeBundle other = (TubeBundle)obj;
                ret = other.IdBundle == this.IdBundle;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals: equal Guids give equal hash codes.
            return this.IdBundle.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so a null match or one that is not a TubeBundle gives false.
            return this.Equals(match);
        }
        #endregion Comparison
      
        #region Private attributes
        #region Bundle
        private Guid _idBundle; 
        private string _workcenter;
        private int _bundleNum;                 // Tube bundle uniquely identifies the bundle
        private ushort _pieces;                 // Bundle number of pieces
        private decimal _weight;                 // Bundle weight kgs
        // single heat
        private string _heat;
        // Length
        private int _length;    // Length in mm

        private DateTime _insDate;                  // Sample taken creation date
        private DateTime _statusDate;               // The date the bundle changes its Status

        /// <summary>
        /// Bundle status (produced, allocated, shipped)
        /// </summary>
        private BundleStatus _status;
        
        // Origin Batch list for this bundles, with their relative
        // number of pieces from that batch used to create the bundle
        private string _originBatch1;
        private ushort _originBatchPieces1;
        private string _originBatch2;
        private ushort _originBatchPieces2;
        private string _originBatch3;
        private ushort _originBatchPieces3;
        private string _originBatch4;
        private ushort _originBatchPieces4;
        private string _originBatch5;
        private ushort _originBatchPieces5;

        private string _batch;                  // The batch being produced
        private bool _selected;

        private decimal _bundleHeight;           // Height of bundle e.g. 65 mm
        private decimal _tare;                   // Weight of bungle container e.g. 243 kgs
        private string _po;
        private string _opr;
        private decimal _thickness;
        private decimal _width;

        #endregion Bundle

        #endregion private atributes
    }
}
