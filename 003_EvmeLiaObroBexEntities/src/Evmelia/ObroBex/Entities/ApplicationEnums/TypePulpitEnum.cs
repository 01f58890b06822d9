using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public class TypePulpitEnum
    {
        TypePulpit _value;

        /// <summary>
        /// Pulpit type value.
        /// </summary>
        public TypePulpit Value
        {
            get
            {
                return _value;
            }
        }

        public string LocalText
        {
            get
            {
                return QuickTranslator.Translate("TypePulpit." + _value.ToString());
            }
        }

        /// <summary>
        /// Pulpit type constructor with enum value.
        /// </summary>
        /// <param name="value">The <c>TypePulpit</c> value.</param>
        public TypePulpitEnum(TypePulpit value)
        {
            _value = value;
        }

        /// <summary>
        /// User friendly enum value.
        /// </summary>
        /// <returns>Enum value.</returns>
        public override string ToString()
        {
            return this.LocalText;
        }
    }
}
