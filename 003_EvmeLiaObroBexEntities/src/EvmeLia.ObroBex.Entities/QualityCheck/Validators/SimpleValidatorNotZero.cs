/*
 * Uses SimpleValidator's initialization and band arithmetic, but rejects zero readings and accepts
 * a sample if any reading passes. Init lets the base store the initializer. InitTols then merges
 * the largeness defaults, the order's feature values and a tolerance-table entry into _limitDown,
 * _nominalValue and _limitUp. MinimumValue and MaximumValue derive a band of four times the widest
 * limit distance from those fields. A reading of zero fails, and a sample passes when at least one
 * reading is inside the band or when its measurement type is Max. The per-reading overload writes
 * that single verdict into all five slots.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class SimpleValidatorNotZero : BaseValidator
    {

        public SimpleValidatorNotZero()
        {
            // Sets the inherited limits-required flag for this validator type.
            _isLimitsRequired = true;
        }

        public SimpleValidatorNotZero(SimpleValidatorNotZero copy) : base(copy) { }

        public override BaseEntity CreateClone()
        {
            return new SimpleValidatorNotZero(this);
        }

        public override double MinimumValue
        {
            // Band half-width is four times the larger rounded limit distance from the nominal.
            get { return _nominalValue - CalculateLimit(_nominalValue, _limitDown, _limitUp); }
        }

        public override double MaximumValue
        {
            get { return _nominalValue + CalculateLimit(_nominalValue, _limitDown, _limitUp); }
        }

        public override bool IsSampleValid(SampleBase sample)
        {
            Boolean isValid = false;
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                Boolean v1 = ValueIsValid(sample2.Value1);
                Boolean v2 = ValueIsValid(sample2.Value2);
                Boolean v3 = ValueIsValid(sample2.Value3);
                Boolean v4 = ValueIsValid(sample2.Value4);
                Boolean v5 = ValueIsValid(sample2.Value5);
                // Non-short-circuit OR: every reading is evaluated, and a single in-band reading
                // makes the whole sample pass. Example: readings 0, 0, 0, 0, 10.1 with a band of
                // 9.2..10.8 pass.
                Boolean atLeastOneIsValid = v1 | v2 | v3 | v4 | v5;
                // Samples of type Max are accepted whatever their readings.
                if (sample2.Type == MeasurementType.Max)
                    atLeastOneIsValid = true;
                return atLeastOneIsValid;
            }
            // Reached only for a non-numeric sample, which is reported invalid.
            return isValid;
        }

        public override bool IsSampleValid(SampleBase sample, out bool[] arrResult)
        {
            arrResult = new bool[5];
            NumericSample sample2 = sample as NumericSample;
            if (sample2 != null)
            {
                Boolean v1 = ValueIsValid(sample2.Value1);
                Boolean v2 = ValueIsValid(sample2.Value2);
                Boolean v3 = ValueIsValid(sample2.Value3);
                Boolean v4 = ValueIsValid(sample2.Value4);
                Boolean v5 = ValueIsValid(sample2.Value5);
                Boolean atLeastOneIsValid = v1 | v2 | v3 | v4 | v5;
                if (sample2.Type == MeasurementType.Max)
                    atLeastOneIsValid = true;
                // Each slot gets the sample-level verdict, not the individual reading's result, so
                // callers cannot tell which reading was in band.
                arrResult[0] = atLeastOneIsValid;
                arrResult[1] = atLeastOneIsValid;
                arrResult[2] = atLeastOneIsValid;
                arrResult[3] = atLeastOneIsValid;
                arrResult[4] = atLeastOneIsValid;
            }
            // The same verdict is returned again by re-running the one-argument check.
            return IsSampleValid(sample);
        }

        public override bool ValueIsInTollerance(double value)
        {
            // Raw limits with no widening; zero is not treated specially here.
            return value >= _limitDown && value <= _limitUp;
        }
        #region Init and TolTable lookup param population 
        public override void Init(IValidatorInitializer initializer)
        {
            // Base Init first, because InitTols reads _initializer rather than its parameter.
            base.Init(initializer);
            InitTols(initializer);
        }
        //use to initialize standard validator
        protected virtual void InitTols(IValidatorInitializer initializer)
        {
            Double limitDown;
            Double limitNominal;
            Double limitUp;

            limitDown = _initializer.Largeness.LimitDown;
            limitNominal = _initializer.Largeness.NominalValue;
            limitUp = _initializer.Largeness.LimitUp;

            Double tabInf;
            Double tabValue;
            Double tabSup;
            GetPoVals(out tabInf, out tabValue, out tabSup);
            Double tol1;
            Double tol2;
            // The lookup is keyed on the middle feature value and is skipped when there is no
            // order.
            GetTolTableVals(tabValue, out tol1, out tol2);
            // The nominal is computed first, since the min and max combinations are relative to
            // it.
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
            // The lower bound is stored as non-positive unless it is the NO_ANGLE_LIMIT marker.
            min = NormalizeValue(ExtractPoFeat(_initializer.Order, _initializer.Largeness.MinFeature));
            mid = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MiddleFeature);
            max = ExtractPoFeat(_initializer.Order, _initializer.Largeness.MaxFeature);
        }
        protected Double NormalizeValue(Double value)
        {

            if (value == GlobalConstants.NO_ANGLE_LIMIT)
            {
                return GlobalConstants.NO_ANGLE_LIMIT;
            }
            else
                return -Math.Abs(value);
        }
        //use to query for tolerance on tolerance table
        protected void GetTolTableVals(String norm, String feature, Double mid, out Double min, out Double max)
        {
            min = GlobalConstants.NO_ANGLE_LIMIT;
            max = GlobalConstants.NO_ANGLE_LIMIT;
            Double adjval = 0;
            // Both tolerances remain at the marker unless mid is real, a norm exists and the table
            // returns an entry.
            if (mid != GlobalConstants.NO_ANGLE_LIMIT)
            {
                if (!String.IsNullOrEmpty(norm))
                {
                    Evmelia.ObroBex.Entities.QualityCheck.Tollerance.Tollerance tol = _initializer.TolTableLookUpProc(norm, feature, mid);
                    if (tol != null)
                    {
                        // Compared with the TolleranceType.PERCENT constant. Percent mode scales
                        // by mid, e.g. mid 40 with TolleranceUp 1.5 gives 0.6; otherwise the value
                        // is absolute. The result is rounded to three decimals.
                        if (tol.TolleranceUpMode == TolleranceType.PERCENT)
                        {
                            adjval = (mid / 100) * tol.TolleranceUp;
                            max = Math.Round(adjval, 3);
                        }
                        else
                        {
                            adjval = tol.TolleranceUp;
                            max = Math.Round(adjval, 3);
                        }
                        // The lower side is decided independently of the upper side.
                        if (tol.TolleranceDownMode == TolleranceType.PERCENT)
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
        private void GetTolTableVals(Double mid, out Double min, out Double max)
        {
            min = GlobalConstants.NO_ANGLE_LIMIT;
            max = GlobalConstants.NO_ANGLE_LIMIT;
            if (_initializer.Order == null)
                return;
            String norm = _initializer.Order.Features.GetItemToString(Evmelia.ObroBex.Entities.Features.FeatureCode.Norm);
            // The middle feature caption is the table's feature key.
            String feature = _initializer.Largeness.MiddleFeature.FeatureCaption;
            GetTolTableVals(norm, feature, mid, out min, out max);
        }
        #endregion
        #region Private Methods

        private Boolean ValueIsValid(Double value)
        {
            Boolean isValid = false;
            // Zero is rejected, unlike in the other simple validators; the any-of rule in
            // IsSampleValid still lets a sample with some zero readings pass.
            if (value == 0)
            {
                isValid = false;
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

        private Double CalculateLimit(Double med, Double min, Double max)
        {
            // Example: nominal 10 with limits 9.8 and 10.1 gives max(0.2, 0.1) * 4 = 0.8, so the
            // band is 9.2..10.8.
            Double lim1 = Math.Round(Math.Abs(med - min), 3);
            Double lim2 = Math.Round(Math.Abs(max - med), 3);
            double lim3 = Math.Max(lim1, lim2);
            return lim3 * 4;
        }
        #endregion
    }
}
