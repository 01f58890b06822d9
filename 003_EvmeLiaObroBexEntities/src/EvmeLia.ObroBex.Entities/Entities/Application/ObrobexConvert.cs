using System;
using System.Globalization;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Static class to help change the Type System in ADO.Net.
    /// </summary>
    public static class ObrobexConvert
    {
        /// <summary>
        /// Convert a string to its corresponding type and value using format if necessary
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="format">format</param>
        /// <param name="rawText">row text</param>
        /// <returns>an Object that is the true type and true value required</returns>
        public static Object ToValue(string type, string format, string rawText)
        {
            Object result = null;

            // Types are matched by full name, as Type.ToString gives it; anything else, nullable
            // types included, comes back as the raw string.
            if (type == "System.String")
            {
                result = rawText;
            }
            else if (type == "System.Decimal")
            {
                if (string.IsNullOrEmpty(format))
                {
                    // Without a format the current culture decides the separator. Parse errors and
                    // null text throw; nothing is caught here.
                    result = Decimal.Parse(rawText);
                }
                else
                {
                    // Here format is the decimal separator itself, not a pattern; the other number
                    // settings are the invariant defaults.
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalSeparator = format;
                    result = Decimal.Parse(rawText, nfi);
                }
            }
            else if (type == "System.DateTime")
            {
                if (string.IsNullOrEmpty(format))
                {
                    result = DateTime.Parse(rawText);
                }
                else
                {
                    // Here format is an exact date pattern such as "yyyy-MM-dd"; the null provider
                    // means the current culture.
                    result = DateTime.ParseExact(rawText, format, null);
                }
            }
            else
            {
                result = rawText;
            }

            return result;
        }
        /// <summary>
        /// Convert a string to its corresponding type and value using format if necessary
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="format">format</param>
        /// <param name="rawText">row text</param>
        /// <returns>an Object that is the true type and true value required</returns>
        public static Object ToValue(System.Type type, string format, string rawText)
        {
            return ToValue(type.ToString(), format, rawText);
        }

        /// <summary>
        /// Convert an object to the String corresponding the Type passed (for display purpose)
        /// </summary>
        /// <param name="type">TYpe</param>
        /// <param name="format"> format</param>
        /// <param name="value"> valore</param>
        /// <returns></returns>
        public static string ToString(string type, string format, Object value)
        {
            string rawText = string.Empty;
            
            // Null gives an empty string whatever the type.
            if (value==null) {
                    return string.Empty ;
            }
            if (type == "System.String")
            {
                rawText = Convert.ToString(value);
            }
            else if (type == "System.Decimal")
            {
                if (string.IsNullOrEmpty(format))
                {
                    rawText = Convert.ToDecimal(value).ToString();
                }
                else
                {
                    // Mirror of ToValue: format "," turns 12.5m into "12,5".
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalSeparator = format;
                    rawText = Convert.ToDecimal(value).ToString(nfi);
                }
            }
            else if (type == "System.DateTime")
            {
                if (string.IsNullOrEmpty(format))
                {
                    rawText = Convert.ToDateTime(value).ToString();
                }
                else
                {
                    rawText = Convert.ToDateTime(value).ToString(format);
                }
            }
            else
            {
                rawText = Convert.ToString(value);
            }

            return rawText;
        }

        /// <summary>
        /// Convert an object to the String corresponding the Type passed (for display purpose)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="format"></param>
        /// <param name="value"></param>
        public static string ToString(System.Type type, string format, Object value)
        {
            return ToString(type.ToString(), format, value);
        }
        /// <summary>
        /// Convert the format US or ITA string to an real double
        /// </summary>
        /// <param name="value">string to convert</param>
        /// <returns>a double value</returns>
        public static double StringToDouble( string value )
        {
            double retVal = 0.0;
            // Any failure, null or unparseable text included, returns 0.0 instead of throwing; ""
            // is mapped to "0" beforehand.
            try
            {
                if (value == "")
                {
                    value = "0";
                }
                // Imposta il formato del numero
                System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                value = value.Trim();
                // The last '.' or ',' is always taken as the decimal separator and earlier ones
                // are dropped: "1.234,56" and "1,234.56" both give 1234.56, while "1.234" gives
                // 1.234.
                int lastSep = Math.Max(value.LastIndexOf('.'), value.LastIndexOf(','));
                if (lastSep >= 0)
                {
                    value = value.Substring(0, lastSep).Replace(".", "").Replace(",", "") + "." + value.Substring(lastSep + 1);
                }
                nfi.NumberDecimalSeparator = ".";
                nfi.NumberGroupSeparator = ",";
                retVal = double.Parse(value, nfi);

            }
            catch
            {

            }

            return retVal;
        }
    }
}
