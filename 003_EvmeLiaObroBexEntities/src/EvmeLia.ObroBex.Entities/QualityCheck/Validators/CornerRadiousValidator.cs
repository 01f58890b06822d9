using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class CornerRadiousValidator : BaseValidator
    {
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
                Double length = _up - _down;
                return _down - length;
            }
        }

        public override double MaximumValue
        {
            get
            {
                Double length = _up - _down;
                return _up + length;
            }
        }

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
                if (ValueIsInTollerance(sample2.Value1, NominalValue) && ValueIsInTollerance(sample2.Value2, NominalValue) &&
                    ValueIsInTollerance(sample2.Value3, NominalValue) && ValueIsInTollerance(sample2.Value4, NominalValue) &&
                    ValueIsInTollerance(sample2.Value5, NominalValue))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        private Boolean ValueIsInTollerance(Double value, Double nominalValue)
        {
            if (value == 0) return true;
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
