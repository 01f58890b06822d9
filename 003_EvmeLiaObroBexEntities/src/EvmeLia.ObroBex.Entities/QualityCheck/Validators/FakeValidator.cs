/*
 * Accepts every sample and every value, reports that no limits are required and returns zero for
 * both band ends, so it never rejects anything.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class FakeValidator : BaseValidator
    {
        public FakeValidator()
        {
        }

        public FakeValidator(FakeValidator copy) : base(copy) { }

        public override BaseEntity CreateClone()
        {
            return new FakeValidator(this);
        }

        public override double MinimumValue
        {
            get { return 0; }
        }

        public override double MaximumValue
        {
            get { return 0; }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            // No type check is made, so non-numeric samples pass too.
            return true;
        }

        public override bool IsLimitsRequired
        {
            get
            {
                return false;
            }
        }

        public override bool ValueIsInTollerance(double value)
        {
            return true;
        }
    }
}
