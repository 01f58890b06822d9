/*
 * Wraps a RecipeEntityType value so it can be saved as a short text code, shown as translated
 * text, or offered in a list of choices. Conversion runs both ways through two static switch
 * methods that share the private code constants. The constructor, DbText and ToList all go through
 * those methods. Values or codes with no matching case fall back to None and "NONE", so an
 * unmatched code produces None instead of an error.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Recipe.ApplicationEnums
{
    public class RecipeEntityTypeEnum
    {
        /// <summary>
        /// Both switches use these constants, so editing one changes writing and reading together;
        /// codes already saved under the old text would then read back as None.
        /// </summary>
        private const string DB_RECIPE_ENTITY_TYPE_NONE = "NONE";
        private const string DB_RECIPE_ENTITY_TYPE_OPERATION = "OPR";
        private const string DB_RECIPE_ENTITY_TYPE_BATCH = "BATCH";
        private const string DB_RECIPE_ENTITY_TYPE_PO = "PO";
        private const string DB_RECIPE_ENTITY_TYPE_PRODUCT_CODE = "PRODCODE";
        private const string DB_RECIPE_ENTITY_TYPE_BENCH = "BENCH";
        private const string DB_RECIPE_ENTITY_TYPE_HEAT = "HEAT";
        private const string DB_RECIPE_ENTITY_TYPE_WEEK = "WEEK";
        private const string DB_RECIPE_ENTITY_TYPE_DAY = "DAY";
        private const string DB_RECIPE_ENTITY_TYPE_SHIFT = "SHIFT";

        private string _dbText;
        private RecipeEntityType _value;

        public RecipeEntityTypeEnum(RecipeEntityType value)
        {
            _value = value;
            _dbText = RecipeEntityTypeEnumToDb(value);
        }

        /// <summary>
        /// The setter changes only _value; LocalText and DbText read the value on every call, so
        /// they follow the change.
        /// </summary>
        public RecipeEntityType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string LocalText
        {
            get
            {
                // The translation key is the class name, a dot and the enum member name, for
                // example "RecipeEntityTypeEnum.ProductionOrder"; renaming a member therefore
                // changes its key.
                return Evmelia.ObroBex.Entities.Language.QuickTranslator.Translate("RecipeEntityTypeEnum." + _value.ToString());

            }
        }

        public string DbText
        {
            // Computed from Value on each read, not from the field set in the constructor.
            get { return RecipeEntityTypeEnumToDb(this.Value); }
        }

        /// <summary>
        /// For example, ProductionOrder returns "PO"; None, and any value that has no case here,
        /// returns "NONE".
        /// </summary>
        public static string RecipeEntityTypeEnumToDb(RecipeEntityType value)
        {
            switch (value)
            {
                case RecipeEntityType.Batch:
                    return DB_RECIPE_ENTITY_TYPE_BATCH;

                case RecipeEntityType.Operation:
                    return DB_RECIPE_ENTITY_TYPE_OPERATION;

                case RecipeEntityType.ProductionOrder:
                    return DB_RECIPE_ENTITY_TYPE_PO;

                case RecipeEntityType.ProductCode:
                    return DB_RECIPE_ENTITY_TYPE_PRODUCT_CODE;

                case RecipeEntityType.Bench:
                    return DB_RECIPE_ENTITY_TYPE_BENCH;

                case RecipeEntityType.Heat:
                    return DB_RECIPE_ENTITY_TYPE_HEAT;

                case RecipeEntityType.Week:
                    return DB_RECIPE_ENTITY_TYPE_WEEK;
                    
                case RecipeEntityType.Day:
                    return DB_RECIPE_ENTITY_TYPE_DAY;
                    
                case RecipeEntityType.Shift:
                    return DB_RECIPE_ENTITY_TYPE_SHIFT;
                    

                default:
                    return DB_RECIPE_ENTITY_TYPE_NONE;
            }
        }

        /// <summary>
        /// The cast requires a string: null reaches the default branch and gives None, while a
        /// non-string object throws InvalidCastException. Matching is exact and case-sensitive, so
        /// "po" gives None.
        /// </summary>
        public static RecipeEntityType DbRecipeEntityTypeToEnum(object value)
        {
            switch ((string)value)
            {
                case DB_RECIPE_ENTITY_TYPE_BATCH:
                    return RecipeEntityType.Batch;

                case DB_RECIPE_ENTITY_TYPE_OPERATION:
                    return RecipeEntityType.Operation;

                case DB_RECIPE_ENTITY_TYPE_PO:
                    return RecipeEntityType.ProductionOrder;

                case DB_RECIPE_ENTITY_TYPE_PRODUCT_CODE:
                    return RecipeEntityType.ProductCode;

                case DB_RECIPE_ENTITY_TYPE_HEAT:
                    return RecipeEntityType.Heat;

                case DB_RECIPE_ENTITY_TYPE_BENCH:
                    return RecipeEntityType.Bench;

                case DB_RECIPE_ENTITY_TYPE_WEEK:
                    return RecipeEntityType.Week;

                case DB_RECIPE_ENTITY_TYPE_DAY:
                    return RecipeEntityType.Day;

                case DB_RECIPE_ENTITY_TYPE_SHIFT:
                    return RecipeEntityType.Shift;

                default:
                    return RecipeEntityType.None;
            }
        }

      
        /// <summary>
        /// Returns the translated text, so controls that display these objects show the localized
        /// name.
        /// </summary>
        public override string ToString()
        {
            return this.LocalText;
        }

        /// <summary>
        /// Builds a new list on each call, with None first; this order is independent of the switch
        /// order. A new member has to be added here, to the constants and to both switches.
        /// </summary>
        public static IList<RecipeEntityTypeEnum> ToList()
        {
            IList<RecipeEntityTypeEnum> ll = new List<RecipeEntityTypeEnum>();

            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.None));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Batch));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.ProductionOrder));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.ProductCode));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Operation));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Bench));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Heat));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Week));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Day));
            ll.Add(new RecipeEntityTypeEnum(RecipeEntityType.Shift));
            return ll;

        }

    }
}
