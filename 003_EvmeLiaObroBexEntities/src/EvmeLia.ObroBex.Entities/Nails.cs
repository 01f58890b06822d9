using System;
using System.Text.RegularExpressions;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Contains nails constants.
	/// </summary>
	public static class Nails {

		// ----------------------------------------------------------------------
		// # Named constants
		// ----------------------------------------------------------------------

		/// <summary>
		/// AS400 file version magic number pre-pouch implementation
		/// </summary>
		public const string NAILS_VER_1_3_TO_VER_1_4 = "Ver1.4";

		public const string HmlS7Net = "HmlS7Net";

		/// <summary>
		/// Value used to indicate null out of bounds position.
		/// </summary>
		public const double ROLL_POSITION_NULL = 999.999;

		/// <summary>
		/// registry entry for debug mode tracking
		/// </summary>
		public const string TRACKING_DEBUG_MODE = "\\CONTROL\\DebugMode";

		/// <summary>
		/// the batch number in the anonymouse batch initial
		/// </summary>
		public const string ANONYMOUS_BATCH = "A - Anonymous";

		/// <summary>
		/// Simple dasd string.
		/// </summary>
		public const string UNKNOW_BATCH = "A";

		/// <summary>
		/// tube anonymouse feature map
		/// </summary>
		public const string ANONYMOUS_TUBE_FEATURE_MAP = "ANONYMOUS_TUBE";

		/// <summary>
		/// coil anonymouse feature map
		/// </summary>
		public const string ANONYMOUS_COIL_FEATURE_MAP = "ANONYMOUS_COIL";

		// ---------------------------------------------------------------------------------
		// # .NET Principal Groups Constants
		// # Use this constants to control access to Windows application using .NET Framework
		// # (to use in User.IsInRole ).
		// ---------------------------------------------------------------------------------

		public const string WORKCENTERGROUP = "WORKCENTER";

		/// <summary>
		/// ADMINISTRATOR
		/// This group has its permission overwritten by the DB MMB Login Security Group
		/// </summary>
		public const string ADMINISTRATORGROUP = "ADMINISTRATOR";

		public const string OPERATORSGROUP = "OPERATORS";

		public const string PULPITSGROUP = "PULPITS";

		/// <summary>
		/// Same text as PULPITSGROUP, so moving to PULPITSGROUP changes no comparison result.
		/// </summary>
		[Obsolete( "Refer to PULPITSGROUP" )]
		public const string PULPITS = "PULPITS";

		// -----------------------------------
		// # Constants more or less referenced
		// -----------------------------------

		public const string APPLICATION_NAME = "OTO MES";
		public const string APP_NAME_FIELD = "SFS Field";
		public const string SPLIT_PO_POSTFIX = "-SP";
		public const string PO_OPR_SEPARATOR = " ";
		public const string AREA_TUBO_INOX = "TUBO_INOX";
		public const ushort STOCK_PLANT = 3;

		// -----------------------------------
		// #      Default workcenter 
		// -----------------------------------

		public const string WORKCENTER_ENTRY_AS400 = "AS400";
		public const string WORKCENTER_ENTRY_AXAPTA = "AXAPTA";
		public const string WORKCENTER_ENTRY_LOGIX = "LOGIX";
		public const string WORKCENTER_ENTRY_GENERIC = "ENT01";
		public const string REWORK_WORKCENTER = "REWORK";

		// -----------------------------------
		// #      Product groups 
		// -----------------------------------
		public const string AS400_PRODUCT_GROUP_NAME = "AS400";
		public const string LOGIX_PRODUCT_GROUP_NAME = "CHAPAS DE ACO";
		/// <summary>
		/// Same text as ENTRY_PRODUCT_GROUP; a group value of COIL cannot tell the two apart.
		/// </summary>
		public const string GARTETOR_PRODUCT_GROUP_NAME = "COIL";

		/// <summary>
		/// This is a pseudo product group that does not exist in the database.
		/// Its purpose is to allow to return a productGroup when a stock carring
		/// StockSaleOrderNumber field with value ST.
		/// This is used by StockSaleOrder to determine if a stock is as400 for creating
		/// a stocksaleorder or not.
		/// </summary>
		public const string AS400_PRODUCT_GROUP_NAME_FOR_STOCK = "AS400_FOR_STOCK";

		// ------------------------------------------------
		// # StockSaleOrder constants 
		// ------------------------------------------------

		public const string STOCK_SALE_ORDER = "STOCK";

		public const string STOCK_SALE_ORDER_POSITION = "1";

		public const string STOCK_SALE_ORDER_CUSTOMER = "STOCK";

		public const string STOCK_SALE_ORDER_CUSTOMER_DESC = "Stock";

		// ------------------------------------
		// # PO Flags
		// ------------------------------------
		public const string AS400_PO_STATUS_NEW = "N";
		/// <summary>
		/// Lower-case, unlike AS400_PO_STATUS_NEW. An ordinal comparison treats "D" as a different
		/// flag.
		/// </summary>
		public const string AS400_PO_STATUS_DELETE = "d";
		public const string AS400_PO_STATUS_IMPORTED_OK = "1";
		public const string AS400_PO_STATUS_IMPORTED_ERROR = "0";
		/// <summary>
		/// ENTRY_GENERIC_OPR, DERIVED_STRIP_OPR and FIRST_OPERATION share the text "0010". They are
		/// zero-padded strings, so "10" does not equal them.
		/// </summary>
		public const string AS400_PO_FIRST_OPR_NUMBER = "0010";


		/// <summary>
		/// Text to be used in Entry PO without an ERP. Activated from Parameter 
		/// ENTRY_USE_GENERIC_PO
		/// </summary>
		public static string ENTRY_GENERIC_PO {
			// Recomputed from the local clock on every read. For a four-digit year the result is
			// "E" + year + seven zeros, twelve characters in all. Reads on either side of a year
			// change differ, so read once if the value is needed twice.
			get { return string.Format( "E{0}0000000", DateTime.Now.Year ); }
		}
		public const string ENTRY_GENERIC_OPR = "0010";

		/// <summary>
		/// Text to be used in Derived Strip PO without an ERP. Activated from Parameter DERIVED_STRIP_USE_GENERIC_PO
		/// </summary>
		public static string DERIVED_STRIP_PO {
			// Same pattern as ENTRY_GENERIC_PO with an "R" prefix, also twelve characters for a
			// four-digit year.
			get { return string.Format( "R{0}0000000", DateTime.Now.Year ); }
		}
		public const string DERIVED_STRIP_OPR = "0010";
		public const string DERIVED_PRODUCT = "NASTRO_DI_RISULTA";
		public const string NONE_PRODUCT = "NONE";
		public const string IMPORTED_PRODUCT = "IMPORTED";

		public const string OLD_OBROBEX_USER = "OldObrobexUser";

		public const string FIRST_OPERATION = "0010";

		// ---------------------------------------------------------------------------------
		// # Operation types 
		// ---------------------------------------------------------------------------------
		public const string ENTRY_OPERATION_TYPE = "ENTRY";
		public const string SLITTING_OPERATION_TYPE = "SLITTING";
		public const string SLITTING_OPERATION_TYPE_B = "SLITT";
		public const string SLITTING_OPERATION_TYPE_T = "DILME";
		public const string ANNEALING_OPERATION_TYPE = "ANNEALING";
		public const string COLD_ROLLING_MILL_OPERATION_TYPE = "COLD_ROLLING_MILL";
		public const string MILLING_OPERATION_TYPE = "MILLING";
		public const string MILLING_OPERATION_TYPE_T = "KAYNAK";
		public const string MILLING_OPERATION_DALSARIO = "LTUBO";
		public const string PICKLING_OPERATION_TYPE = "PICKLING";
		public const string SKINPASS_OPERATION_TYPE = "SKINPASS";
		public const string CUTTING_OPERATION_TYPE = "CUTTING";
		public const string DRAWING_OPERATION_TYPE = "DRAWING";
		public const string DRAWING_OPERATION_TYPE_T = "CEKME";

		// ---------------------------------------------------------------------------------
		// # AppSettings entries
		// ---------------------------------------------------------------------------------
		public const string RAW_MATERIAL_PRODUCT_CODE = "RAW_MATERIAL_PRODUCT_CODE";
		/// <summary>
		/// ENTRY_PRODUCT_GROUP
		/// </summary>
		public const string ENTRY_PRODUCT_GROUP = "COIL";

		public const string LANNETIX_TUBE_CODEFAMILY = "TUB";
		public const string LANNETIX_NASTRO_CODEFAMILY = "NRO";

		// ---------------------------------------------------------------------------------
		// # Technical limits
		// ---------------------------------------------------------------------------------
		public const uint MAX_PO_QUANTITY = 99999;
		public const uint MAX_WEIGHT = 50000;
		public const ushort MAX_PIECES = 1000;
		public const uint MAX_AC_QUANTITY = 1500000;
		public const float MAX_AC_THICKNESS = 10;
		public const ushort MAX_AC_WIDTH = 2000;
		/// <summary>
		/// A fraction, not a percentage: 0.05 is 5%, so 2000 units of input give 100 of scrap.
		/// </summary>
		public const float PRODUCTION_SCRAPT_PERCENT = 0.05F;//percentuale di scarto in produzione per le operazioni di slitting
		public const float MAX_LENGTH_SCRAP = 20;
		/// <summary>
		/// Imposta la length del blob per i valori delle feature
		/// </summary>
		public const ushort FEATURE_TYPE_BLOB_MAX_LENGTH = 512;
		// ---------------------------------------------------------------------------------
		// Other limits
		// ---------------------------------------------------------------------------------
		public const uint MAX_GAP_AC_WIDTH_COIL_LOADED_WIDTH = 50;

		// ---------------------------------------------------------------------------------
		// Feature Specially Handled Work Centers
		// ---------------------------------------------------------------------------------
		public const string FEATURE_DEFAULT_WORKCENTER = "default";

		// ---------------------------------------------------------------------------------
		// # Misc constants
		// ---------------------------------------------------------------------------------
		public const ushort MERGE_MACHINE_ARR_POS = 0;  // Machine arr kind unificato pos
		public const ushort SPLIT_MACHINE_ARR_POS = 1;  // Machine arr kind raspato pos

		public const float IRON_COEFF = 0.02466F;
		public const float STEEL_UNIT_WEIGHT = 0.00000785F;

		public const int USER_LANG_ENGLISH = 2;

		/// <summary>
		/// ANONYMOUS_BATCH ("A - Anonymous") has spaces around the dash, so
		/// StartsWith(ANONYMOUS_BATCH_PREFIX) is false for it. UNKNOW_BATCH ("A") is false too.
		/// </summary>
		public const string ANONYMOUS_BATCH_PREFIX = "A-";
		public const string WAREHOUSE_BATCH_PREFIX = "WMS-";
		public const string BUNDLE_PREFIX = "BD-";

		// all the warehouses available for this pop version
		public static ushort[] WAREHOUSES_AVAILABLE = new ushort[] { 1, 10, 11, 12, 13, 14, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 70 };

		public const string SCRAP_SEQUENCE = "SCRAP";
		public const string REWORK_SEQUENCE = "REWORK";

		public const string SCRAP_LABEL_NAME = "SCRAP";
		public const string REWORK_LABEL_NAME = "REWORK";

		public const string DEFAULT_PRODUCT_VERSION = "0";

		public const string SLITTER_SCRAP_PROD_CODE_HEAD = "61-00004";

		public const string SLITTER_SCRAP_PROD_CODE_LATERAL = "61-00002";


		/// <summary>
		/// Separatore di testo.
		/// Grazie a Dio pop usava lo stesso di CMD.
		/// </summary>
		public const char TEXT_SEPARATOR = ';';

		/// <summary>
		/// text separator of janus
		/// </summary>
		public const char JANUS_TEXT_SEPARATOR = ',';

		/// <summary>
		/// Setttings key for batch stock management.
		/// </summary>
		public const string BATCH_WAREHOUSE = "GENERIC_BATCH_WAREHOUSE";

		/// <summary>
		/// A static field, not a const, because Color is a struct and cannot be const. It is
		/// writable, and every later reader sees a change.
		/// </summary>
		public static System.Drawing.Color COLOR_REQUESTED_INPUT = System.Drawing.Color.LightGreen;

		/// <summary>
		/// The warehouse that is mapped against the AXAPTA warehouse
		/// </summary>
		public const string AXAPTA_WAREHOUSE = "MMB";

		//reasons 
		public const string REASON_PRODUCTION_LOAD = "DEF_LOAD_PROD";
		public const string REASON_PRODUCTION_UNLOAD = "DEF_UNLOAD_PROD";
		public const string REASON_SHIPMENT_UNLOAD = "DEF_UNLOAD_SHIP";
		public const string REASON_ENTRY_LOAD = "DEF_LOAD_ENTRY";
		public const string REASON_INVENTORY_LOAD = "INVENTORY_LOAD";
		public const string REASON_INVENTORY_UNLOAD = "INVENTORY_UNLOAD";

		//report name
		public const string REPORT_XR_PROCESSCAPABILITY = "ProcessCapability";
		public const string REPORT_PRINT_PRODUCTION_ORDER = "ProductionOrderDetails";
		public const string REPORT_ASSEMBLING_CUT = "AssemblingCut";
		public const string REPORT_XR_SAMPLE = "SampleXR";
		public const string REPORT_PRINT_SUPPLIER_ORDER = "SupplierOrder";
		public const string REPORT_PRINT_PPL = "PPLDetails";
		public const string REPORT_PRINT_GRINDING = "PrintGrinding";
		public const string REPORT_PRINT_TOOLSET = "PrintToolset";

		// ---------------------------------------------------------------------------------
		// # DLL code used to get app layer business logic
		// ---------------------------------------------------------------------------------
		public const string DLL_CODE_AnnealingManager = "AnnealingManager";
		public const string DLL_CODE_AnnealingTubeManager = "AnnealingTubeManager";
		public const string DLL_CODE_DrawingManager = "DrawingManager";
		public const string DLL_CODE_CuttingManager = "CuttingManager";
		public const string DLL_CODE_MillTubeManager = "MillTubeManager";
		public const string DLL_CODE_RawMaterialManager = "RawMaterialManager";
		/// <summary>
		/// Several codes differ from the constant name (I-prefixed ones, StoppageBaseManager).
		/// Lookups go by the value, not the name.
		/// </summary>
		public const string DLL_CODE_VerifyManager = "IVerifyManager";
		public const string DLL_CODE_SlitterManager = "SlitterManager";
		public const string DLL_CODE_VerifySlitterManager = "IVerifySlitterManager";
		public const string DLL_CODE_FlattenerManager = "FlattenerManager";
		public const string DLL_CODE_CRMManager = "CRMManager";
		public const string DLL_CODE_PicklingManager = "PicklingManager";
		public const string DLL_CODE_CutToLengthManager = "CutToLengthManager";
		public const string DLL_CODE_SkinpassManager = "SkinpassManager";
		public const string DLL_CODE_HydroTestManager = "HydroTestManager";
		public const string DLL_CODE_WrappingManager = "WrappingManager";
		public const string DLL_CODE_EntryManager = "EntryManager";
		public const string DLL_CODE_SplitManager = "SplitManager";
		public const string DLL_CODE_PaintTubeManager = "PaintTubeManager";
		public const string DLL_CODE_PPLFieldManager = "PPLFieldManager";
		public const string DLL_CODE_StockManager = "IStockManager";
		public const string DLL_CODE_LabelPrintManager = "ILabelPrintManager";
		public const string DLL_CODE_StoppageManager = "StoppageBaseManager";
		public const string DLL_CODE_BaseOperationManager = "BaseOperationManager";
		public const string DLL_CODE_BaseFieldManager = "BaseFieldManager";

		#region batch dec out coil constants

		/// <summary>
		/// Used in preferences to control the feature of the C.R.M. batch declutching about the batching of output coils.
		/// </summary>
		public const string FG_BATCH_DEC_OUT_COIL = "BATCH_DEC_OUT_COIL";

		#endregion

		// ---------------------------------------------------------------------------------
		// # Appsetting keys
		// ---------------------------------------------------------------------------------
		public const string ALLOW_MULTIPLE_INSTANCES = "AllowMultipleInstances";
		public const string FRM_MAIN_TITLE = "FrmMainTitle";

        // ---------------------------------------------------------------------------------
		// # Message Tuple separator characters
		// ---------------------------------------------------------------------------------
		public const char TAG_VALUE_SEPARATOR = '§';
		/// <summary>
		/// Both tuple separators are non-ASCII characters. The source file and any text exchanged
		/// through them need an encoding that keeps '§' and '£'; in plain ASCII they are lost.
		/// </summary>
		public const char TAGS_SEPARATOR = '£';

		public const string START_WORKING_DAY_TIME = "00.00";

		#region Cladded quality defines	
		public const string CLA_DEST_FO = "FO";
		public const string CLA_DEST_PIATTO = "PIATTO";
		public const string CLA_DEST_RI = "RI";

		public const string CLA_FIN_DEST_ALI = "ALIMENTARE";
		public const string CLA_FIN_DEST_ALI_S = "ALIMENTARE/S";
		/// <summary>
		/// Same text as CLA_DEST_FO. The PIATTO and RI pairs likewise share values between the DEST
		/// and FIN_DEST sets.
		/// </summary>
		public const string CLA_FIN_DEST_FO = "FO";
		public const string CLA_FIN_DEST_FO_S = "FO/S";
		public const string CLA_FIN_DEST_PIATTO = "PIATTO";
		/// <summary>
		/// Unlike the other /S values, this holds a space before the slash; matching is on exact
		/// text.
		/// </summary>
		public const string CLA_FIN_DEST_PIATTO_S = "PIATTO /S";
		public const string CLA_FIN_DEST_RI = "RI";
		public const string CLA_FIN_DEST_RI_S = "RI/S";

		public const string CLA_MATERIAL_CXB = "CXB";
		public const string CLA_MATERIAL_LAF = "LAF";
		public const string CLA_SOLO_LAM = "LAM";
		/// <summary>
		/// A char, not a string, so it can be passed to char-based Split and IndexOf.
		/// </summary>
		public const char CLA_SPLI = '-';

		public const string DEF_DEFECT_GROUP = "DEFECT_GROUP";
		public const string DEF_FREQUENCY = "DEFECT_FREQUENCY";
		public const string DEF_GRAVITY = "DEFECT_GRAVITY";
		public const string DEF_SIDE = "DEFECT_SIDE";
		public const string DEF_SURFACE = "DEFECT_SURFACE";
		#endregion

		// ---------------------------------------------------------------------------------
		// # Public static methods
		// ---------------------------------------------------------------------------------
		public static bool IsCuttingOprType( string oprType ) {
			// Input is upper-cased with the invariant culture, so "cutting" matches. A culture
			// such as tr-TR would turn "pickling" into "PİCKLİNG" and miss. A null oprType throws
			// NullReferenceException.
			return oprType.ToUpperInvariant() == CUTTING_OPERATION_TYPE;
		}
		public static bool IsSkinpassOprType( string oprType ) {
			return oprType.ToUpperInvariant() == SKINPASS_OPERATION_TYPE;
		}
		public static bool IsPicklingOprType( string oprType ) {
			return oprType.ToUpperInvariant() == PICKLING_OPERATION_TYPE;
		}
		public static bool IsColRollingMillOprType( string oprType ) {
			return oprType.ToUpperInvariant() == COLD_ROLLING_MILL_OPERATION_TYPE;
		}
		public static bool IsAnnealingOprType( string oprType ) {
			return oprType.ToUpperInvariant() == ANNEALING_OPERATION_TYPE;
		}
		public static bool IsAnnealingTubeOprType( string oprType ) {
			// Accepts the same single value as IsAnnealingOprType.
			return oprType.ToUpperInvariant() == ANNEALING_OPERATION_TYPE;
		}
		public static bool IsSlittingOprType( string oprType ) {
			// Accepts SLITTING and DILME; SLITTING_OPERATION_TYPE_B is not checked here.
			return oprType.ToUpperInvariant() == SLITTING_OPERATION_TYPE || oprType.ToUpperInvariant() == SLITTING_OPERATION_TYPE_T;
		}
		public static bool IsMillingOprType( string oprType ) {
			// Three spellings are accepted: MILLING, KAYNAK and LTUBO.
			return oprType.ToUpperInvariant() == MILLING_OPERATION_TYPE || oprType.ToUpperInvariant() == MILLING_OPERATION_TYPE_T || oprType.ToUpperInvariant() == MILLING_OPERATION_DALSARIO;
		}
		public static bool IsDrawingOprType( string oprType ) {
			return oprType.ToUpperInvariant() == DRAWING_OPERATION_TYPE || oprType.ToUpperInvariant() == DRAWING_OPERATION_TYPE_T;
		}

		/// <summary>
		/// Utility class that allows you to determine if a Guid
		/// is well formed or not before even trying to convert it.
		/// </summary>
		/// <param name="candidate"></param>
		/// <param name="output"></param>
		/// <returns></returns>
		public static bool IsGuid( string candidate, out Guid output ) {
			bool isValid = false;
			// Only the hyphenated 8-4-4-4-12 hex form with optional braces passes. Forms the Guid
			// constructor also accepts, such as 32 plain digits or parentheses, return false here.
			Regex format = new Regex( "^(\\{){0,1}[0-9a-fA-F]{8}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{4}\\-[0-9a-fA-F]{12}(\\}){0,1}$",
			RegexOptions.Compiled );

			// The out parameter is assigned on every path; on false it holds this reset value, not
			// a parsed one.
			output = Guid.Empty;

			// A null candidate returns false instead of throwing.
			if( candidate != null ) {
				if( format.IsMatch( candidate ) ) {
					output = new Guid( candidate );
					isValid = true;
				}
			}

			return isValid;
		}
	}
}
