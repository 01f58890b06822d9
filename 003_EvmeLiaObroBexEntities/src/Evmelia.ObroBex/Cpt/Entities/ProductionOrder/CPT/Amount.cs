/*
 * Holds the quantity figures of a production record: a float target, decimal produced totals in
 * weight, pieces and meters, engaged and consumed material, and the output split into good,
 * quarantine, rework, scrap, second quality, standard and super control. Most members only store
 * values. The read-only ones derive remainders, whole-number views and a Low/Good/Over status.
 * QuantityFlag reads the tolerances that SetTollerance last stored; both start at zero, which
 * selects a ratio test instead of absolute bounds.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    public class Amount : BaseEntity
    {
        /// <summary>
        /// Both units start as Kg, and nothing in this class converts figures between them, so they
        /// only label the values.
        /// </summary>
        private UnitOfMeasure _outUm = UnitOfMeasure.Kg;
        private UnitOfMeasure _inUm = UnitOfMeasure.Kg;

        /// <summary>
        /// Absolute bounds on Produced used by QuantityFlag; while both stay zero, the flag
        /// compares the produced-to-target ratio instead.
        /// </summary>
        private float _qtyTolleranceMax = 0.0F;
        private float _qtyTolleranceMin = 0.0F;

        /// <summary>
        /// The target is a float while the produced figures are decimal, so every comparison or
        /// subtraction against it goes through a cast.
        /// </summary>
        private float _toProduce = 0.0F;
        private decimal _produced = 0.0M;
        private decimal _producedPieces = 0.0M;
        private decimal _producedMeters = 0.0M;

        private decimal _engaged = 0.0M;
        private decimal _consumed = 0.0M;

        private decimal _good = 0.0M;
        private decimal _quarantine = 0.0M;
        private decimal _rework = 0.0M;
        private decimal _scrap = 0.0M;
        private decimal _secondQuality = 0.0M;
        private decimal _standard = 0.0M;
        private decimal _superControl = 0.0M;
        private System.TimeSpan _workingTime;
        private short _bundles;

        private string _opr;
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        private string _po;
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        private string _row;
        public string Row
        {
            get { return _row; }
            set { _row = value; }
        }

        private string _program;
        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }

        public System.TimeSpan WorkingTime
        {
            get { return _workingTime; }
            set { _workingTime = value; }
        }

        public short Bundles
        {
            get { return _bundles; }
            set { _bundles = value; }
        }

        public OprQtyFlag QuantityFlag
        {
            get
            {
                // Both bounds must be exactly zero to take the ratio branch; setting only one of
                // them switches to absolute mode with the other bound at zero.
                if (_qtyTolleranceMax == 0.0 && _qtyTolleranceMin == 0.0)
                {
                    // This is float division and does not throw when ToProduce is 0. A positive
                    // Produced gives infinity, which is Over. A zero Produced gives NaN, which
                    // fails both tests and returns Good. Example: 95 produced of 100 gives 0.95,
                    // which is Good.
                    float stato = (float) _produced/_toProduce;
                    // Both bounds are inclusive: 90 of 100 gives 0.9 and is Low, and 110 of 100
                    // gives 1.1 and is Over.
                    if (stato <= 0.9)
                        return OprQtyFlag.Low;
                    if (stato >= 1.1)
                        return OprQtyFlag.Over;
                    return OprQtyFlag.Good;
                }

                // Over is tested before Low, so if min exceeds max, a value above max still
                // reports Over. Example: with max 1050 and min 950, a produced 1000 is Good and
                // 1060 is Over.
                if (this._produced > (decimal) _qtyTolleranceMax)
                    return OprQtyFlag.Over;
                if (this._produced < (decimal) _qtyTolleranceMin)
                    return OprQtyFlag.Low;
                return OprQtyFlag.Good;
            }
        }

        public Evmelia.ObroBex.Entities.ApplicationEnums.UnitOfMeasure InUm
        {
            get { return _inUm; }
            set { _inUm = value; }
        }

        public Evmelia.ObroBex.Entities.ApplicationEnums.UnitOfMeasure OutUm
        {
            get { return _outUm; }
            set { _outUm = value; }
        }

        public decimal Good
        {
            get { return _good; }
            set { _good = value; }
        }

        /// <summary>
        /// Math.Round on a decimal with no mode rounds midpoints to even, so 2.5 gives 2 and 3.5
        /// gives 4; every Rounded property in this class behaves the same way.
        /// </summary>
        public decimal GoodRounded
        {
            get { return System.Math.Round(_good, 0); }
        }

        public decimal Quarantine
        {
            get { return _quarantine; }
            set { _quarantine = value; }
        }

        public decimal QuarantineRounded
        {
            get { return System.Math.Round(_quarantine, 0); }
        }

        public decimal Rework
        {
            get { return _rework; }
            set { _rework = value; }
        }

        public decimal ReworkRounded
        {
            get { return System.Math.Round(_rework, 0); }
        }

        public decimal SecondQuality
        {
            get { return _secondQuality; }
            set { _secondQuality = value; }
        }

        public decimal SecondQualityRounded
        {
            get { return System.Math.Round(_secondQuality, 0); }
        }

        public decimal Standard
        {
            get { return _standard; }
            set { _standard = value; }
        }

        public decimal StandardRounded
        {
            get { return System.Math.Round(_standard, 0); }
        }

        public decimal SuperControl
        {
            get { return _superControl; }
            set { _superControl = value; }
        }

        public decimal SuperControlRounded
        {
            get { return System.Math.Round(_superControl, 0); }
        }

        public float ToProduce
        {
            get { return this._toProduce; }
            set { this._toProduce = value; }
        }

        public decimal Produced
        {
            get { return this._produced; }
            set { this._produced = value; }
        }

        public decimal ProducedMeters
        {
            // The getter hands back a whole number: Convert.ToInt32 rounds to nearest with ties to
            // even (12.5 gives 12) and throws OverflowException outside the Int32 range. The
            // setter keeps the full decimal.
            get { return System.Convert.ToInt32(this._producedMeters); }
            set { this._producedMeters = value; }
        }

        public decimal ProducedPieces
        {
            get { return this._producedPieces; }
            set { this._producedPieces = value; }
        }

        /// <summary>
        /// Subtracts Good, not Produced, from the target, so quarantine, rework or scrap output
        /// still counts as remaining. Goes negative once Good exceeds the target. The
        /// float-to-decimal cast throws OverflowException if ToProduce is infinity or NaN. Example:
        /// target 1000 and good 940 give 60.
        /// </summary>
        public decimal RemainToProduce
        {
            get { return (decimal)this._toProduce - this._good; }
        }

        public decimal Engaged
        {
            get { return this._engaged; }
            set { this._engaged = value; }
        }

        public decimal EngagedRounded
        {
            get { return System.Math.Round(_engaged, 0); }
        }

        public decimal Consumed
        {
            get { return this._consumed; }
            set { this._consumed = value; }
        }

        public decimal ConsumedRounded
        {
            get { return System.Math.Round(_consumed, 0); }
        }

        public decimal RemainToConsume
        {
            // Not clamped, so it is negative when more was consumed than engaged.
            get { return this._engaged - this._consumed; }
        }

        public decimal Scrap
        {
            get { return this._scrap; }
            set { this._scrap = value; }
        }

        public decimal ScrapRounded
        {
            get { return System.Math.Round(_scrap, 0); }
        }

        public decimal ProducedRounded
        {
            get { return System.Math.Round(_produced, 0); }
        }

        public decimal RemainToProduceRounded
        {
            // Rounds the already derived remainder, so 60.5 becomes 60 by round-to-even.
            get { return System.Math.Round(RemainToProduce, 0); }
        }

        public decimal RemainToConsumeRounded
        {
            get { return System.Math.Round(RemainToConsume, 0); }
        }

        /// <summary>
        /// The only way to change the tolerances; passing 0 and 0 restores the ratio test in
        /// QuantityFlag.
        /// </summary>
        public void SetTollerance(float qtyTolleranceMax, float qtyTolleranceMin)
        {
            _qtyTolleranceMax = qtyTolleranceMax;
            _qtyTolleranceMin = qtyTolleranceMin;
        }
    }
}
