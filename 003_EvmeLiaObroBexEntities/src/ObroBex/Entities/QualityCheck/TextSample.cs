/*
 * Text-valued quality sample: adds a string value to SampleBase and clones through its own copy
 * constructor, so Clone returns a TextSample.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Campione testuale
    /// </summary>
    public class TextSample : SampleBase
    {
        /// <summary>
        /// Starts null, not empty, because neither of the first two constructors assigns it.
        /// </summary>
        private String _value;

        public TextSample()
            : base()
        { }

        public TextSample(long id)
            : base(id)
        { }

        public TextSample(TextSample copy)
            : base(copy)
        {
            _value = copy.Value;
        }

        public virtual string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public override SampleBase Clone()
        {
            return new TextSample(this);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        public virtual LargenessText LargenessText
        {
            get
            {
                // Yields null when Largeness is missing or is another Largeness type, because of
                // the as-cast.
                return Largeness as LargenessText;
            }
        }
    }
}
