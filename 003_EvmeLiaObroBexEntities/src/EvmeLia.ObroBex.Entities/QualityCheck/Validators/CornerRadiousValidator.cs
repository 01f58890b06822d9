/*
 * Validates radius readings against a window given as percentages of the nominal value held by the
 * base class. The window ends are recomputed from TolleranceDown and TolleranceUp on each check
 * and are not stored by an Init step. A tolerance of zero means that end sits at the nominal
 * itself. MinimumValue and MaximumValue extend the window outward by its own width on both sides,
 * while the sample checks use the unextended window.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class CornerRadiousValidator : BaseValidator
    {
        /// <summary>
        /// Scratch copies of the window ends, overwritten by SetLimits every time MinimumValue or
        /// MaximumValue is read.
        /// </summary>
        private Double _down;
        private Double _up;

        public CornerRadiousValidator()
        {

        }

        public CornerRadiousValidator(CornerRadiousValidator copy) : base(copy) { }

        public override BaseEntity CreateClone()
        {
            return new CornerRadiousValidator(this);
        }

        public override double MinimumValue
        {
            get
            {
                SetLimits();
                Double length = _up - _down;
                // Example: nominal 2 with tolerances 80 and 120 gives a window of 1.6..2.4 and a
                // width of 0.8, so the minimum is 0.8 and the maximum 3.2.
                return _down - length;
            }
        }

        public override double MaximumValue
        {
            get
            {
                SetLimits();
                Double length = _up - _down;
                return _up + length;
            }
        }

        /// <summary>
        /// Always reports that limits are required, whatever the base flag holds.
        /// </summary>
        public override bool IsLimitsRequired
        {
            get
            {
                return true;
            }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            Boolean isValid = false;
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                // Every reading must fall inside the percentage window; zero readings pass. A
                // non-numeric sample is invalid.
                if (ValueIsInTollerance(sample2.Value1, NominalValue) && ValueIsInTollerance(sample2.Value2, NominalValue) &&
                    ValueIsInTollerance(sample2.Value3, NominalValue) && ValueIsInTollerance(sample2.Value4, NominalValue) &&
                    ValueIsInTollerance(sample2.Value5, NominalValue))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        public override bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            // The per-reading flags use the same check and stay false for a non-numeric sample.
            arrResult = new Boolean[5];
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                arrResult[0] = ValueIsInTollerance(sample2.Value1, NominalValue);
                arrResult[1] = ValueIsInTollerance(sample2.Value2, NominalValue);
                arrResult[2] = ValueIsInTollerance(sample2.Value3, NominalValue);
                arrResult[3] = ValueIsInTollerance(sample2.Value4, NominalValue);
                arrResult[4] = ValueIsInTollerance(sample2.Value5, NominalValue);
            }
            return IsSampleValid(sample);
        }

        public override bool ValueIsInTollerance(double value)
        {
            // The single-value check delegates to the private overload with the current nominal.
            return ValueIsInTollerance(value, NominalValue);
        }

        private void SetLimits()
        {
            // A zero tolerance falls back to the nominal itself rather than zero percent of it.
            _down = this.TolleranceDown != 0 ? this.TolleranceDown * NominalValue / 100 : NominalValue;
            _up = this.TolleranceUp != 0 ? this.TolleranceUp * NominalValue / 100 : NominalValue;
        }

        private Boolean ValueIsInTollerance(Double value, Double nominalValue)
        {
            // Zero is accepted before any tolerance test.
            if (value == 0) return true;
            // Same fallback as SetLimits: when one tolerance is zero, the nominal replaces that
            // end. Example: nominal 2 with TolleranceDown 0 and TolleranceUp 110 accepts 2.0 to
            // 2.2.
            if (this.TolleranceDown != 0 && this.TolleranceUp != 0)
                return value >= this.TolleranceDown * nominalValue / 100 && value <= this.TolleranceUp * nominalValue / 100;
            else
                if (this.TolleranceDown == 0)
                    return value >= nominalValue && value <= this.TolleranceUp * nominalValue / 100;
                else
                    return value >= this.TolleranceDown * nominalValue / 100 && value <= nominalValue;
        }


    }
}
