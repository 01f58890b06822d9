/*
 * Extends SimpleValidator so that the weld-thickness nominal and the tolerance lookup come from a
 * slave largeness rather than only from the order. InitTols takes the mean of the NumericSample
 * readings already recorded for the slave largeness. When none exist, it initializes the slave's
 * own validator and uses that validator's nominal. This middle value feeds the tolerance-table
 * lookup under a fixed feature key and also feeds the nominal combination; SimpleValidator's band
 * and sample checks then apply unchanged. The ShowLimit properties format the stored tolerances
 * for display and show nothing for the NO_ANGLE_LIMIT marker.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    [Serializable()]
    public class WeldingThicknessValidator : SimpleValidator
    {

        /// <summary>
        /// Fixed feature key sent to the tolerance table in place of the middle feature caption.
        /// </summary>
        protected const String TOL_TABLE_FEATURE = "WEILDING_THICKNESS";

        public WeldingThicknessValidator()
        {
            // Sets the inherited slave-largeness flag for this validator type.
            _isSlaveValidatorLargenessRequest = true;
        }

        public WeldingThicknessValidator(WeldingThicknessValidator copy) : base(copy) { }

        public override BaseEntity CreateClone()
        {
            return new WeldingThicknessValidator(this);
        }

        public override String ShowLimitDown
        {
            get
            {
                String str = "";
                if (TolleranceDown != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
                {
                    // The format keeps at most two decimals and drops trailing zeros, e.g. 0.5
                    // shows as 0.5 and 1.256 as 1.26.
                    str = TolleranceDown.ToString("###0.##");
                }
                return str;
            }
        }

        public override String ShowLimitUp
        {
            get
            {
                String str = "";
                // The marker yields an empty string instead of a number.
                if (TolleranceUp != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
                {
                    str = TolleranceUp.ToString("###0.##");
                }
                return str;
            }
        }

        private String GetSign(double value)
        {
            if (value >= 0)
            {
                return "+";
            }
            else
                return "-";
        }

        #region Init and TolTable lookup param population
        protected override void InitTols(IValidatorInitializer initializer)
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
            // The order's feature values are still read; the middle one is passed to
            // SetCombinateValueMid alongside the slave mean.
            GetPoVals(out tabInf, out tabValue, out tabSup);
            Double tol1;
            // The slave mean replaces the order's middle value as the key for the tolerance table.
            Double tabMid = GetSlaveMid(_initializer.Largeness, _initializer.Samples);
            Double tol2;
            GetTolTableVals(tabMid, out tol1, out tol2);
            // SimpleValidator passes the order value and the largeness nominal here; this version
            // passes the slave mean as both the third argument and the fallback.
            limitNominal = this.SetCombinateValueMid(_initializer.Largeness.MiddleDefValue, tabValue, tabMid, tabMid);
            limitDown = this.SetCombinateValueMin(_initializer.Largeness.MinDefValue, limitNominal, tabInf, tol1, limitDown);
            limitUp = this.SetCombinateValueMax(_initializer.Largeness.MaxDefValue, limitNominal, tabSup, tol2, limitUp);
            _nominalValue = limitNominal;
            _limitDown = limitDown;
            _limitUp = limitUp;
        }

        private Double GetValueCheckedMin(Double mid, Double val)
        {
            if (mid != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT && val != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
                return Math.Round(mid - val, 3);
            else
                return Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
        }

        private Double GetValueCheckedMax(Double mid, Double val)
        {
            if (mid != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT && val != Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT)
                return Math.Round(mid + val);
            else
                return Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
        }

        private Double GetSlaveMid(Template.LargenessNumeric ln, IList<SampleBase> samples)
        {
            Double mid = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            IList<SampleBase> slaves = new List<SampleBase>();
            //search for slave numeric sample. If found, calculate the mean value for.
            if (samples != null)
            {
                // Samples are matched by largeness Id, so samples of any other largeness are
                // ignored.
                foreach (SampleBase sb in samples)
                {
                    if (sb.Largeness.Id == ln.SlaveLargeness.Id)
                    {
                        slaves.Add(sb);
                    }
                }
            }
            if (slaves.Count > 0)
            {
                Double sum = 0;
                int i = 0;
                foreach (SampleBase sb in slaves)
                {
                    // Non-numeric slave samples are collected but skipped in the mean. If all of
                    // them are non-numeric, i stays 0 and mid stays at the marker. Example: slave
                    // means 2.0 and 2.4 give mid 2.2.
                    if (sb is NumericSample)
                    {
                        sum += (sb as NumericSample).MeanValue;
                        i += 1;
                    }
                }
                if (i > 0)
                {
                    mid = sum / i;
                }
            }
            else if (ln.SlaveLargeness is LargenessNumeric) //ELSE IF NO SAMPLES FOR THE SLAVE EXIST, PROCEED TO APPLY VALIDATOR ON LARGENESS
            {
                // Reached only when no slave samples exist. This Init call changes the state of
                // the slave largeness's own validator object so that its NominalValue reflects the
                // current initializer data.
                LargenessNumeric ln2 = ln.SlaveLargeness as LargenessNumeric;
                ln2.Validator.Init(_initializer.GetInstance(ln2));
                mid = ln2.Validator.NominalValue;
            }
            // When the slave is not numeric and has no samples, the marker is returned, and the
            // later lookup then leaves both tolerances at the marker.
            return mid;
        }

        /// <summary>
        /// Overrides SimpleValidator's virtual lookup so the query goes out under the fixed
        /// TOL_TABLE_FEATURE key instead of the middle feature caption.
        /// </summary>
        protected override void GetTolTableVals(Double mid, out Double min, out Double max)
        {
            min = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            max = Evmelia.ObroBex.Entities.QualityCheck.GlobalConstants.NO_ANGLE_LIMIT;
            if (_initializer.Order == null)
                return;
            String norm = _initializer.Order.Features.GetItemToString(Evmelia.ObroBex.Entities.Features.FeatureCode.Norm);
            String feature = TOL_TABLE_FEATURE;
            GetTolTableVals(norm, feature, mid, out min, out max);
        }
        #endregion

    }

}
