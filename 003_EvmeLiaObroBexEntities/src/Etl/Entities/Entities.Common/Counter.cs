/*
 * Generates the next value of a formatted sequence code from a pattern in FormatString made of
 * letter runs: y for year, m for month, d for day, o for day of year, p for the progressive number
 * and f for a fixed text. Each run is isolated by stripping the other letters, then read back from
 * ActualValue at the same position to get the previous value. NextValue uses IsProgrToReset to
 * decide whether the progressive restarts, rebuilds the whole code from the date and the run
 * lengths, and stores it in ActualValue, so each call depends on what the previous one left there.
 * Static helpers add prefixes to sequence names and map ResetEvent to and from its letter.
 */
using System;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities.Counter
{
    /// <summary>
    /// Classe base per la definizione di un contatore
    /// </summary>
    public class Count : BaseEntity
	{
		#region Fields

		/// <summary>
		/// Pattern letters; the length of a letter's run in FormatString sets how many characters
		/// that part takes in the generated value, so "mm" gives a two-digit month.
		/// </summary>
		public const string YEAR = "y";
		public const string MONTH = "m";
		public const string DAY = "d";
        public const string ORDINALDAY = "o";
		public const string PROGRESSIVE = "p";
		public const string FIX = "f";

        /// <summary>
        /// Prefixes prepended by FormatAnonymousSequence, FormatWarehouseSequence and
        /// FormatBundleSequence.
        /// </summary>
        public const string ANONYMOUS_PREFIX = "A-";
        public const string WAREHOUSE_PREFIX = "WMS-";
        public const string BUNDLE_PREFIX = "BD-";


        /// <summary>
        /// SEQ annealing/Tempra stack id
        /// </summary>
        public const string ANNEALING_STACK = "AN_STACK";

        /// <summary>
        /// SEQ Assembling Cut
        /// </summary>
        public const string ASS_CUT = "ASSEMBLING_CUT"; //Assembling Cut

        /// <summary>
        /// SEQ Secondary wire rod production order
        /// </summary>
        public const string SLI_SEC_PO = "SEC_COIL_PROD_ORDER";

        /// <summary>
        /// SEQ Production order
        /// </summary>
        public const string PO = "PROD_ORDER";

        /// <summary>
        /// SEQ elello related to program
        /// </summary>
        public const string PROGRAM = "PROGRAM";

        /// <summary>
        /// SEQ Production order reworked
        /// </summary>
        public const string REWORK_PO = "REWORK_PROD_ORDER";

        /// <summary>
        /// SEQ supplier order
        /// </summary>
        public const string SUPPLIER_ORDER = "SUPPLIER_ORDER";

        /// <summary>
        /// SEQ shipment order
        /// </summary>
        public const string SHIPMENT_ORDER = "SHIPMENT_ORDER";

        /// <summary>
        /// SEQ bundle field stock
        /// </summary>
        public const string FIELD_STOCK = "FIELD STOCK";

        /// <summary>
        /// SEQ bundle scrap
        /// </summary>
        public const string SCRAP = "SCRAP";

        /// <summary>
        /// SEQ bundle grinding
        /// </summary>
        public const string GRINDING = "GRINDING";

        /// <summary>
        /// SEQ keeper scrap
        /// </summary>
        public const string BLADE = "BLADE";
        

        #endregion

        #region Nested types

        /// <summary>
        /// Chooses what restarts the progressive: a change of year, month or day compared with the
        /// stored code, or, for Number and any other value, reaching ProgrMaxValue.
        /// </summary>
        public enum ResetEvent
		{
			Year = 0,
			Month = 1,
			Day = 2,
			Number = 3
		}

		#endregion

		#region Properties

		public ResetEvent ProgrResetEvent { get; set; }

		/// <summary>
		/// Checked only when ProgrResetEvent is Number: once the stored progressive is at or above
		/// it, the next value starts again from 1.
		/// </summary>
		public uint ProgrMaxValue { get; set; }

		public string Name { get; set; }

		public string FormatString { get; set; }

		public string FixValue { get; set; }

		/// <summary>
		/// Last generated code; NextValue reads its parts back at the positions of the runs in
		/// FormatString, so it must have the same layout as FormatString.
		/// </summary>
		public string ActualValue { get; set; }

		public Guid Timestamp { get; set; }
		
		#endregion

		#region Private properties
	
		/// <summary>
		/// Removes every other pattern letter and trims surrounding spaces, leaving the o run:
		/// "yyyyoooppp" gives "ooo". Any character that is not a pattern letter, such as a
		/// separator, stays in the result; the other FormatString* properties work the same way for
		/// their own letter.
		/// </summary>
		private string FormatStringOrdinalDay
		{
			get 
			{ 
				string format = FormatString.Replace(YEAR, "");
				format = format.Replace(MONTH, "");
				format = format.Replace(DAY, "");
				format = format.Replace(PROGRESSIVE, "");
				format = format.Replace(FIX, "");
				
				return format.Trim();
			}
		}

		private string FormatStringMonth
		{
			get 
			{ 
				var format = FormatString.Replace(YEAR, "");
				format = format.Replace(DAY, "");
				format = format.Replace(ORDINALDAY, "");
				format = format.Replace(PROGRESSIVE, "");
				format = format.Replace(FIX, "");
				
				return format.Trim();
			}
		}

		private string FormatStringDay
		{
			get 
			{ 
				var format = FormatString.Replace(YEAR, "");
				format = format.Replace(MONTH, "");
				format = format.Replace(ORDINALDAY, "");
				format = format.Replace(PROGRESSIVE, "");
				format = format.Replace(FIX, "");
			
				return format.Trim();
			}
		}

		private string FormatStringYear
		{
			get 
			{ 
				var format = FormatString.Replace(MONTH, "");
				format = format.Replace(DAY, "");
                format = format.Replace(ORDINALDAY, "");
				format = format.Replace(PROGRESSIVE, "");
				format = format.Replace(FIX, "");
			
				return format.Trim();
			}
		}

		private string FormatStringProgr
		{
			get 
			{ 
				var format = FormatString.Replace(YEAR, "");
				format = format.Replace(DAY, "");
                format = format.Replace(ORDINALDAY, "");
				format = format.Replace(MONTH, "");
				format = format.Replace(FIX, "");
			
				return format.Trim();
			}
		}
	
		private string FormatStringFix
		{
			get 
			{ 
				var format = FormatString.Replace(YEAR, "");
				format = format.Replace(MONTH, "");
				format = format.Replace(DAY, "");
				format = format.Replace(ORDINALDAY, "");
				format = format.Replace(PROGRESSIVE, "");

				return format.Trim();
			}
		}

		private string OrdinalDayActualValue
		{
			get
			{
				string actualValue = string.Empty;

				if (FormatStringOrdinalDay != string.Empty)
				{ 
					// Reads the part of the previous code under the o run, located by the run's
					// position in FormatString; with no o run the result is empty, and ActualValue
					// must reach at least to the end of the run, otherwise Substring throws.
					actualValue = ActualValue.Substring(FormatString.IndexOf(FormatStringOrdinalDay), FormatStringOrdinalDay.Length);
				}

				return actualValue;
			}
		}

		private string MonthActualValue
		{
			get 
			{ 
				string actualValue = string.Empty;
				
				if (FormatStringMonth != string.Empty)
				{ 
					// Example: FormatString "mmpppp" with ActualValue "070042" gives "07" here and
					// "0042" from ProgrActualValue.
					actualValue = ActualValue.Substring(FormatString.IndexOf(FormatStringMonth), FormatStringMonth.Length);
				}

				return actualValue;
			}
		}

		private string YearActualValue
		{
			get 
			{ 
				string actualValue = string.Empty;
				
				if (FormatStringYear != string.Empty)
				{ 
					actualValue = ActualValue.Substring(FormatString.IndexOf(FormatStringYear), FormatStringYear.Length);
				}

				return actualValue;
			}
		}

		private string DayActualValue
		{
			get 
			{ 
				string actualValue = string.Empty;
				
				if (FormatStringDay != string.Empty)
				{ 
					actualValue = ActualValue.Substring(FormatString.IndexOf(FormatStringDay), FormatStringDay.Length);
				}

				return actualValue;
			}
		}

		private string ProgrActualValue
		{
			get 
			{ 
				string actualValue = string.Empty;
				
				if (FormatStringProgr != string.Empty)
				{ 
					// Feeds both the reset check and NextValue, which parse it as an unsigned
					// number.
					actualValue = ActualValue.Substring(FormatString.IndexOf(FormatStringProgr), FormatStringProgr.Length);
				}

				return actualValue;
			}
		}

		private String OrdinalDayNowValue
		{
			get 
			{
				string nowValue = string.Empty;
				
				if (FormatStringOrdinalDay != string.Empty)
                {
					// Pads to the run length, then keeps only the rightmost characters, so the run
					// both fills and truncates: day 45 with "ooo" gives "045", day 5 with "o"
					// gives "5", and day 45 with "o" also gives "5".
					nowValue = ServerDateTime.Now.DayOfYear.ToString().PadLeft(FormatStringOrdinalDay.Length, '0');
					nowValue = nowValue.Substring(nowValue.Length - FormatStringOrdinalDay.Length);
		    	}
		    
				return nowValue;
			}
		}

		private String MonthNowValue
		{
			get 
			{
				string nowValue = string.Empty;
				
				if (FormatStringMonth != string.Empty)
                {
					nowValue = ServerDateTime.Now.Month.ToString().PadLeft(FormatStringMonth.Length, '0');
					// Same rule for the month: month 7 with "mm" gives "07", month 11 with "m"
					// gives "1".
					nowValue = nowValue.Substring(nowValue.Length - FormatStringMonth.Length);
		    	}

		    	return nowValue;
			}
		}

		private String DayNowValue
		{
			get 
			{
				string nowValue = string.Empty;
				
				if (FormatStringDay != string.Empty)
                {
					nowValue = ServerDateTime.Now.Day.ToString().PadLeft(FormatStringDay.Length, '0');
					nowValue = nowValue.Substring(nowValue.Length - FormatStringDay.Length);
		    	}

				return nowValue;
			}
		}

		private String YearNowValue
		{
			get 
			{
				string nowValue = string.Empty;
				
				if (FormatStringYear != string.Empty)
                {
					nowValue = ServerDateTime.Now.Year.ToString().PadLeft(FormatStringYear.Length, '0');
					// A two-letter run keeps the last two digits of the year, and a four-letter
					// run keeps the full year.
					nowValue = nowValue.Substring(nowValue.Length - FormatStringYear.Length);
		    	}
		    
				return nowValue;
			}
		}
	
		#endregion

		#region Private methods
	
		private bool IsProgrToReset()
		{
			bool toReset = false;

			// A date-based reset fires when the current date part differs from the one stored in
			// ActualValue; with ResetEvent.Month and no m run, both sides are empty, so the
			// progressive never restarts.
			switch(ProgrResetEvent)
			{
				case ResetEvent.Month:
					toReset = (MonthNowValue != MonthActualValue);
				break;

				case ResetEvent.Day:
                    // Compares both the day of the month and the day of the year, so a pattern
                    // that uses either run restarts daily.
                    toReset = (DayNowValue != DayActualValue || OrdinalDayNowValue != OrdinalDayActualValue);
				break;

				case ResetEvent.Year:
					toReset = (YearNowValue != YearActualValue);
				break;
				
				default:
                    // An empty progressive counts as 0. With ProgrMaxValue 999 and a stored "0999"
                    // this resets, and the next progressive is 1.
                    toReset = ProgrMaxValue <= Convert.ToUInt32(string.IsNullOrEmpty(ProgrActualValue) ? "0" : ProgrActualValue);
				break;
			}

			return toReset;
		}

		#endregion

		#region Generazione nuovo valore

		public Count NextValue()
		{
			// A reset substitutes "0", so the incremented progressive starts at 1.
			string actualProgrValue = IsProgrToReset() ? "0" : ProgrActualValue;

			// Adds one and pads to the p run length: "0041" becomes "0042". PadLeft never
			// shortens, so a number wider than the run makes the whole code longer.
			string nextProgrValue = (Convert.ToUInt32(actualProgrValue) + 1).ToString().PadLeft(FormatStringProgr.Length, '0');
			
			// Starts from the pattern and replaces each run with its value; String.Replace swaps
			// every occurrence of the run.
			string actualValue = String.Copy(FormatString);
			
			if (FormatStringYear != string.Empty)
				actualValue = actualValue.Replace(FormatStringYear, YearNowValue);
			
			if (FormatStringMonth != string.Empty)
				actualValue = actualValue.Replace(FormatStringMonth, MonthNowValue);
			
			if (FormatStringDay != string.Empty)
				actualValue = actualValue.Replace(FormatStringDay, DayNowValue);

            if (FormatStringOrdinalDay != string.Empty)
                actualValue = actualValue.Replace(FormatStringOrdinalDay, OrdinalDayNowValue);

			if (FormatStringProgr != string.Empty)
				actualValue = actualValue.Replace(FormatStringProgr, nextProgrValue);

            // The fixed text goes in last, so its letters are not caught by the earlier
            // replacements. It takes the first FormatStringFix.Length characters of FixValue,
            // which must be at least that long, and the pattern needs an f run, because Replace
            // throws on an empty search string.
            if (!string.IsNullOrEmpty(FixValue))
                actualValue = actualValue.Replace(FormatStringFix, FixValue.Substring(0, FormatStringFix.Length));

            // Overwrites the stored code and returns this same instance, so the next call resets
            // and increments from this result.
            ActualValue = actualValue;

			return this;
		}

        /// <summary>
        /// Same steps as NextValue(), but every date part comes from now instead of
        /// ServerDateTime.Now, which lets a caller build the code for a chosen date.
        /// </summary>
        public Count NextValue(DateTime now)
        {
            string actualProgrValue = IsProgrToReset(now) ? "0" : ProgrActualValue;

            string nextProgrValue = (Convert.ToUInt32(actualProgrValue) + 1).ToString().PadLeft(FormatStringProgr.Length, '0');

            string actualValue = String.Copy(FormatString);

            if (FormatStringYear != string.Empty)
                actualValue = actualValue.Replace(FormatStringYear, YearNowValueDate(now));

            if (FormatStringMonth != string.Empty)
                actualValue = actualValue.Replace(FormatStringMonth, MonthNowValueDate(now));

            if (FormatStringDay != string.Empty)
                actualValue = actualValue.Replace(FormatStringDay, DayNowValueDate(now));

            if (FormatStringOrdinalDay != string.Empty)
                actualValue = actualValue.Replace(FormatStringOrdinalDay, OrdinalDayNowValueDate(now));

            if (FormatStringProgr != string.Empty)
                actualValue = actualValue.Replace(FormatStringProgr, nextProgrValue);

            if (!string.IsNullOrEmpty(FixValue))
                actualValue = actualValue.Replace(FormatStringFix, FixValue.Substring(0, FormatStringFix.Length));

            ActualValue = actualValue;

            return this;
        }

        /// <summary>
        /// Same decision as IsProgrToReset(), with the current date parts taken from now.
        /// </summary>
        private bool IsProgrToReset(DateTime now)
        {
            bool toReset = false;

            switch (ProgrResetEvent)
            {
                case ResetEvent.Month:
                    toReset = (MonthNowValueDate(now) != MonthActualValue);
                    break;

                case ResetEvent.Day:
                    toReset = (DayNowValueDate(now) != DayActualValue || OrdinalDayNowValueDate(now) != OrdinalDayActualValue);
                    break;

                case ResetEvent.Year:
                    toReset = (YearNowValueDate(now) != YearActualValue);
                    break;

                default:
                    toReset = ProgrMaxValue <= Convert.ToUInt32(string.IsNullOrEmpty(ProgrActualValue) ? "0" : ProgrActualValue);
                    break;
            }

            return toReset;
        }

        /// <summary>
        /// This helper and the three below mirror the *NowValue properties, padding and truncating
        /// the given date's part to its run length.
        /// </summary>
        private String MonthNowValueDate(DateTime now)
        {
            string nowValue = string.Empty;
            if (FormatStringMonth != string.Empty)
            {
                nowValue = now.Month.ToString().PadLeft(FormatStringMonth.Length, '0');
                nowValue = nowValue.Substring(nowValue.Length - FormatStringMonth.Length);
            }
            return nowValue;
        }

        private String DayNowValueDate(DateTime now)
        {
            string nowValue = string.Empty;

            if (FormatStringDay != string.Empty)
            {
                nowValue = now.Day.ToString().PadLeft(FormatStringDay.Length, '0');
                nowValue = nowValue.Substring(nowValue.Length - FormatStringDay.Length);
            }

            return nowValue;
        }

        private String OrdinalDayNowValueDate(DateTime now)
        {
            string nowValue = string.Empty;

            if (FormatStringOrdinalDay != string.Empty)
            {
                nowValue = now.DayOfYear.ToString().PadLeft(FormatStringOrdinalDay.Length, '0');
                nowValue = nowValue.Substring(nowValue.Length - FormatStringOrdinalDay.Length);
            }

            return nowValue;
        }

        private String YearNowValueDate(DateTime now)
        {
            string nowValue = string.Empty;

            if (FormatStringYear != string.Empty)
            {
                nowValue = now.Year.ToString().PadLeft(FormatStringYear.Length, '0');
                nowValue = nowValue.Substring(nowValue.Length - FormatStringYear.Length);
            }

            return nowValue;
        }

        #endregion

        #region Static formatting methods

        public static string FormatAnonymousSequence(string name)
        {
            // Only concatenates: FormatAnonymousSequence("X") gives "A-X", and a null name gives
            // just the prefix.
            return ANONYMOUS_PREFIX + name;
        }

        public static string FormatWarehouseSequence(string name)
        {
            return WAREHOUSE_PREFIX + name;
        }

        public static string FormatBundleSequence(string name)
        {
            return BUNDLE_PREFIX + name;
        }

		#endregion

		#region Ctors

		public Count():base()
		{ }

        #endregion

        #region Metodi statici di utilità

        /// <summary>
        /// Uses the same letters as the pattern constants; Number and any undefined value map to
        /// "p".
        /// </summary>
        public static string ResetEventToString(ResetEvent value)
        {
            switch (value)
            {
                case ResetEvent.Year:
                    return "y";
                case ResetEvent.Month:
                    return "m";
                case ResetEvent.Day:
                    return "d";
                default:
                    return "p";
            }
        }

        /// <summary>
        /// Inverse of ResetEventToString. Convert.ToString turns null into an empty string, so both
        /// null and any unknown text give Number.
        /// </summary>
        public static ResetEvent StringToResetEvent(Object value)
        {
            switch (Convert.ToString(value))
            {
                case "y":
                    return ResetEvent.Year;
                case "m":
                    return ResetEvent.Month;
                case "d":
                    return ResetEvent.Day;
                default:
                    return ResetEvent.Number;
            }
        }

        #endregion
    }
}
