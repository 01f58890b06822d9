/*
 * Sets limits as fixed percentages of the order's middle feature value. Init lets the base store
 * the initializer, and InitTols then turns the largeness MinDefValue and MaxDefValue into limits
 * around that value without consulting a tolerance table. The acceptance band used by the sample
 * checks stretches each limit's offset from the nominal by four, and zero readings always pass.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    public class FixPercentValidator : BaseValidator
    {
        public FixPercentValidator()
        {
            // Sets the inherited limits-required flag for this validator type.
            _isLimitsRequired = true;
        }

        public FixPercentValidator(FixPercentValidator copy)
            : base(copy)
        {
        }

        public override BaseEntity CreateClone()
        {
            return new FixPercentValidator(this);
        }

        public override double MinimumValue
        {
            // Each offset is scaled on its own, so an asymmetric window stays asymmetric. Example:
            // nominal 100 with limits 98 and 103 gives a band of 92..112.
            get { return _nominalValue + (_limitDown - _nominalValue) * 4; }
        }

        public override double MaximumValue
        {
            get { return _nominalValue + (_limitUp - _nominalValue) * 4; }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            bool isValid = false;
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                // All five readings must be inside the band or zero; a non-numeric sample fails.
                if (ValueIsValid(sample2.Value1) && ValueIsValid(sample2.Value2) && ValueIsValid(sample2.Value3) && ValueIsValid(sample2.Value4) && ValueIsValid(sample2.Value5))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        public override bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            arrResult = new bool[5];
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                arrResult[0] = ValueIsValid(sample2.Value1);
                arrResult[1] = ValueIsValid(sample2.Value2);
                arrResult[2] = ValueIsValid(sample2.Value3);
                arrResult[3] = ValueIsValid(sample2.Value4);
                arrResult[4] = ValueIsValid(sample2.Value5);
            }
            return IsSampleValid(sample);
        }

        public override bool ValueIsInTollerance(double value)
        {
            // Raw limits only, without the fourfold stretch.
            return value >= _limitDown && value <= _limitUp;
        }

        #region Init and TolTable lookup param population
        public override void Init(IValidatorInitializer initializer)
        {
            // InitTols reads _initializer, so base Init must run first.
            base.Init(initializer);
            InitTols(initializer);
        }
        //use to initialize standard validator
        protected virtual void InitTols(IValidatorInitializer initializer)
        {
            // The percentages are added as signed values, so a negative MinDefValue puts the lower
            // limit below the nominal. Example: value 50 with MinDefValue -2 and MaxDefValue 3
            // gives limits 49 and 51.5.
            Double tol1 = _initializer.Largeness.MinDefValue;
            Double tabValue = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MiddleFeature);
            Double tol2 = _initializer.Largeness.MaxDefValue;

            _limitDown = tabValue + (tabValue * tol1 / 100);
            _nominalValue = tabValue;
            _limitUp = tabValue + (tabValue * tol2 / 100);
        }
        #endregion

        #region Private Methods

        private Boolean ValueIsValid(Double value)
        {
            Boolean isValid = false;
            if (value == 0)
            {
                isValid = true;
            }
            else
            {
                if (MinimumValue <= value && value <= MaximumValue)
                {
                    isValid = true;
                }
            }
            return isValid;
        }
        #endregion
    }
}
