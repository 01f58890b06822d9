/*
 * Adds no behaviour to its base class: CreateClone returns a fresh instance and ToString returns
 * an empty string.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    public class NullValidator : BaseValidator
    {

        public NullValidator()
        {
        }

        public override BaseEntity CreateClone()
        {
            return new NullValidator();
        }

        public override String ToString()
        {
            return String.Empty;
        }

    }

}
