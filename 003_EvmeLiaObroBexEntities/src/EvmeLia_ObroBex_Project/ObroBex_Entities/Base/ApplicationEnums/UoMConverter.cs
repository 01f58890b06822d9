/*
 * Converts numeric values between units of measure and prepares them for display in the unit a
 * property is set to show. Each UoM member carries a UoMAttribute, read by reflection, that gives
 * its dimension, system, base unit, scale and symbol. Convert scales a value into the source base
 * unit, switches base unit when the two systems differ, then scales into the target unit.
 * UoMPropertyAttribute tags a property with its stored base unit and its SI and UK display
 * settings. The display helpers take the unit from a tag through UoMLocalManagerProxy when one is
 * set, otherwise from the default system.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Evmelia.ObroBex.Entities.Base.Language;

namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    /// <summary> Attribute to tag property that can be represented in Unit of measure </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UoMPropertyAttribute: Attribute
    { 
        /// <summary>
        /// The unit the property's stored value is held in. GetUoMValue converts from it, and
        /// GetUoMValueReverse converts back to it.
        /// </summary>
        private UoM _baseUM;
        /// <summary> Base unit of measurement on which Symbol of Measure is expressed</summary>
        public UoM BaseUM { get { return _baseUM; } }
                
        /// <summary>
        /// Display unit used when no tag is set and the default system is anything other than UK.
        /// </summary>
        private UoM _viewUM_SI;
        /// <summary> view unit of measurement for SI system (could be the same as BaseUM for SI)</summary>
        public UoM ViewUM_SI { get { return _viewUM_SI; } }

        /// <summary>
        /// Digit count passed to Math.Round when the SI display unit is chosen.
        /// </summary>
        private Byte _viewDecimal_SI;
        /// <summary> number of decimal for the viewed value</summary>
        public Byte ViewDecimal_SI { get { return _viewDecimal_SI; } }

        private double _viewIncrement_SI;
        /// <summary> step increment to add from zero</summary>
        public double ViewIncrement_SI { get { return _viewIncrement_SI; } }

        /// <summary>
        /// Display unit used when no tag is set and UoMLocalManagerProxy.DefaultUMSystem is UK.
        /// </summary>
        private UoM _viewUM_UK;
        /// <summary> view unit of measurement for UK system (could be the same as BaseUM for SI)</summary>
        public UoM ViewUM_UK { get { return _viewUM_UK; } }

        private Byte _viewDecimal_UK;
        /// <summary> number of decimal for the viewed value</summary>
        public Byte ViewDecimal_UK { get { return _viewDecimal_UK; } }

        private double _viewIncrement_UK;
        /// <summary> step increment to add from zero</summary>
        public double ViewIncrement_UK { get { return _viewIncrement_UK; } }

        /// <summary>
        /// When this tag is non-empty it takes precedence over both the SI and UK settings: the
        /// display unit and decimals come from UoMLocalManagerProxy.GetTag instead.
        /// </summary>
        private string _viewUMTag;
        /// <summary> Tag of UoM Setting for the viewed value </summary>
        public string ViewUMTag { get { return _viewUMTag; } }


        public UoMPropertyAttribute(UoM baseUM, UoM viewUM_SI, Byte viewDecimal_SI, double viewIncrement_SI, UoM viewUM_UK, Byte viewDecimal_UK, double viewIncrement_UK, String umTag)
        {

            this._baseUM = baseUM;
            this._viewUM_SI = viewUM_SI;
            this._viewDecimal_SI = viewDecimal_SI;
            this._viewIncrement_SI  = viewIncrement_SI;

            this._viewUM_UK = viewUM_UK;
            this._viewDecimal_UK = viewDecimal_UK;
            this._viewIncrement_UK  = viewIncrement_UK;
            this._viewUMTag = umTag;
        }

        /// <summary>
        /// Shorter form for properties without a tag. Both increments are 0 and the tag is null, so
        /// the display depends only on the default unit system.
        /// </summary>
        public UoMPropertyAttribute(UoM baseUM, UoM viewUM_SI, Byte viewDecimal_SI, UoM viewUM_UK, Byte viewDecimal_UK)
            : this(baseUM, viewUM_SI, viewDecimal_SI, 0, viewUM_UK, viewDecimal_UK, 0, null)
        {
        }
    }


    /// <summary> unit of measure convertion utility class</summary>
    public class UoMConverter
    {
        /// <summary> value 10^9 </summary>
        internal const Double K_x10_p9 = 1000000000;
        /// <summary> value 10^6 </summary>
        internal const Double K_x10_p6 = 1000000;
        /// <summary> value 10^3 </summary>
        internal const Double K_x10_p3 = 1000;
        /// <summary> value 10^2 </summary>
        internal const Double K_x10_p2 = 100;
        /// <summary> value 10^-2 </summary>
        internal const Double K_x10_m2 = 0.01;
        /// <summary> value 10^-3 </summary>
        internal const Double K_x10_m3 = 0.001;
        /// <summary> value 10^-6 </summary>
        internal const Double K_x10_m6 = 0.000001;
        /// <summary> value 10^-9 </summary>
        internal const Double K_x10_m9 = 0.000000001;

        /// <summary> kilograms per Newton</summary>
        internal const Double K_N_To_kg = 0.101971621298;

        /// <summary> degrees per rad</summary>
        internal const Double K_DEGREE_To_RAD = 57.29577951308232;
        /// <summary> rad per revolution</summary>
        internal const Double K_REV_TO_RAD = 6.2831853071795862;
        /// <summary> seconds per minute</summary>
        internal const Double K_MIN_To_S = 60;
        /// <summary> minutes per second</summary>
        internal const Double K_S_To_MIN = 1 / 60d;
        /// <summary> seconds per hour</summary>
        internal const Double K_HOUR_To_S = 3600;
        /// <summary> hours per second</summary>
        internal const Double K_S_To_HOUR = 1/3600d;
        /// <summary> m/s per mm/min</summary>
        internal const Double K_MmPerMin_To_MPerS = K_x10_m3/60;
        /// <summary> inch per feet</summary>
        internal const Double K_FOOT_To_INCH = 12;
        /// <summary> m per inch</summary>
        private const Double K_INCH_To_M = 0.0254;
        /// <summary> lb per grams</summary>
        private const Double K_GRAM_To_LB = 0.00220462262185;

        #region Private Memebrs

        /// <summary>
        /// Adds the offset between the Celsius and Kelvin scales; for example, 25 degrees Celsius
        /// gives about 298.15 K.
        /// </summary>
        private static Double CelsiusToKelvin(Double val)
        {
            return val + 273.15f;
        }

        private static Double KelvinToCelsius(Double val)
        {
            return val - 273.15f;
        }

        /// <summary>
        /// Worked example: 32 degrees Fahrenheit becomes (32 + 459.67) * 5 / 9 = 273.15 K.
        /// </summary>
        private static Double FahrenheitToKelvin(Double val)
        {
            return (val + 459.67f) * 5.0f / 9.0f;
        }

        /// <summary>
        /// Inverse of FahrenheitToKelvin: 373.15 K gives 373.15 * 9 / 5 - 459.67 = 212 degrees
        /// Fahrenheit.
        /// </summary>
        private static Double KelvinToFahrenheit(Double val)
        {
            return ((val * 9.0f / 5.0f) - 459.67f);
        }

        /// <summary> convert a value between two UoM </summary>
        /// <param name="val">value to convert from System A to System B</param>
        /// <param name="from">unit of measure of the initial system A</param>
        /// <param name="to">unit of measure of the destination system B</param>
        public static Double Convert(Double val, UoM from, UoM to)
        {
            // Both lookups go through GetUoMAttribute, so each unit passed in must be a named UoM
            // member that carries a UoMAttribute.
            UoMAttribute fromAttr = GetUoMAttribute(from);
            UoMAttribute toAttr = GetUoMAttribute(to);

            // Only units of the same dimension can be converted. Converting a length to a mass,
            // for example, throws InvalidCastException with both symbols in the message.
            if (fromAttr.Dimension != toAttr.Dimension)
                throw new InvalidCastException(string.Format("The unit of measure convertion is not allowed {0} -> {1}", fromAttr.Symbol, toAttr.Symbol));

            // Multiplying by the source ScaleUM expresses the value in the source's base unit. A
            // unit with ScaleUM 0.001 turns 2540 into 2.54 of its base.
            Double valBase = val * fromAttr.ScaleUM;

            // This block runs only when the two units' systems differ, and it converts base unit
            // to base unit. A pair of base units not listed below leaves valBase unchanged, so
            // only the two scales apply. Temperature offsets act on the already-scaled base value.
            // Continuing the example, if the source base is Meter and the target base is Inch,
            // 2.54 becomes 2.54 / 0.0254 = 100.
            if (fromAttr.Umsystem != toAttr.Umsystem)
            {
                //change UoMSystem Meter / Feet
                if (((fromAttr.BaseUM == UoM.Meter) && (toAttr.BaseUM == UoM.Inch))
                    || ((fromAttr.BaseUM == UoM.MPerRev) && (toAttr.BaseUM == UoM.InchPerRev))
                    || ((fromAttr.BaseUM == UoM.MeterPerS) && (toAttr.BaseUM == UoM.InchPerS))
                    || ((fromAttr.BaseUM == UoM.MeterPerS2) && (toAttr.BaseUM == UoM.InchPerS2)))
                    valBase /= K_INCH_To_M;

                else if (((fromAttr.BaseUM == UoM.Inch) && (toAttr.BaseUM == UoM.Meter))
                    || ((fromAttr.BaseUM == UoM.InchPerRev) && (toAttr.BaseUM == UoM.MPerRev))
                    || ((fromAttr.BaseUM == UoM.InchPerS) && (toAttr.BaseUM == UoM.MeterPerS))
                    || ((fromAttr.BaseUM == UoM.InchPerS2) && (toAttr.BaseUM == UoM.MeterPerS2)))
                    valBase *= K_INCH_To_M;

                else if ((fromAttr.BaseUM == UoM.Meter2) && (toAttr.BaseUM == UoM.Inch2))
                    valBase /= K_INCH_To_M * K_INCH_To_M;

                else if ((fromAttr.BaseUM == UoM.Inch2) && (toAttr.BaseUM == UoM.Meter2))
                    valBase *= K_INCH_To_M * K_INCH_To_M;

                else if ((fromAttr.BaseUM == UoM.Meter3) && (toAttr.BaseUM == UoM.Inch3))
                    valBase /= K_INCH_To_M * K_INCH_To_M * K_INCH_To_M;

                else if ((fromAttr.BaseUM == UoM.Inch3) && (toAttr.BaseUM == UoM.Meter3))
                    valBase *= K_INCH_To_M * K_INCH_To_M * K_INCH_To_M;

                //change UoMSystem Kg / Lb
                else if ((fromAttr.BaseUM == UoM.Gram) && (toAttr.BaseUM == UoM.lb))
                    valBase *= K_GRAM_To_LB;

                else if ((fromAttr.BaseUM == UoM.lb) && (toAttr.BaseUM == UoM.Gram))
                    valBase /= K_GRAM_To_LB;

                //change UoMSystem Kelvin / F
                else if ((fromAttr.BaseUM == UoM.Kelvin) && (toAttr.BaseUM == UoM.Fahrenheit))
                    valBase = KelvinToFahrenheit(valBase);

                else if ((fromAttr.BaseUM == UoM.Fahrenheit) && (toAttr.BaseUM == UoM.Kelvin))
                    valBase = FahrenheitToKelvin(valBase);

                else if ((fromAttr.BaseUM == UoM.Kelvin) && (toAttr.BaseUM == UoM.Celsius))
                    valBase = KelvinToCelsius(valBase);

                else if ((fromAttr.BaseUM == UoM.Celsius) && (toAttr.BaseUM == UoM.Kelvin))
                    valBase = CelsiusToKelvin(valBase);

                else if ((fromAttr.BaseUM == UoM.Celsius) && (toAttr.BaseUM == UoM.Fahrenheit))
                    valBase = KelvinToFahrenheit(CelsiusToKelvin(valBase));

                else if ((fromAttr.BaseUM == UoM.Fahrenheit) && (toAttr.BaseUM == UoM.Celsius))
                    valBase = KelvinToCelsius(FahrenheitToKelvin(valBase));
            }

            // Dividing by the target ScaleUM expresses the base value in the target unit. With a
            // target ScaleUM of 1, the 100 stays 100.
            return valBase / toAttr.ScaleUM;
        }

        /// <summary>
        /// Finds the enum field named after the value and returns its first UoMAttribute. A value
        /// that is not a named member, or a member without the attribute, makes the [0] indexing
        /// throw.
        /// </summary>
        private static UoMAttribute GetUoMAttribute(UoM uomValue)
        {
            Type type = typeof(UoM);
            MemberInfo[] memInfo = type.GetMember(uomValue.ToString());
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(UoMAttribute), false);
            UoMAttribute attr = ((UoMAttribute[])attributes)[0];

            return attr;
        }

        #endregion

        #region Public Member

        /// <summary>Get UoM By Dimension </summary>
        /// <param name="dim"> dimension </param>
        /// <param name="umsys"> System of unit of measure </param>
        public UoM[] GetUoMs(UoMDimension dim, UoMSystem? umsys)
        {
            // GetFields on an enum type also returns the instance field that holds the underlying
            // value. That field carries no UoMAttribute, so the filter drops it before
            // GetValue(null) is called.
            Type type = typeof(UoM);
            FieldInfo[] memberInfos = type.GetFields();

            // A field qualifies when any of its UoMAttributes has the requested dimension and, if
            // umsys has a value, the requested system. A null umsys returns units of every system.
            var query = memberInfos.Where(i => ((UoMAttribute[])(i.GetCustomAttributes(typeof(UoMAttribute), false))).Any(x => x.Dimension == dim && (!umsys.HasValue || x.Umsystem == umsys.Value)));
            ArrayList valList = new ArrayList();
            foreach (var itms in query)
            {
                valList.Add(itms.GetValue(null));
            }

            // ToArray(typeof(UoM)) builds a typed UoM array, so the cast succeeds. No match gives
            // an empty array.
            return (UoM[])valList.ToArray(typeof(UoM));
        }

        /// <summary>Get Symbol By Dimension </summary>
        /// <param name="dim"> dimension </param>
        public string[] GetUoMSymbols(UoMDimension dim)
        {
            Type type = typeof(UoM);
            FieldInfo[] memberInfos = type.GetFields();

            ArrayList symbList = new ArrayList();
            foreach (var itms in memberInfos)
            {
                // The dimension test runs over all of the member's attributes, but the symbol
                // added is taken from the first one.
                UoMAttribute[] array = (UoMAttribute[])(itms.GetCustomAttributes(typeof(UoMAttribute), false));
                if (array.Any(x => x.Dimension == dim))
                    symbList.Add(array[0].Symbol);
            }

            return (string[])symbList.ToArray(typeof(string));
        }

        public static string GetSymbol(UoM uom)
        {
            UoMAttribute uomAttr = GetUoMAttribute(uom);
            return uomAttr.Symbol; 
        }

        public UoM SymbolToUoM(string symbol)
        {
            Type type = typeof(UoM);
            FieldInfo[] memberInfos = type.GetFields();

            // Symbols are compared with ==, so matching is exact and case-sensitive. When several
            // members share a symbol, the first matching field wins, and no match gives UoM.None.
            var query = memberInfos.Where(i => ((UoMAttribute[])(i.GetCustomAttributes(typeof(UoMAttribute), false))).Any(x => x.Symbol == symbol)).ToArray();
            if ((query != null) && (query.Length > 0))
                return (UoM)query[0].GetValue(null);
            else
                return UoM.None;
        }
        #endregion


        /// <summary> Get Enum From string </summary>
        /// <param name="enumMember">string of enumeration value</param>
        public static UoM ToUoM(string enumMember)
        {
            // Enum.IsDefined compares names case-sensitively, so although Parse ignores case, only
            // a name spelled exactly like the member passes. Numeric strings, null and empty input
            // return UoM.None.
            if (!string.IsNullOrEmpty(enumMember) &&
                Enum.IsDefined(typeof(UoM), enumMember))
                return (UoM)Enum.Parse(typeof(UoM), enumMember, true);
            return UoM.None;
        }

        /// <summary> Get Database string From Enum </summary>
        /// <param name="enumMember">enumeration value</param>
        public static string ToStringDb(UoM enumMember)
        {
            // None is stored as an empty string, which ToUoM reads back as None, so the pair
            // round-trips every value.
            if (enumMember == UoM.None)
                return string.Empty;

            return enumMember.ToString();
        }

        /// <summary> Get Enum From string </summary>
        /// <param name="enumMember">string of enumeration value</param>
        public static UoMSystem ToUoMSystem(string enumMember)
        {
            // Same rule as ToUoM: only exact-case names are accepted, and anything else, including
            // empty input, gives Generic.
            if (!string.IsNullOrEmpty(enumMember) &&
                Enum.IsDefined(typeof(UoMSystem), enumMember))
                return (UoMSystem)Enum.Parse(typeof(UoMSystem), enumMember, true);
            return UoMSystem.Generic;
        }

        /// <summary> Get Database string From Enum </summary>
        /// <param name="enumMember">enumeration value</param>
        public static string ToStringDb(UoMSystem enumMember)
        {
            // Generic is stored as an empty string, which ToUoMSystem reads back as Generic.
            if (enumMember == UoMSystem.Generic)
                return string.Empty;

            return enumMember.ToString();
        }

        public static UoMPropertyAttribute GetUoMPropertyAttribute (Type ettyType, string ettyPropertyName)
        {
            // GetMember returns an empty array for a name that does not exist, so a missing
            // property gives null instead of an exception.
            MemberInfo[] memInfo = ettyType.GetMember(ettyPropertyName);
            if (memInfo == null || memInfo.Length == 0) return null;

            // Only the first member with that name is inspected. Null comes back when it has no
            // UoMPropertyAttribute, and the helpers below then return their input unchanged.
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(UoMPropertyAttribute), false);
            if (attributes == null || attributes.Length == 0) return null;

            UoMPropertyAttribute attr = ((UoMPropertyAttribute[])attributes)[0];
            return attr;
        }

        public static string GetUoMLabel(string lngText, UoMPropertyAttribute uomPropAttr)
        {
            String retLbl = lngText;

            if (uomPropAttr == null) return retLbl;

            if (string.IsNullOrEmpty(uomPropAttr.ViewUMTag))
            {
                // With no tag, a UK default system selects the UK display unit and any other
                // system selects the SI one. An empty symbol leaves the label bare; otherwise
                // "Length" with symbol "mm" gives "Length [mm]".
                string sim = (UoMLocalManagerProxy.DefaultUMSystem == UoMSystem.UK) ? GetSymbol(uomPropAttr.ViewUM_UK) : GetSymbol(uomPropAttr.ViewUM_SI);
                retLbl = string.IsNullOrEmpty(sim) ? lngText : string.Format("{0} [{1}]", lngText, sim);
            }
            else
            {
                // A tag overrides the default system: the unit configured for the tag supplies the
                // symbol.
                UoMTagDetail tagDet = UoMLocalManagerProxy.GetTag(uomPropAttr.ViewUMTag);
                string sim = GetSymbol(tagDet.UnitMeasure);
                retLbl = string.IsNullOrEmpty(sim) ? lngText : string.Format("{0} [{1}]", lngText, sim);

            }
            return retLbl;
        }

        /// <summary>
        /// Picks the display symbol by the same rules as GetUoMLabel but returns it alone, or an
        /// empty string when the attribute is null.
        /// </summary>
        public static string GetUoMSymbol(UoMPropertyAttribute uomPropAttr) {
            string retLbl = string.Empty;

            if (uomPropAttr == null) return retLbl;

            if (string.IsNullOrEmpty(uomPropAttr.ViewUMTag))
            {
                retLbl = (UoMLocalManagerProxy.DefaultUMSystem == UoMSystem.UK) ? GetSymbol(uomPropAttr.ViewUM_UK) : GetSymbol(uomPropAttr.ViewUM_SI);
            }
            else
            {
                UoMTagDetail tagDet = UoMLocalManagerProxy.GetTag(uomPropAttr.ViewUMTag);
                retLbl = GetSymbol(tagDet.UnitMeasure);
            }
            return retLbl;
        }

        public static double GetUoMValue(double baseValue, UoMPropertyAttribute uomPropAttr)
        {
            double retVal = baseValue;

            if (uomPropAttr == null) return retVal;

            // The SI settings are the starting point. UK settings replace them only when there is
            // no tag and the default system is UK; when a tag is set, the tag's unit and decimals
            // replace them.
            UoM viewUM = uomPropAttr.ViewUM_SI;
            Byte viewDecimal = uomPropAttr.ViewDecimal_SI;
            
            if (string.IsNullOrEmpty(uomPropAttr.ViewUMTag))
            {
                if (UoMLocalManagerProxy.DefaultUMSystem == UoMSystem.UK)
                {
                    viewUM = uomPropAttr.ViewUM_UK;
                    viewDecimal = uomPropAttr.ViewDecimal_UK;
                }
            }
            else
            {
                UoMTagDetail tagDet = UoMLocalManagerProxy.GetTag(uomPropAttr.ViewUMTag);
                viewUM = tagDet.UnitMeasure;
                viewDecimal = tagDet.DecimalDigits;
            }

            // Converts from the base unit to the chosen view unit, then rounds. Math.Round with a
            // digit count rounds midpoints to even, so with 0 decimals 2.5 becomes 2 and 3.5
            // becomes 4.
            retVal = Math.Round(Convert(baseValue, uomPropAttr.BaseUM, viewUM), viewDecimal);

            return retVal;
        }

        /// <summary>
        /// Turns a value entered in the display unit back into the base unit, choosing the display
        /// unit by the same rules as GetUoMValue. No rounding is applied, so the result keeps full
        /// precision.
        /// </summary>
        public static double GetUoMValueReverse(double umValue, UoMPropertyAttribute uomPropAttr)
        {
            double retVal = umValue;

            if (uomPropAttr == null) return retVal;

            UoM viewUM = uomPropAttr.ViewUM_SI;
            
            if (string.IsNullOrEmpty(uomPropAttr.ViewUMTag))
            {
                if (UoMLocalManagerProxy.DefaultUMSystem == UoMSystem.UK)
                {
                    viewUM = uomPropAttr.ViewUM_UK;
                }
            }
            else
            {
                UoMTagDetail tagDet = UoMLocalManagerProxy.GetTag(uomPropAttr.ViewUMTag);
                viewUM = tagDet.UnitMeasure;
            }

            // The direction is reversed relative to GetUoMValue: the conversion runs from the view
            // unit to BaseUM. For example, a displayed 100 with an Inch view unit and a Meter base
            // returns 2.54.
            retVal = Convert(umValue, viewUM, uomPropAttr.BaseUM);

            return retVal;

        }

        public static byte GetUoMDecimal(UoMPropertyAttribute uomPropAttr)
        {
            // Two decimals is the answer when the property has no UoMPropertyAttribute.
            byte viewDecimal = 2;
            if (uomPropAttr == null) return viewDecimal;

            // Decimals follow the same precedence as the unit: the tag first, then UK settings
            // when the default system is UK, otherwise SI.
            viewDecimal = uomPropAttr.ViewDecimal_SI;
            if (string.IsNullOrEmpty(uomPropAttr.ViewUMTag))
            {
                if (UoMLocalManagerProxy.DefaultUMSystem == UoMSystem.UK)
                {
                    viewDecimal = uomPropAttr.ViewDecimal_UK;
                }
            }
            else
            {
                UoMTagDetail tagDet = UoMLocalManagerProxy.GetTag(uomPropAttr.ViewUMTag);
                viewDecimal = tagDet.DecimalDigits;
            }

            return viewDecimal;
        }


    }
}
