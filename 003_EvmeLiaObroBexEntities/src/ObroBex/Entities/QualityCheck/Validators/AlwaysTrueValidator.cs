/*
 * Validator that accepts every sample and needs no limits, with its minimum and maximum fixed to
 * the Int32 range.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable]
    public class AlwaysTrueValidator : BaseValidator
    {
        public AlwaysTrueValidator()
        {
            _isLimitsRequired = false;
        }

        public AlwaysTrueValidator(AlwaysTrueValidator copy)
            : base(copy)
        { }

        public override BaseEntity CreateClone()
        {
            return new AlwaysTrueValidator(this);
        }

        public override double MinimumValue
        {
            get
            {
                // Ignores the stored _minimumValue and returns -2147483648 as a double, whatever
                // the copy source held.
                return Int32.MinValue;
            }
        }

        public override double MaximumValue
        {
            get
            {
                return Int32.MaxValue;
            }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            return true;
        }

        public override bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            // Five entries, the same size as the array BaseValidator fills, all true.
            arrResult = new bool[] { true, true, true, true, true };
            return true;
        }
    }
}
