/*
 * Models a bench of tubes for a workcenter, production order and operation, made up of
 * BenchTubeDetail rows. Pieces, TotalWeight and TotalMeters are recomputed from Details on every
 * read. OriginBatch reports the origin batch of the heaviest detail. The constructor creates an
 * empty Details collection, so these sums start at zero.
 */
using System;
using log4net;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;


namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public class BenchTube : BaseEntity
    {
        #region Fields

        /// <summary>
        /// Defaults to Guid.Empty until an identifier is assigned.
        /// </summary>
        private Guid _id = Guid.Empty;
        private string _workcenter;
        private string _po;
        private string _opr;
        private long _sequence;
        private string _heat;
        private BenchTubeStatus _status;
        private DateTime _statusDate;
        private bool _residual;
 
        protected EntityCollection<BenchTubeDetail> _details;
        protected short _pieces;
        protected float _totalWeight;
        private float _totalMeters;
        #endregion

        #region Properties
        public string OriginBatch
        {
            get
            {
                // Returns an empty string when there are no details; otherwise it returns the
                // OriginBatch of the detail chosen by GetMajorOrigBat.
                if (Details != null && Details.Count > 0)
                    return Details[GetMajorOrigBat()].OriginBatch;
                else
                    return String.Empty;
            }
        }
        public Guid Id
        { 
            get { return _id; } 
            set { _id = value; } 
        }
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public long Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }
        public BenchTubeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }
        public bool Residual
        {
            get { return _residual; }
            set { _residual = value; }
        }
        public virtual EntityCollection<BenchTubeDetail> Details
        {
            get { return _details; }
            set { _details = value; }
        }
        public virtual short Pieces
        {
            get
            {
                // The field is reset and rebuilt from Details on each read, so a value given to
                // the setter is overwritten the next time the getter runs. Convert.ToInt16 throws
                // OverflowException if the running total passes 32767.
                _pieces = 0;
                foreach (BenchTubeDetail detail in this.Details)
                {
                    _pieces = Convert.ToInt16(_pieces + detail.Pieces);
                }
                return _pieces;
            }
            set { _pieces = value; }
        }
        public virtual float TotalWeight
        {
            get
            {
                // Same rebuild-on-read pattern as Pieces: the sum of detail weights, with any set
                // value replaced on the next read.
                _totalWeight = 0;
                foreach (BenchTubeDetail detail in this.Details)
                {
                    _totalWeight += detail.Weight;
                }
                return _totalWeight;
            }
            set
            {
                _totalWeight = value;
            }
        }
        public float TotalMeters
        {
            get
            {
                // Sums detail Meters on each read, the same way TotalWeight sums weights.
                _totalMeters = 0;
                foreach (BenchTubeDetail detail in this.Details)
                {
                    _totalMeters += detail.Meters;
                }
                return _totalMeters;
            }
            set { _totalMeters = value; }
        }
        #endregion

        public BenchTube()
        {
            _details = new EntityCollection<BenchTubeDetail>(); 
        }

        /// <summary>
        /// Returns the index of the heaviest detail. The strict comparison keeps the first of equal
        /// weights, so weights 5, 8, 8 give index 1. If no weight is above 0, the result stays 0.
        /// </summary>
        private int GetMajorOrigBat()
        {
            int result = 0;
            float peso = 0;
            if (_details != null)
            {
                for (int i = 0; i < _details.Count; i++)
                {
                    BenchTubeDetail bt = _details[i];
                    if (peso < bt.Weight)
                    {
                        peso = bt.Weight;
                        result = i;
                    }
                }
            }
            return result;
        }
    }
}
