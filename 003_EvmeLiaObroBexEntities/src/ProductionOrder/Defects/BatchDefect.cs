/*
 * Holds one defect recorded on a batch. Each defect has codes and descriptions for defect,
 * surface, frequency, gravity, side and position, an optional rectangle given by from/to X and Y,
 * and the batch length in meters. The reversed position properties mirror X along the batch
 * length, so a position measured from one end can be read from the other. Equality and hashing use
 * DefectCode alone.
 */
using System;

using log4net;

using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.ProductionOrder.Field;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Defects
{
    [Serializable] 
    public class BatchDefect : BaseEntity
    {
        #region Protected fields
        /// <summary>
        /// Backing field of ConfirmBatchEntity; it is protected, so derived types can reach it
        /// directly.
        /// </summary>
        protected ConfirmBatch _confirmBatchEntity;
        #endregion

        #region Properties

        public string BatchCode { get; set; }
        public UInt16 Sequence { get; set; }
        public string DefectCode { get; set; }
        public string DefectDescripion { get; set; }
        public string DefectDescripionNew { get; set; }
        public string SurfaceCode { get; set; }
        public string SurfaceDescripion { get; set; }
        public string FrequencyCode { get; set; }
        public string FrequencyDescripion { get; set; }
        public string FrequencyCodeNew { get; set; }
        public string GravityCode { get; set; }
        public string GravityDescripion { get; set; }
        public string SideCode { get; set; }
        public string SideDescripion { get; set; }
        public string PositionCode { get; set; }
        public string PositionDescripion { get; set; }
        public string Feature { get; set; }
        public string Source { get; set; }
        public bool PositionAll { get; set; }
        public Nullable<decimal> PositionFromX { get; set; }
        public Nullable<decimal> PositionFromY { get; set; }
        public Nullable<decimal> PositionToX { get; set; }
        public Nullable<decimal> PositionToY { get; set; }
        public string Note { get; set; }
        public decimal BatchMeters { get; set; }
        public DateTime InsDate { get; set; }

        public bool Main { get; set; }
        /// <summary>
        /// Joins BatchCode and the unpadded Sequence with no separator. For example, BatchCode
        /// "B100" and Sequence 3 give "B1003".
        /// </summary>
        public string BatchCodeSequence
        {
            get
            {
                return BatchCode + Sequence.ToString();
            }
        }
        
        public virtual ConfirmBatch ConfirmBatchEntity
        {
            get { return _confirmBatchEntity; }
            set { _confirmBatchEntity = value; }
        }

        public Nullable<decimal> PositionToXRev
        {

            get 
            {
                // A null PositionFromX makes this lifted comparison false, so it falls to the else
                // branch. Example: BatchMeters 120.4 and PositionFromX 20.6 give 99.8, which
                // rounds to 100. Math.Round on decimal rounds midpoints to even.
                if (PositionFromX > 0)
                    return new Nullable<decimal>(Math.Round(BatchMeters - PositionFromX.Value, 0));
                else
                {
                    // With no start position, a defect flagged over the whole batch ends at the
                    // full rounded length; otherwise the result is 0.
                    if (PositionAll)
                        return new Nullable<decimal>(Math.Round(BatchMeters, 0));
                    else
                        return new Nullable<decimal>(0);
                }
            }
        }
        public Nullable<decimal> PositionFromXRev
        {
            get
            {
                // Reading this property clamps the stored PositionToX to BatchMeters, so a getter
                // call changes the object. For example, BatchMeters 100 and PositionToX 130 sets
                // PositionToX to 100 and returns 0.
                if (PositionToX > BatchMeters)
                    PositionToX = BatchMeters;
                if (PositionToX > 0)
                    return new Nullable<decimal>(Math.Round(BatchMeters - PositionToX.Value, 0));
                else
                    return new Nullable<decimal>(0);
            }
        }

        public decimal BatchMetersRounded
        {
            get
            {
                return Math.Round(BatchMeters, 0);
            }
        }

        #endregion

        #region Overrided methods
        /// <summary>
        /// Two defects are equal when their DefectCode matches, whatever their batch, sequence or
        /// position. A HashSet or Distinct therefore keeps one entry per code.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj  != null)
            {
                if (((BatchDefect)obj).DefectCode == this.DefectCode)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Hashes DefectCode alone, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return DefectCode.GetHashCode();
        }
        #endregion
    }
}
