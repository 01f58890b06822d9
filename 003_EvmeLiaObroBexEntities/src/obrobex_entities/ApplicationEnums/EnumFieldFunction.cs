/*
 * Lists field functions in blocks that mostly start at a multiple of ten, one block per area. Each
 * value is fixed explicitly, so stored numbers stay stable if members are reordered or added.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
	public enum EnumFieldFunction : int
	{
		/// <summary>
		/// Zero, and so the value of an unassigned field.
		/// </summary>
		None						= 0,
		
		Mill_Opr					= 1,
		Mill_Print					= 2,
		Mill_OrderWait				= 3,
		Mill_OrderInProc			= 4,
		Mill_Entry					= 5,
		
		Maintenance_Blade			= 10,
		Maintenance_Rolls			= 11,
		Maintenance_Asset			= 12,
		Maintenance_Request			= 13,
		Maintenance_Intervention	= 14,
		
		Admin_MessageForWC			= 20,
		
		CutToLen_Opr				= 30,
		CutToLen_Print				= 31,
		CutToLen_OrderWait			= 32,
		CutToLen_OrderInProc		= 33,
		CutToLen_Entry				= 34,
		
		Straight_Entry				= 40,
		Straight_Print				= 41,
		
		Warehouse_Inventory			= 50,
		Warehouse_Stoke				= 51,
		
		Presence_Teams				= 60,
		Presence_Presences			= 61,
		
		Wrapping_EntryCoilPrint		= 70,
		
		MergeSplit_Merge			= 80,
		MergeSplit_Split			= 81,
		
		HydroTest_OrderInProc		= 90,
		HydroTest_OrderWait			= 91,
		HydroTest_Print				= 92,
		HydroTest_Entry				= 93,
		HydroTest_Process			= 94,

		/// <summary>
		/// Blocks are not filled: only the listed numbers exist within a block, and gaps such as
		/// 103–109 stay unassigned.
		/// </summary>
		Extra_Marker				= 100,
		Extra_Laser_Measure			= 101,
		Extra_Marker_onDB			= 102,

		/// <summary>
		/// Many areas repeat the same suffixes, but their order and numbers differ per block, e.g.
		/// Drawing_Print is 112 while HydroTest_Print is 92.
		/// </summary>
		Drawing_OrderInProc			= 110,
		Drawing_OrderWait			= 111,
		Drawing_Print				= 112,
		Drawing_Entry				= 113,
		Drawing_Process				= 114,

		Cutting_OrderInProc			= 120,
		Cutting_OrderWait			= 121,
		Cutting_Entry				= 122,
		Cutting_Process				= 123,

		Annealing_OrderInProc		= 130,
		Annealing_OrderWait			= 131,
		Annealing_Print				= 132,
		Annealing_Entry				= 133,
		Annealing_Process			= 134,

		Slitter_AssCutInProc		= 140,
		Slitter_AssCutWait			= 141,
		Slitter_Print				= 142,
		Slitter_Entry				= 143,

		Skinpass_OrderInProc		= 150,
		Skinpass_OrderWait			= 151,
		Skinpass_Print				= 152,
		Skinpass_Entry				= 153,
		Skinpass_Process			= 154,

		Pickling_OrderInProc		= 160,
		Pickling_OrderWait			= 161,
		Pickling_Print				= 162,
		Pickling_Entry				= 163,
		Pickling_Process			= 164,
		Pickling_QuickShip			= 165,
		
		Entry_Print					= 170,

		CRM_OrderInProc				= 180,
		CRM_OrderWait				= 181,
		CRM_Print					= 182,
		CRM_Entry					= 183,
		CRM_Process					= 184,

		AnnTube_OrderInProc			= 190,
		AnnTube_OrderWait			= 191,
		AnnTube_Print				= 192,
		AnnTube_Entry				= 193,
		AnnTube_CoilProcess			= 194,

		/// <summary>
		/// Laboratory and Quality share the 200 block, and 202 and 203 are unused.
		/// </summary>
		Laboratory_Samples			= 200,
		Quality_QualityCheck		= 201,
		Quality_XRSampling			= 204,
		Quality_Documents			= 205,

		Tracking_Option				= 210,

		/// <summary>
		/// The largest value in the enum, 220.
		/// </summary>
		Touch_Keyboard				= 220

	}
}
