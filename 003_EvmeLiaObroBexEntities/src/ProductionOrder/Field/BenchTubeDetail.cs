/*
 * One contribution to a BenchTube: origin batch, insertion date, piece count, weight and meters,
 * plus the shift and operator both as names and as Guid identifiers. BenchTube sums Pieces, Weight
 * and Meters over its details. The detail with the greatest Weight supplies the bench's
 * OriginBatch.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public class BenchTubeDetail : BaseEntity
    {
        #region Private fields
        /// <summary>
        /// Defaults to Guid.Empty until set; it has the same type as BenchTube.Id.
        /// </summary>
        private Guid _idBenchTube = Guid.Empty;
        private string _originBatch;
        private DateTime _insDate;
        /// <summary>
        /// BenchTube adds these counts with Convert.ToInt16, so the combined count over a bench
        /// must stay within 32767.
        /// </summary>
        private short _pieces;
        private float _weight;
        private string _shift;
        private Guid _shiftId;
        private string _operator;
        private Guid _operatorId;
        private float _meters;

        #endregion

        #region Properties
        public float Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
        public string OriginBatch
        {
            get { return _originBatch; }
            set { _originBatch = value; }
        }
        public Guid IdBenchTube
        { 
            get { return _idBenchTube; } 
            set { _idBenchTube = value; } 
        }
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        public short Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
	    public float Weight
        {
		    get { return _weight;}
		    set { _weight = value;}
	    }
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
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
        #endregion

        public BenchTubeDetail() { }

    }
}
