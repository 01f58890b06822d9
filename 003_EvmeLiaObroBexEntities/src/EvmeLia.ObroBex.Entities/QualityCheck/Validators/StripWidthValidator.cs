/*
 * Validates strip width using only the order's middle feature value. Init lets the base store the
 * initializer, and InitTols then sets the nominal and lower limit to that value and the upper
 * limit one unit above it. The sample checks use a wider fixed band from 90% of the nominal to the
 * nominal plus 2. All five readings must fall inside that band, and zero readings pass.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class StripWidthValidator : BaseValidator
    {
        public StripWidthValidator()
        {
            // Clears the inherited slave-largeness flag for this validator type.
            _isSlaveValidatorLargenessRequest = false;
        }

        public StripWidthValidator(StripWidthValidator copy) : base(copy) { }

        public override BaseEntity CreateClone()
        {
            return new StripWidthValidator(this);
        }

        public override double MinimumValue
        {
            // Example: nominal 50 gives a band of 45..52; the lower end scales with the nominal,
            // while the upper end is a fixed offset.
            get { return _nominalValue * 0.9; }
        }

        public override double MaximumValue
        {
            get { return _nominalValue + 2; }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            Boolean isValid = false;
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                // Every reading must be zero or within the band; a non-numeric sample is invalid.
                if (ValueIsValid(sample2.Value1) && ValueIsValid(sample2.Value2) && ValueIsValid(sample2.Value3) && ValueIsValid(sample2.Value4) && ValueIsValid(sample2.Value5))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        public override bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            // Flags stay false for a non-numeric sample; the return value comes from the
            // one-argument overload.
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

        public override bool IsLimitsRequired
        {
            get
            {
                return true;
            }
        }

        public override void Init(IValidatorInitializer initializer)
        {
            // Base Init must run first, because InitTols reads _initializer.
            base.Init(initializer);
            InitTols(initializer);
        }

        public override bool ValueIsInTollerance(Double value)
        {
            // Raw limits: for nominal 50 this accepts only 50..51.
            return value >= _limitDown && value <= _limitUp;
        }

        #region Validators Init and query for tolerance
        //use to initialize stip width validators
        protected virtual void InitTols(IValidatorInitializer initializer)
        {
            Double tabCenter;
            // No tolerance table or largeness defaults are used here.
            tabCenter = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MiddleFeature);
            _limitDown = tabCenter; 
            _nominalValue = tabCenter;
            _limitUp = tabCenter + 1; 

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
