/*
 * Numeric quality sample holding a measurement type and up to five readings, with a mean over
 * them. The constructors set the type to Simple, and the copy constructor copies the type and all
 * five readings after the base copy. Readings never assigned stay 0.0.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck.Template;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Campione numerico
    /// </summary>
    public class NumericSample : SampleBase
    {
        private ApplicationEnums.MeasurementType _type;
        private double _value1;
        private double _value2;
        private double _value3;
        private double _value4;
        private double _value5;

        public NumericSample()
            : base()
        {
            _type = ApplicationEnums.MeasurementType.Simple;
        }

        public NumericSample(long id)
            : base(id)
        {
            _type = ApplicationEnums.MeasurementType.Simple;
        }

        public NumericSample(NumericSample copy)
            : base(copy)
        {
            _type = copy.Type;
            _value1 = copy.Value1;
            _value2 = copy.Value2;
            _value3 = copy.Value3;
            _value4 = copy.Value4;
            _value5 = copy.Value5;
        }

        public virtual ApplicationEnums.MeasurementType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public virtual double Value1
        {
            get
            {
                return _value1;
            }
            set
            {
                _value1 = value;
            }
        }

        public virtual double Value2
        {
            get
            {
                return _value2;
            }
            set
            {
                _value2 = value;
            }
        }

        public virtual double Value3
        {
            get
            {
                return _value3;
            }
            set
            {
                _value3 = value;
            }
        }

        public virtual double Value4
        {
            get
            {
                return _value4;
            }
            set
            {
                _value4 = value;
            }
        }


        public virtual double Value5
        {
            get
            {
                return _value5;
            }
            set
            {
                _value5 = value;
            }
        }

        /// <summary>
        /// Media dei valori
        /// </summary>
        public double MeanValue
        {
            get
            {
                // Divides the sum of all five readings by LargenessNumeric.Number, so unset
                // readings count as 0: readings 2, 4, 6, 0, 0 with Number 3 give 12 / 3 = 4.
                // Largeness must be a LargenessNumeric, otherwise the as-cast yields null and the
                // read throws NullReferenceException; because the division is in double, a Number
                // of 0 yields Infinity or NaN instead of throwing.
                return (_value1 + _value2 + _value3 + _value4 + _value5) / LargenessNumeric.Number;
            }
        }

        /// <summary>
        /// Largheza di campionamento(numerico)
        /// </summary>
        public virtual LargenessNumeric LargenessNumeric
        {
            get
            {
                // Returns null when Largeness is unset or is another Largeness type.
                return this.Largeness as LargenessNumeric;
            }
        }

        public override SampleBase Clone()
        {
            // Goes through the copy constructor, so the clone follows the base copy rules: Id is
            // left at its default and the confirmation is a placeholder.
            return new NumericSample(this);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }
    }
}
