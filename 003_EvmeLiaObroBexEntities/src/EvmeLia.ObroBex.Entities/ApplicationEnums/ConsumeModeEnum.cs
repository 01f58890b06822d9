/*
 * Wraps a ConsumeMode value together with its database text, so a mode can be built from either
 * side and shown with a translated name. The constructors fill both fields through the static pair
 * ConsumeModeEnumToDb and DbToConsumeModeEnum. These use the same six text constants and fall back
 * to Manual for anything unmatched. ToList builds one wrapper per ConsumeMode member, and each
 * wrapper returns its localized name through ToString.
 */
using System;
using System.Collections.Generic;

using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public class ConsumeModeEnum
    {
        #region Database Value Constants

        private const string DB_CONSUME_MODE_MANUAL = "MANUAL";
        private const string DB_CONSUME_MODE_COUPLING = "COUPLING";
        private const string DB_CONSUME_MODE_TRACKING = "TRACKING";

        private const string DB_CONSUME_MODE_BALANCED_MANUAL = "BAL_MANUAL";
        private const string DB_CONSUME_MODE_BALANCED_TRACKING_AT_CONSUMPTION = "BAL_TRAC_C";
        private const string DB_CONSUME_MODE_BALANCED_TRACKING_AT_PRODUCTION = "BAL_TRAC_P"; // identifica se al bilanciamento avviene sul componente o su un SL con lo stesso qtabase


        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Both backing fields are set only in the constructors and no setter exists, so a wrapper
        /// keeps the same value and text after it is built.
        /// </summary>
        private ConsumeMode _value;
        public ConsumeMode Value { get { return _value; } }


        private string _dbText;
        /// <summary> Database string </summary>
        public string DbText { get { return _dbText; } }

        #endregion

        #region Public Members

        /// <summary>
        /// Costruttore Classe (Oggetto di comodo per la selezione dell'enumerativo)
        /// senza la scelta di valori di Default (viene caricato sul costruttore 
        /// l'enumerativo e lasciata al codice chiamante la gestione di quest'ultimo)
        /// </summary>
        /// <param name="value">Valore Enumerativo</param>
        public ConsumeModeEnum(ConsumeMode value)
        {
            _value = value;
            // The text is derived from the value, so DbText is always one of the six constants
            // here. A value without its own case gets "MANUAL".
            _dbText = ConsumeModeEnumToDb(value);
        }

        public ConsumeModeEnum(string dbText)
        {
            // The text is kept exactly as given, even when it is unrecognized. For example, "XYZ"
            // gives Value Manual but DbText "XYZ", so DbText from this constructor need not equal
            // ConsumeModeEnumToDb(Value).
            _dbText = dbText;
            _value = DbToConsumeModeEnum(dbText) ?? ConsumeMode.Manual;
        }

        /// <summary> classic ToString override </summary>
        /// <returns> localized enumeration value description </returns>
        public override string ToString()
        {
            // The translation key is the mode name with a "ConsumeMode." prefix, for example
            // "ConsumeMode.BalancedTC" for BalancedTC.
            return QuickTranslator.Translate("ConsumeMode." + _value.ToString());
        }

        #endregion

        #region Static Conversions

        public static string ConsumeModeEnumToDb(ConsumeMode value)
        {
            string ret = string.Empty;

            switch (value)
            {
                case ConsumeMode.Manual:
                    ret = DB_CONSUME_MODE_MANUAL;
                    break;
                case ConsumeMode.Coupling:
                    ret = DB_CONSUME_MODE_COUPLING;
                    break;
                case ConsumeMode.Tracking:
                    ret = DB_CONSUME_MODE_TRACKING;
                    break;
                case ConsumeMode.BalancedM:
                    ret = DB_CONSUME_MODE_BALANCED_MANUAL;
                    break;
                case ConsumeMode.BalancedTC:
                    ret = DB_CONSUME_MODE_BALANCED_TRACKING_AT_CONSUMPTION;
                    break;
                case ConsumeMode.BalancedTP:
                    ret = DB_CONSUME_MODE_BALANCED_TRACKING_AT_PRODUCTION;
                    break;
                // An enum value with no case of its own, such as a number cast to ConsumeMode, is
                // stored as "MANUAL".
                default:
                    ret = DB_CONSUME_MODE_MANUAL;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// The return type is nullable, but the default branch assigns Manual. Every input
        /// therefore returns a value, including null or an unknown code such as "BAL".
        /// </summary>
        public static ConsumeMode? DbToConsumeModeEnum(string value)
        {
            ConsumeMode? ret = null;

            switch (value)
            {
                case DB_CONSUME_MODE_MANUAL:
                    ret = ConsumeMode.Manual;
                    break;
                case DB_CONSUME_MODE_COUPLING:
                    ret = ConsumeMode.Coupling;
                    break;
                case DB_CONSUME_MODE_TRACKING:
                    ret = ConsumeMode.Tracking;
                    break;
                case DB_CONSUME_MODE_BALANCED_MANUAL:
                    ret = ConsumeMode.BalancedM;
                    break;
                case DB_CONSUME_MODE_BALANCED_TRACKING_AT_CONSUMPTION:
                    ret = ConsumeMode.BalancedTC;
                    break;
                case DB_CONSUME_MODE_BALANCED_TRACKING_AT_PRODUCTION:
                    ret = ConsumeMode.BalancedTP;
                    break;
                default:
                    ret = ConsumeMode.Manual;
                    break;
            }

            return ret;
        }
                
        public static IList<ConsumeModeEnum> ToList()
        {
            IList<ConsumeModeEnum> lst = new List<ConsumeModeEnum>();

            // Enum.GetValues returns the members sorted by their underlying values. Each new
            // wrapper computes its own DbText through ConsumeModeEnumToDb.
            foreach (ConsumeMode tt in Enum.GetValues(typeof(ConsumeMode)))
            {
                lst.Add(new ConsumeModeEnum(tt));
            }
            return lst;
        }

        #endregion
    }
}
