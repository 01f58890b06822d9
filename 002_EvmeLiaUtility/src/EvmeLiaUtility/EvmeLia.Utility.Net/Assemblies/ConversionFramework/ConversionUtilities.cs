/*
 * Parses strings to double and decimal, and formats decimal to string, with '.' fixed as the
 * decimal point and ',' as the group separator whatever the current culture. Parsing never throws:
 * any failure, including null input, is caught and gives 0.
 */
using System;
using System.Globalization;

namespace Evmelia.ObroBex.Net.Conversion
{
    public class ConversionUtilities
    {
        public static double StringToDouble(string value)
        {
            double decValue = 0;
            try
            {
                // An empty string is read as 0. A null input fails at Trim, lands in the catch and
                // also returns 0.
                if (value == "")
                {
                    value = "0";
                }
                NumberFormatInfo provider = new NumberFormatInfo();
                value = value.Trim();
                // Commas become decimal points only when there is no '.': "3,5" gives 3.5 and
                // "1,234" gives 1.234, while "1,234.5" keeps its comma as a group separator and
                // gives 1234.5.
                value = value.IndexOf('.') < 0 ? value.Replace(',', '.') : value;
                provider.NumberDecimalSeparator = ".";
                provider.NumberGroupSeparator = ",";
                // Any format or overflow error is swallowed, so 0 is returned and cannot be told
                // apart from a real "0".
                decValue = Double.Parse(value, provider);
            }
            catch
            { }
            return decValue;
        }

        public static decimal StringToDecimal(string value)
        {
            decimal decValue;
            decValue = 0;
            try
            {
                if (value == "")
                {
                    value = "0";
                }
                NumberFormatInfo provider = new NumberFormatInfo();
                value = value.Trim();
                value = value.IndexOf('.') < 0 ? value.Replace(',', '.') : value;
                provider.NumberDecimalSeparator = ".";
                provider.NumberGroupSeparator = ",";
                decValue = Decimal.Parse(value, provider);
            }
            catch
            { }
            return decValue;
        }

        public static string DecimalToString(decimal value)
        {
            string res = string.Empty;
            try
            {
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";
                provider.NumberGroupSeparator = ",";
                // The default general format uses no grouping, so 1234.5m becomes "1234.5". On
                // failure the result stays string.Empty.
                res = value.ToString(provider);
            }
            catch
            { }
            return res;
        }
    }
}
