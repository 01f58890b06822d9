/*
 * Uses the same initialization and band arithmetic as SimpleValidator and differs only in how a
 * single reading is judged. Init lets the base store the initializer. InitTols then merges the
 * largeness defaults, the order's feature values and a tolerance-table entry into _limitDown,
 * _nominalValue and _limitUp. MinimumValue and MaximumValue derive a band of four times the widest
 * limit distance around the nominal, and IsSampleValid requires all five readings to pass. When
 * that band is exactly zero at both ends, every reading is accepted.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators {
    [Serializable()]
    public class SimpleValidatorNoMinMaxVal : BaseValidator {

        public SimpleValidatorNoMinMaxVal () {
			// Sets the inherited limits-required flag for this validator type.
			_isLimitsRequired = true;
		}
        /// <summary>
        /// Copy constructor used by CreateClone; all state is held in base fields.
        /// </summary>
        public SimpleValidatorNoMinMaxVal(SimpleValidatorNoMinMaxVal copy) : base(copy) { }

        public override BaseEntity CreateClone () { return new SimpleValidatorNoMinMaxVal(this); }

        public override double MinimumValue {
			// The half-width is four times the larger rounded distance from the nominal to either
			// limit. Example: nominal 5 with limits 4.9 and 5.3 gives max(0.1, 0.3) * 4 = 1.2, so
			// the band is 3.8..6.2.
			get { return _nominalValue - CalculateLimit (_nominalValue, _limitDown, _limitUp); }
		}
	
		public override double MaximumValue {
			get { return _nominalValue + CalculateLimit (_nominalValue, _limitDown, _limitUp); }
		}

        public override Boolean  IsSampleValid(SampleBase sample) {
            Boolean isValid = false;
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                // Short-circuit AND, so the sample fails at the first reading out of band; a
                // non-numeric sample is invalid.
                if (ValueIsValid(sample2.Value1) && ValueIsValid(sample2.Value2) && ValueIsValid(sample2.Value3) && ValueIsValid(sample2.Value4) && ValueIsValid(sample2.Value5))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        public override Boolean IsSampleValid(SampleBase sample, out Boolean[] arrResult)
        {
            // Five flags are always allocated; they remain false when the sample is not a
            // NumericSample.
            arrResult = new Boolean[5];
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                arrResult[0] = ValueIsValid(sample2.Value1);
                arrResult[1] = ValueIsValid(sample2.Value2);
                arrResult[2] = ValueIsValid(sample2.Value3);
                arrResult[3] = ValueIsValid(sample2.Value4);
                arrResult[4] = ValueIsValid(sample2.Value5);
            }
            // The result is recomputed by the one-argument overload rather than derived from the
            // array.
            return IsSampleValid(sample);
        }

        public override Boolean ValueIsInTollerance (Double value) {
            // Raw limits only: there is no fourfold widening and no zero exemption.
            return value >= _limitDown && value <= _limitUp;
        }
        #region Init and TolTable lookup param population 
        public override void Init(IValidatorInitializer initializer)
        {
            // Base Init must precede InitTols, which reads _initializer and not its parameter.
            base.Init(initializer);
            InitTols(initializer);
        }
        //use to initialize standard validator
        protected virtual void InitTols(IValidatorInitializer initializer)
        {
            Double limitDown;
            Double limitNominal;
            Double limitUp;

            // The largeness defaults act as fallbacks for the combination helpers.
            limitDown = _initializer.Largeness.LimitDown;
            limitNominal = _initializer.Largeness.NominalValue;
            limitUp = _initializer.Largeness.LimitUp;

            Double tabInf;
            Double tabValue;
            Double tabSup;
            // The lower, middle and upper feature values come from the order; the lower one is
            // forced non-positive.
            GetPoVals(out tabInf, out tabValue, out tabSup);
            Double tol1;
            Double tol2;
            // Table tolerances are looked up for the order's middle value and stay at the marker
            // when the lookup is skipped.
            GetTolTableVals(tabValue, out tol1, out tol2);
            // The nominal is combined first because the min and max steps use it.
            limitNominal = this.SetCombinateValueMid(_initializer.Largeness.MiddleDefValue, tabValue, tabValue, limitNominal);
            limitDown = this.SetCombinateValueMin(_initializer.Largeness.MinDefValue, limitNominal, tabInf, tol1, limitDown);
            limitUp = this.SetCombinateValueMax(_initializer.Largeness.MaxDefValue, limitNominal, tabSup, tol2, limitUp);
            _limitDown = limitDown;
            _nominalValue = limitNominal;
            _limitUp = limitUp;
        }
        //use to pickup important data
        protected void GetPoVals(out Double min, out Double mid, out Double max)
        {
            // NormalizeValue turns any real lower bound into a negative offset, e.g. 0.3 becomes
            // -0.3.
            min = NormalizeValue(ExtractPoFeat(_initializer.Order, _initializer.Largeness.MinFeature));
            mid = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MiddleFeature);
            max = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MaxFeature);
        }
        protected Double NormalizeValue(Double value)
        {
            // The NO_ANGLE_LIMIT marker is kept so it is still recognisable downstream.
            if (value == Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
            {
                return Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            }
            else
                return -System.Math.Abs(value);
        }
        //use to query for tolerance on tolerance table
        protected void GetTolTableVals(String norm, String feature, Double mid, out Double min, out Double max)
        {
            min = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            max = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            Double adjval = 0;
            // No lookup happens when mid is the marker or the norm is empty, and both outputs then
            // stay at the marker.
            if (mid != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
            {
                if (!String.IsNullOrEmpty(norm))
                {
                    Evmelia.ObroBex.Entities.QualityCheck.Tollerance.Tollerance tol = _initializer.TolTableLookUpProc(norm, feature, mid);
                    if (tol != null)
                    {
                        // Percent mode: mid 20 with TolleranceUp 5 gives 1.0. Otherwise the value
                        // is absolute. The result is rounded to three decimals.
                        if (tol.TolleranceUpMode == "%")
                        {
                            adjval = (mid / 100) * tol.TolleranceUp;
                            max = Math.Round(adjval, 3);
                        }
                        else
                        {
                            adjval = tol.TolleranceUp;
                            max = Math.Round(adjval, 3);
                        }
                        // The lower side's mode is checked separately from the upper side's.
                        if (tol.TolleranceDownMode == "%")
                        {
                            adjval = (mid / 100) * tol.TolleranceDown;
                            min = Math.Round(adjval, 3);
                        }
                        else
                        {
                            adjval = tol.TolleranceDown;
                            min = Math.Round(adjval, 3);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Private here, unlike SimpleValidator's virtual version, so subclasses cannot change the
        /// lookup key.
        /// </summary>
        private void GetTolTableVals(Double mid, out Double min, out Double max)
        {
            min = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            max = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            if (_initializer.Order == null)
                return;
            String norm = _initializer.Order.Features.GetItemToString(Evmelia.ObroBex.Entities.Features.FeatureCode.Norm);
            String feature = _initializer.Largeness.MiddleFeature.FeatureCaption;
            // The middle feature caption and the order's norm form the table query.
            GetTolTableVals(norm, feature, mid, out min, out max);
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
                // If both band ends are zero, every reading passes. This needs the nominal to be 0
                // and both rounded limit distances to be 0, since only then is 0 - 0*4 and 0 + 0*4
                // zero.
                if (MinimumValue == 0 && MaximumValue == 0)
                {
                    isValid = true;
                }
                else if (MinimumValue <= value && value <= MaximumValue)
                {
                    isValid = true;
                }
                else
                    isValid = false;
            }
            return isValid;
        }

        private Double CalculateLimit(Double med, Double min, Double max)
        {
            // Rounding to three decimals happens before the larger distance is chosen and
            // multiplied by four.
            Double lim1 = Math.Round(Math.Abs(med - min),3);
            Double lim2 = Math.Round(Math.Abs(max - med),3);
            Double lim3 = Math.Max(lim1, lim2);
            return lim3 * 4;
        }
        #endregion
    }
}
