/*
 * Shared base for quality-check validators. It keeps a nominal value and lower and upper limits,
 * all starting at GlobalConstants.NO_ANGLE_LIMIT as the unset marker, derives tolerances as
 * offsets from the nominal, and rounds the values it returns to three decimals. Subclasses resolve
 * limits through the SetCombinateValue helpers, which pick the first set value among several
 * sources and record every source into Info, and through ExtractPoFeat, which reads a numeric
 * feature from an order. The base IsSampleValid rejects every sample, and equality uses the
 * runtime type's full name.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.ValidatorsInfo;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable]
    public abstract class BaseValidator : BaseEntity, IValidator
    {
        /// <summary>
        /// Set by Init and not copied by the copy constructor, so a copy needs Init before any
        /// subclass code reads it.
        /// </summary>
        protected IValidatorInitializer _initializer;
        protected double _nominalValue = GlobalConstants.NO_ANGLE_LIMIT;
        protected double _limitDown = GlobalConstants.NO_ANGLE_LIMIT;
        protected double _limitUp = GlobalConstants.NO_ANGLE_LIMIT;
        protected double _minimumValue;
        protected double _maximumValue;
        protected bool _isSlaveValidatorLargenessRequest;
        protected bool _isLimitsRequired;
        /// <summary>
        /// Created per instance and not copied, so a copy starts with a fresh ValidatorInfo.
        /// </summary>
        private ValidatorInfo _info = new ValidatorInfo();

        public virtual string Name
        {
            get { return this.GetType().FullName; }
        }

        public virtual string Description
        {
            get { return this.GetType().Name; }
        }

        public virtual double TolleranceDown
        {
            get
            {
                // Returns the unset marker when either the nominal or the lower limit is unset;
                // otherwise returns the signed offset, so nominal 10 and limit 9.5 give -0.5.
                if (_nominalValue == GlobalConstants.NO_ANGLE_LIMIT || _limitDown == GlobalConstants.NO_ANGLE_LIMIT)
                {
                    return GlobalConstants.NO_ANGLE_LIMIT;
                }
                else
                    return Math.Round(_limitDown - NominalValue, 3);
            }
            set
            {
                // Relative to the current nominal, so NominalValue must be set first: nominal 10
                // with tolerance -0.5 stores 9.5, while setting the tolerance before the nominal
                // adds the offset to the unset marker.
                _limitDown = _nominalValue + value;
            }
        }

        public virtual double TolleranceUp
        {
            get
            {
                if (_nominalValue == GlobalConstants.NO_ANGLE_LIMIT || _limitUp == GlobalConstants.NO_ANGLE_LIMIT)
                {
                    return GlobalConstants.NO_ANGLE_LIMIT;
                }
                else
                    return Math.Round(_limitUp - _nominalValue, 3);
            }
            set
            {
                // Same rule as TolleranceDown: nominal 10 with tolerance 0.4 stores 10.4, so the
                // nominal must be set first.
                _limitUp = value + _nominalValue;
            }
        }

        public virtual double LimitDown
        {
            get
            {
                // Rounds only on read; the setter keeps the full value, and ValueIsInTollerance
                // compares against that full value.
                return Math.Round(_limitDown, 3);
            }
            set
            {
                _limitDown = value;
            }
        }

        public virtual double LimitUp
        {
            get
            {
                return Math.Round(_limitUp, 3);
            }
            set
            {
                _limitUp = value;
            }    
        }

        public virtual string ShowLimitDown
        {
           get
           {
               // An unset limit shows as an empty string. Otherwise ###0.## gives at most two
               // decimals and a leading zero, so 9.456 shows as 9.46 and 0.5 as 0.5, using the
               // current culture's decimal separator.
               if (_limitDown == GlobalConstants.NO_ANGLE_LIMIT)
               {
                   return "";
               }                   
               else
                    return _limitDown.ToString("###0.##"); 
           }
        }

        public virtual string ShowLimitUp
        {
           get
           {
               if (_limitUp == GlobalConstants.NO_ANGLE_LIMIT)
               {
                   return "";
               }                   
               else
                   return _limitUp.ToString("###0.##"); 
           }
        }

        public virtual double NominalValue
        {
            get
            {
                return Math.Round(_nominalValue, 3);
            }
            set
            {
                _nominalValue = value;
            }
        }

        public virtual double MinimumValue
        {
            get
            {
                return Math.Round(_minimumValue, 3);
            }
            // Only subclasses may change it; the parameterless constructor starts both minimum and
            // maximum at 0.
            protected set
            {
                _minimumValue = value;
            }
        }

        public virtual double MaximumValue
        {
            get
            {
                return Math.Round(_maximumValue, 3);
            }
            protected set
            {
                _maximumValue = value;
            }
        }

        public virtual bool IsSlaveValidatorLargenessRequest
        {
            get
            {
                return _isSlaveValidatorLargenessRequest;
            }
        }

        public virtual bool IsLimitsRequired
        {
            get
            {
                return _isLimitsRequired;
            }
        }

        /// <summary>
        /// Tutte le informazioni restituite dai validatori(eccetto quelle sul campione) e da come funziona un determinato validatore.
        /// </summary>
        public virtual ValidatorInfo Info
        {
            get
            {
                return _info;
            }
        }
        

        public BaseValidator()
        {
            _minimumValue = 0;
            _maximumValue = 0;
            _isSlaveValidatorLargenessRequest = false;
            _isLimitsRequired = false;
        }

        public BaseValidator(BaseValidator copy)
            : this()
        {
            // Reads through the rounding getters, so the copy holds values rounded to three
            // decimals; a limit of 9.87654 becomes 9.877.
            _nominalValue = copy.NominalValue;
            _limitDown = copy.LimitDown;
            _limitUp = copy.LimitUp;
            _minimumValue = copy.MinimumValue;
            _maximumValue = copy.MaximumValue;
            _isSlaveValidatorLargenessRequest = copy.IsSlaveValidatorLargenessRequest;
            _isLimitsRequired = copy.IsLimitsRequired;
        }


        public virtual void Init(IValidatorInitializer initializer)
        {
            this._initializer = initializer;
        }

        

        public override bool Equals(object obj)
        {
            bool retEquals = false;

            if (obj != null && obj is BaseValidator)
            {
                // Compares type full names only, so two instances of the same validator class are
                // equal even with different limits; GetHashCode follows the same rule.
                retEquals = ((BaseValidator)obj).Name == this.Name;
            }

            return retEquals;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        public override string ToString()
        {
            return Description;
        }


        public bool IsEmpty()
        {
            return this is NullValidator;
        }

        public virtual bool IsSampleValid(SampleBase sample)
        {
            return false;
        }

        public virtual bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            // Fills a five-element array with false and rejects the sample.
            arrResult = new Boolean[5];
            return false;
        }

        public virtual bool ValueIsInTollerance(double value)
        {
            // Inclusive at both ends and uses the unrounded limits; limits 9.5 and 10.5 accept 9.5
            // and 10.5 but reject 10.51.
            return _limitDown <= value && value <= _limitUp;
        }


        protected internal double SetCombinateValueMid(double defvalue, double poMid, double tltMid, double mid)
        {
            // Records every source into Info before resolving, with the explicit mid passed in two
            // positions.
            _info.NominalValue.SetValue(defvalue, poMid, tltMid, mid, mid);

            // Falls back from the explicit mid to defvalue, then to poMid, then to tltMid. With
            // mid and defvalue unset and poMid 12, it returns 12; with all four unset, it returns
            // the unset marker.
            if (mid == GlobalConstants.NO_ANGLE_LIMIT)
            {
                mid = defvalue;
                if (mid == GlobalConstants.NO_ANGLE_LIMIT)
                {
                    mid = poMid;
                    if (mid == GlobalConstants.NO_ANGLE_LIMIT)
                    {
                        mid = tltMid;
                    }
                }
            }

            return mid;
        }

        protected internal double SetCombinateValueMin(double defvalue, double mid, double poMin, double tltMin, double min)
        {
            _info.ToleranceMin.SetValue(defvalue, poMin, tltMin, min, min);

            // An explicit min, or failing that defvalue, is used as an absolute limit. Only when
            // neither is set, and only when mid is set, is the order tolerance poMin, then the
            // table tolerance tltMin, added to mid as an offset.
            if (min == GlobalConstants.NO_ANGLE_LIMIT)
            {
                min = defvalue;
                if (min == GlobalConstants.NO_ANGLE_LIMIT)
                {
                    if (mid != GlobalConstants.NO_ANGLE_LIMIT)
                    {
                        if (poMin != GlobalConstants.NO_ANGLE_LIMIT)
                        {
                            // With mid 10 and poMin -0.2 the result is 9.8; with poMin unset and
                            // tltMin -0.3, the next check gives 9.7.
                            min = mid + poMin;
                        }
                        if (min == GlobalConstants.NO_ANGLE_LIMIT)
                        {
                            if (tltMin != GlobalConstants.NO_ANGLE_LIMIT)
                            {
                                min = mid + tltMin;
                            }
                        }
                    }
                }
            }

            return min;
        }

        protected internal double SetCombinateValueMax(double defvalue, double mid, double poMax, double tltMax, double max)
        {
            _info.ToleranceMax.SetValue(defvalue, poMax, tltMax, max, max);

            // Mirrors SetCombinateValueMin: explicit max, then defvalue, then mid plus poMax, then
            // mid plus tltMax. Mid 10 with only tltMax 0.4 set gives 10.4, and an unset mid leaves
            // the unset marker.
            if (max == GlobalConstants.NO_ANGLE_LIMIT)
            {
                max = defvalue;
                if (max == GlobalConstants.NO_ANGLE_LIMIT)
                {
                    if (mid != GlobalConstants.NO_ANGLE_LIMIT)
                    {
                        if (poMax != GlobalConstants.NO_ANGLE_LIMIT)
                        {
                            max = mid + poMax;
                        }
                        if (max == GlobalConstants.NO_ANGLE_LIMIT)
                        {
                            if (tltMax != GlobalConstants.NO_ANGLE_LIMIT)
                            {
                                max = mid + tltMax;
                            }
                        }
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Estrae la caratteristica numerica dall'ordine se esiste
        /// </summary>
        protected internal static double ExtractPoFeat(OperationSaleOrder order, FeatureRepository<FeatureCode> feature)
        {
            double value = GlobalConstants.NO_ANGLE_LIMIT;

            // Returns the unset marker unless the order and the feature exist, the feature is
            // non-empty and numeric, and the order carries a non-empty value under the same key.
            if (order != null && feature != null && !feature.IsEmpty() && feature.Type == FeatureType.Numeric)
            {
                Feature<FeatureCode> featPO = order.Features.GetItem(feature.Key);
                if (featPO != null && !featPO.IsEmpty())
                {
                    value = (double)order.Features.GetItemToDecimal(feature.Key);
                }
            }

            return value;
        }
    }
}
