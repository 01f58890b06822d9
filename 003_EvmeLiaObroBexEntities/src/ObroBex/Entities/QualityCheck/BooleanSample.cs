/*
 * Boolean-valued quality sample: adds a nullable result to SampleBase and clones through its own
 * copy constructor, so Clone and CreateClone return a BooleanSample.
 */
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Campione booleano
    /// </summary>
    public class BooleanSample : SampleBase
    {
        /// <summary>
        /// Nullable and unassigned by the constructors, so a new sample holds null, distinct from
        /// false.
        /// </summary>
        private bool? _result;

        public BooleanSample()
            : base()
        { }

        public BooleanSample(long id)
            : base(id)
        { }

        public BooleanSample(BooleanSample copy)
            : base(copy)
        {
            _result = copy.Result;
        }

        public virtual bool? Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        public override SampleBase Clone()
        {
            return new BooleanSample(this);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        public virtual LargenessBoolean LargenessBoolean
        {
            get
            {
                // Null when Largeness is unset or is another Largeness type, because of the
                // as-cast.
                return Largeness as LargenessBoolean;
            }
        }
    }
}
