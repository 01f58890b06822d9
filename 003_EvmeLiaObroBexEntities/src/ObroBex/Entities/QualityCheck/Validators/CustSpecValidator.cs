/*
 * Supplies tolerance-table limits for a simple validator. It looks them up by the customer spec
 * number on the order when one is given, and by the order's norm otherwise.
 */
using System;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    /// <summary>
    /// Calcolo delle tolleranze min/max provenienti dalla tabella di tolleranze specifica del cliente, altrimenti da quella di "norm"
    /// </summary>
    public class CustSpecValidator : SimpleValidator
    {
        public CustSpecValidator(CustSpecValidator copy)
            : base(copy)
        { }

        public CustSpecValidator()
        { }


        protected override void GetTolTableVals(double mid, out double min, out double max)
        {
            min = GlobalConstants.NO_ANGLE_LIMIT;
            max = GlobalConstants.NO_ANGLE_LIMIT;

            // Init must have run first, because _initializer is dereferenced; with no order, both
            // outputs stay at NO_ANGLE_LIMIT.
            if (this._initializer.Order == null)
                return;

            string pro = this._initializer.Largeness.MiddleFeature.FeatureCaption;
            string spec = this._initializer.Order.Features.GetItemToString(FeatureCode.SpecNo);

            // A spec that is empty, or only "-" after trimming (for example " - "), falls back to
            // the norm.
            if (!string.IsNullOrEmpty(spec) && spec.Trim() != "-")
                GetTolTableVals(spec, pro, mid, out min, out max);

            else
            {
                string norm = this._initializer.Order.Features.GetItemToString(FeatureCode.Norm);
                GetTolTableVals(norm, pro, mid, out min, out max);
            }
        }

        public override BaseEntity CreateClone()
        {
            return new CustSpecValidator(this);
        }
    }
}
