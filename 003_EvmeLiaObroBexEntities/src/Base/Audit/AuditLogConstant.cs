/*
 * Holds the audit log vocabulary as string constants: entity types, whose field names start with
 * ENTITY_TYPE_, and operation types, whose field names start with OPERATION_TYPE_. Two methods
 * build selectable lists by reflection over the class's own public const fields. They pick fields
 * by name and return the values sorted, with an empty entry first. Adding, renaming or removing a
 * constant therefore changes those lists with no other edit, and the field name, not the value,
 * decides which list a constant joins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Base.Audit
{
    public static class AuditLogConstant
    {
        #region ENTITY_TYPE

        /// <summary>
        /// GetListAuditEntityType picks up every const whose name contains ENTITY_TYPE, so a new
        /// entry only needs that name pattern to appear in the list.
        /// </summary>
        public const string ENTITY_TYPE_UNKNOWN = "UNKNOWN";
        public const string ENTITY_TYPE_BATCH = "BATCH";
        public const string ENTITY_TYPE_BATCH_CONSUME = "BATCH_CONSUME";
        public const string ENTITY_TYPE_BATCH_TRAC = "BATCH_TRAC";
        public const string ENTITY_TYPE_SCRAP = "SCRAP";
        public const string ENTITY_TYPE_BATCH_DEFECT = "BATCH_DEFECT";
        public const string ENTITY_TYPE_PO = "PO";
        public const string ENTITY_TYPE_OPR = "OPR";
        public const string ENTITY_TYPE_STOP = "STOP";
        public const string ENTITY_TYPE_STOP_REASON = "STOP_REASON";
        public const string ENTITY_TYPE_STOP_REASON_GROUP = "STOP_REASON_GROUP";
        public const string ENTITY_TYPE_SO = "SO";
        public const string ENTITY_TYPE_SUPPLIER_ORDER = "SUPPLIER_ORDER";
        public const string ENTITY_TYPE_BUNDLE = "BUNDLE";
        public const string ENTITY_TYPE_BUNDLE_FORMAT = "BUNDLE_FORMAT";
        public const string ENTITY_TYPE_BENCH = "BENCH";
        public const string ENTITY_TYPE_DOC = "DOC";
        public const string ENTITY_TYPE_PPL = "PPL";
        public const string ENTITY_TYPE_PPL_ROW = "PPL_ROW";
        public const string ENTITY_TYPE_PROD = "PROD";
        public const string ENTITY_TYPE_PROD_GROUP = "PROD_GROUP";
        public const string ENTITY_TYPE_PROD_SPEED = "PROD_SPEED";
        public const string ENTITY_TYPE_USER = "USER";
        public const string ENTITY_TYPE_USER_GROUP = "USER_GROUP";
        public const string ENTITY_TYPE_APP_MODULE = "APP_MODULE";
        public const string ENTITY_TYPE_TAG = "TAG";
        public const string ENTITY_TYPE_WORKCENTER_OPTION = "WORKCENTER_OPTION";
        public const string ENTITY_TYPE_PULPIT = "PULPIT";
        public const string ENTITY_TYPE_LABEL = "LABEL";
        public const string ENTITY_TYPE_WORKCENTER = "WORKCENTER";
        public const string ENTITY_TYPE_WORKCENTER_AREA = "WORKCENTER_AREA";
        /// <summary>
        /// This value is the prefix GetListAuditOperationType matches against field names, so
        /// changing it changes which constants that list collects; its own name contains
        /// ENTITY_TYPE, so it appears in the entity list.
        /// </summary>
        public const string ENTITY_TYPE_OPERATION_TYPE = "OPERATION_TYPE";
        public const string ENTITY_TYPE_GENERIC_ENTITY = "GENERIC_ENTITY";
        public const string ENTITY_TYPE_PARAMETER = "PARAMETER";
        public const string ENTITY_TYPE_COUNTER = "COUNTER";
        public const string ENTITY_TYPE_FEATURE_DEFINITION = "FEATURE_DEFINITION";
        public const string ENTITY_TYPE_FEAT_GROUP_MAP = "FEAT_GROUP_MAP";
        public const string ENTITY_TYPE_FEATURE_REPOSITORY = "FEATURE_REPOSITORY";
        public const string ENTITY_TYPE_SIMPLE_DOUBLE_LIST = "SIMPLE_DOUBLE_LIST";
        public const string ENTITY_TYPE_REPORT = "REPORT";
        public const string ENTITY_TYPE_FUNCTIONALITY = "FUNCTIONALITY";
        public const string ENTITY_TYPE_SHIFT = "SHIFT";
        public const string ENTITY_TYPE_USER_SHIFT = "USER_SHIFT";
        public const string ENTITY_TYPE_WRK_SHIFT = "WRK_SHIFT";
        public const string ENTITY_TYPE_WRK_SHIFT_SCH = "WRK_SHIFT_SCH";
        public const string ENTITY_TYPE_USER_MAINTENANCE = "USER_MAINTENANCE";
        public const string ENTITY_TYPE_STOP_DET_REASON = "STOP_DET_REASON";
        public const string ENTITY_TYPE_ADVISE_DETAIL = "ADVISE_DETAIL";
        public const string ENTITY_TYPE_GRID_LAYOUT = "GRID_LAYOUT";
        public const string ENTITY_TYPE_ENTITY_VALIDATOR = "ENTITY_VALIDATOR";
        public const string ENTITY_TYPE_DOC_CATEGORY = "DOC_CATEGORY";
        public const string ENTITY_TYPE_DOC_MAPPING = "DOC_MAPPING";
        public const string ENTITY_TYPE_DOC_PERMISSION = "DOC_PERMISSION";
        public const string ENTITY_TYPE_BLADE = "BLADE";
        public const string ENTITY_TYPE_ROLL = "ROLL";
        public const string ENTITY_TYPE_ROLL_DOWNHILL = "ROLL_DOWNHILL";
        public const string ENTITY_TYPE_ROLL_TOOLSET = "ROLL_TOOLSET";
        public const string ENTITY_TYPE_ROLL_TOOLSET_ROLL = "ROLL_TOOLSET_ROLL";
        public const string ENTITY_TYPE_ROLL_WRK_CONF = "ROLL_WRK_CONF";
        public const string ENTITY_TYPE_ROLL_WRK_CONF_POS = "ROLL_WRK_CONF_POS";
        public const string ENTITY_TYPE_ROLL_GRIND = "ROLL_GRIND";
        public const string ENTITY_TYPE_ROLL_GRIND_ROLL = "ROLL_GRIND_ROLL";
        public const string ENTITY_TYPE_ROLL_RECIPE = "ROLL_RECIPE";
        public const string ENTITY_TYPE_BOM_MASTER = "BOM_MASTER";
        public const string ENTITY_TYPE_BOM_DETAIL = "BOM_DETAIL";
        public const string ENTITY_TYPE_QLT_SAMPLE = "QLT_SAMPLE";
        public const string ENTITY_TYPE_QLT_PAPER = "QLT_PAPER";
        public const string ENTITY_TYPE_QLT_PAPER_TEMPLATE = "QLT_PAPER_TEMPLATE";
        public const string ENTITY_TYPE_QLT_PAPER_LARG = "QLT_PAPER_LARG";
        public const string ENTITY_TYPE_QLT_PAPER_LARG_GRP = "QLT_PAPER_LARG_GRP";
        public const string ENTITY_TYPE_QLT_PAPER_PULPIT = "QLT_PAPER_PULPIT";
        public const string ENTITY_TYPE_QLT_PAPER_WRK = "QLT_PAPER_WRK";
        public const string ENTITY_TYPE_QLT_PAPER_LARG_TMP = "QLT_PAPER_LARG_TMP";
        public const string ENTITY_TYPE_TOLLERANCE = "TOLLERANCE";
        public const string ENTITY_TYPE_RECIPE = "RECIPE";
        public const string ENTITY_TYPE_RECIPE_FEATURES = "RECIPE_FEATURES";
        public const string ENTITY_TYPE_RECIPE_CONCRETE = "RECIPE_CONCRETE";
        public const string ENTITY_TYPE_RECIPE_CONCR_FEAT = "RECIPE_CONCR_FEAT";
        public const string ENTITY_TYPE_RECIPE_MAP = "RECIPE_MAP";
        public const string ENTITY_TYPE_SHIP_BATCH = "SHIP_BATCH";
        public const string ENTITY_TYPE_SHIPMENT = "SHIPMENT";
        public const string ENTITY_TYPE_SHIP_ROW = "SHIP_ROW";
        public const string ENTITY_TYPE_ASS_CUT = "ASS_CUT";
        public const string ENTITY_TYPE_ASS_CUT_PICKING = "ASS_CUT_PICKING";
        public const string ENTITY_TYPE_ASS_CUT_TEMPLATE = "ASS_CUT_TEMPLATE";
        public const string ENTITY_TYPE_ABS_REASON_GROUP = "ABS_REASON_GROUP";
        public const string ENTITY_TYPE_ABS_REASON = "ABS_REASON";
        public const string ENTITY_TYPE_INVENTORY = "INVENTORY";
        public const string ENTITY_TYPE_INVENTORY_ROW = "INVENTORY_ROW";
        public const string ENTITY_TYPE_WAREHOUSE_REASON = "WAREHOUSE_REASON";
        public const string ENTITY_TYPE_WAREHOUSE = "WAREHOUSE";
        public const string ENTITY_TYPE_WAREHOUSE_STAKEH = "WAREHOUSE_STAKEH";
        public const string ENTITY_TYPE_WAREHOUSE_FISCAL_Y = "WAREHOUSE_FISCAL_Y";
        public const string ENTITY_TYPE_WAREHOUSE_WRK_GRP = "WAREHOUSE_WRK_GRP";

        #endregion

        #region OPERATION TYPE

        /// <summary>
        /// GetListAuditOperationType collects every const whose name starts with OPERATION_TYPE,
        /// and the list shows values, e.g. "ADD", not field names.
        /// </summary>
        public const string OPERATION_TYPE_UNK = "UNK";
        public const string OPERATION_TYPE_ADD = "ADD";
        public const string OPERATION_TYPE_UPD = "UPD";
        public const string OPERATION_TYPE_SAV = "SAV";
        public const string OPERATION_TYPE_DEL = "DEL";
        public const string OPERATION_TYPE_PRN = "PRN";
        public const string OPERATION_TYPE_EXP = "EXP";
        public const string OPERATION_TYPE_IMP = "IMP";
        public const string OPERATION_TYPE_SND = "SND";
        public const string OPERATION_TYPE_ENB = "ENB";
        public const string OPERATION_TYPE_DSB = "DSB";

        /// <summary>
        /// Values need not equal the field names, e.g. OPERATION_TYPE_LOAD_BTC holds
        /// "LOAD_WAIT_BTC", and only the value reaches the lists.
        /// </summary>
        public const string OPERATION_TYPE_PRINT_BTC = "PRINT_BTC";
        public const string OPERATION_TYPE_PRINT_BTC_MANUAL = "PRINT_BTC_MANUAL";
        public const string OPERATION_TYPE_DELETE_WAIT_BTC = "DELETE_WAIT_BTC";
        public const string OPERATION_TYPE_DELETE_WAIT_BTC_MANUAL = "DELETE_WAIT_BTC_MANUAL";
        public const string OPERATION_TYPE_DELETE_LOAD_BTC = "DELETE_LOAD_BTC_MANUAL";
        public const string OPERATION_TYPE_LOAD_BTC = "LOAD_WAIT_BTC";
        public const string OPERATION_TYPE_LOAD_BTC_MANUAL = "LOAD_WAIT_BTC_MANUAL";
        public const string OPERATION_TYPE_UNLOAD_BTC = "UNLOAD_WAIT_BTC";
        public const string OPERATION_TYPE_UNLOAD_BTC_MANUAL = "UNLOAD_WAIT_BTC_MANUAL";

        public const string OPERATION_TYPE_ENGAGED_BTC = "ENGAGED_BTC";
        public const string OPERATION_TYPE_ENGAGED_BTC_MANUAL = "ENGAGED_BTC_MANUAL";
        public const string OPERATION_TYPE_PUTINPROCESS_BTC = "PUTINPROCESS_BTC";
        public const string OPERATION_TYPE_PUTINPROCESS_BTC_MANUAL = "PUTINPROCESS_BTC_MANUAL";


        public const string OPERATION_TYPE_CONSUME_BTC = "CONSUME_BTC";
        public const string OPERATION_TYPE_CONSUME_BTC_MANUAL = "CONSUME_BTC_MANUAL";

        public const string OPERATION_TYPE_VERIFY_ENTRY_BATCH = "VERIFY_ENTRY_BATCH";
        public const string OPERATION_TYPE_CHANGE_TRKMANUAL = "CHANGE_TRKMANUAL";


        #endregion

        /// <summary>
        /// Restituisce la lista dei tipi di entita' possibili
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListAuditEntityType()
        {
            List<string> list = new List<string>();

            // The empty entry sorts before any non-empty value, so it stays first after the sort.
            list.Add("");

            object obj = null;
            // GetFields without binding flags returns only public fields, static and instance
            // alike; every field declared here is a public const.
            System.Reflection.FieldInfo[] fields = typeof(AuditLogConstant).GetFields();
            foreach (System.Reflection.FieldInfo field in fields)
            {
                // IsLiteral keeps only const fields, so a static readonly field with a matching
                // name would be skipped.
                if (field.IsLiteral)
                {
                    // Contains, not StartsWith: any const with ENTITY_TYPE anywhere in its name
                    // joins, and none of the OPERATION_TYPE_ names contain it.
                    if (field.Name.Contains("ENTITY_TYPE"))
                    {
                        // Const fields are static, so GetValue takes a null target and returns the
                        // literal; a value shared by two constants would appear twice, as nothing
                        // removes duplicates.
                        list.Add(field.GetValue(obj).ToString());
                    }
                }
            }
            // GetFields has no guaranteed order, so the order comes only from this sort by value:
            // "", then "ABS_REASON", "ABS_REASON_GROUP", and so on.
            return list.OrderBy(s => s).ToList();
        }

        /// <summary>
        /// Restituisce la lista dei tipi di operazioni possibili
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListAuditOperationType()
        {
            List<string> list = new List<string>();

            list.Add("");

            object obj = null;
            System.Reflection.FieldInfo[] fields = typeof(AuditLogConstant).GetFields();
            foreach (System.Reflection.FieldInfo field in fields)
            {
                if (field.IsLiteral)
                {
                    // Matches names starting with "OPERATION_TYPE", the value of
                    // ENTITY_TYPE_OPERATION_TYPE, so every OPERATION_TYPE_ constant joins while
                    // ENTITY_TYPE_OPERATION_TYPE itself does not.
                    if (field.Name.StartsWith(ENTITY_TYPE_OPERATION_TYPE))
                        list.Add(field.GetValue(obj).ToString());
                }
            }
            // Same sort as the entity list; here the result starts with "" and then "ADD".
            return list.OrderBy(s => s).ToList();
        }

    }
}
