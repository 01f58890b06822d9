/*
 * Enumerates the functional areas that access checks are made against, using positional numbering.
 * A top-level area has a two- or three-digit code, and each nested level appends two digits, so
 * dividing a sub-area or leaf by 100 gives its parent. The enum is a data contract and every
 * member carries EnumMember, so the DataContractSerializer writes the member name. Renaming a
 * member therefore changes the wire format, while changing a number changes any integer cast or
 * comparison. A new member needs its own EnumMember attribute to be serializable.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Users
{
    /// <summary>
    /// Rappresenta le aree funzionali a cui può avere accesso utente per verificarne i rispettivi permessi
    /// </summary>
    [DataContract(Namespace="http://schemas.evmelia.it/FunctionalArea/")]
    public enum FunctionalArea
    {
        /// <summary>
        /// Zero is also the default of any unassigned FunctionalArea field or variable, so such a
        /// value reads as ObrobexNet rather than as a specific area.
        /// </summary>
        [EnumMember]ObrobexNet = 0,
        #region Management
        /// <summary>
        /// Top-level areas use multiples of ten from 10 to 120. Their sub-areas append a two-digit
        /// index, so here 10 becomes 1010, 1020 and 1030.
        /// </summary>
        [EnumMember]Management = 10,

        /// <summary>
        /// Mng_General's leaves append another two digits, so 1010 becomes 101010 through 101050,
        /// and 101050 / 100 = 1010 leads back to this member.
        /// </summary>
        [EnumMember]Mng_General = 1010,
        [EnumMember]Mng_Gen_User = 101010,
        [EnumMember]Mng_Gen_Form = 101020,
        [EnumMember]Mng_Gen_Language = 101030,
        [EnumMember]Mng_Gen_GenEntity = 101040,
        [EnumMember]Mng_Gen_Audit = 101050,

        /// <summary>
        /// Factory leaves run from 102010 to 102080 in steps of ten, so the values in between, such
        /// as 102015, stay unassigned.
        /// </summary>
        [EnumMember]Mng_Factory = 1020,
        [EnumMember]Mng_Fac_Workcenter = 102010,
        [EnumMember]Mng_Fac_Shift = 102020,
        [EnumMember]Mng_Fac_Pulpit = 102030,
        [EnumMember]Mng_Fac_Counter = 102040,
        [EnumMember]Mng_Fac_LblColRng = 102050,
        [EnumMember]Mng_Fac_Setting = 102060,
        [EnumMember]Mng_Fac_ShiftSchedul = 102070,
        [EnumMember]Mng_Fac_FileArchive = 102080,

        /// <summary>
        /// Product sub-area 1030 has eight leaves, 103010 to 103080; for example, Mng_Pro_Speed
        /// 103080 / 100 = 1030.
        /// </summary>
        [EnumMember]Mng_Product = 1030,
        [EnumMember]Mng_Pro_Repository = 103010,
        [EnumMember]Mng_Pro_Definition = 103020,
        [EnumMember]Mng_Pro_Product = 103030,
        [EnumMember]Mng_Pro_DutyCycle = 103040,
        [EnumMember]Mng_Pro_Route = 103050,
        [EnumMember]Mng_Pro_BOM = 103060,
        [EnumMember]Mng_Pro_EntVal = 103070,
        [EnumMember]Mng_Pro_Speed = 103080,
        #endregion Management

        #region Production
        /// <summary>
        /// Production repeats the pattern with prefix 20: sub-areas run from 2010 to 2070 and
        /// leaves start at 20xx10.
        /// </summary>
        [EnumMember]Production = 20,

        [EnumMember]Pro_ProdOrder = 2010,
        [EnumMember]Pro_Po_Create = 201010,
        [EnumMember]Pro_Po_InsMod = 201020,
        [EnumMember]Pro_Po_RawMat = 201030,
        [EnumMember]Pro_Po_Rework = 201040,
        [EnumMember]Pro_Po_Manage = 201050,
        [EnumMember]Pro_Po_Operation = 201060,
        [EnumMember]Pro_Po_ProdOrder = 201070,
        [EnumMember]Pro_Po_Schedul = 201080,

        [EnumMember]Pro_Slitter = 2020,
        [EnumMember]Pro_Sli_Manage = 202010,
        [EnumMember]Pro_Sli_Sequence = 202020,
        [EnumMember]Pro_Sli_Template = 202030,
        [EnumMember]Pro_Sli_Progress = 202040,

        [EnumMember]Pro_Batch = 2030,
        [EnumMember]Pro_Bat_Confirmed = 203010,
        [EnumMember]Pro_Bat_Consumed = 203020,
        [EnumMember]Pro_Bat_Engaged = 203030,
        [EnumMember]Pro_Bat_Traceability = 203040,
        [EnumMember]Pro_Bat_Scrap = 203050,
        [EnumMember]Pro_Bat_TrkBundle = 203060,

        [EnumMember]Pro_Stoppage = 2040,
        [EnumMember]Pro_Stp_Manage = 204010,
        [EnumMember]Pro_Stp_Reason = 204020,

        [EnumMember]Pro_Presence = 2050,
        [EnumMember]Pro_Pre_Manage = 205010,
        [EnumMember]Pro_Pre_Reason = 205020,
        /// <summary>
        /// Pro_Team_Manage, Pro_Team_Config and Pro_Team_Report carry 2050 prefixes (205030 / 100 =
        /// 2050), so by number they belong to Pro_Presence despite their name prefix.
        /// </summary>
        [EnumMember]Pro_Team_Manage = 205030,
        [EnumMember]Pro_Team_Config = 205040,
        [EnumMember]Pro_Team_Report = 205050,

        [EnumMember]Pro_OpTime = 2060,
        [EnumMember]Pro_Opt_Manage = 206010,

        [EnumMember]Pro_PPL = 2070,
        [EnumMember]Pro_PPL_Create = 207010,
        [EnumMember]Pro_PPL_Manage = 207020,

        #endregion Production

        #region Tracking

        /// <summary>
        /// Tracking has a single sub-area, 3010, with four leaves, 301010 to 301040.
        /// </summary>
        [EnumMember]Tracking = 30,

        [EnumMember]Tra_General = 3010,
        [EnumMember]Tra_Gen_TagManage = 301010,
        [EnumMember]Tra_Gen_TagView = 301020,
        [EnumMember]Tra_Gen_Layout = 301030,
        [EnumMember]Tra_Gen_TrkData = 301040,

        #endregion Tracking

        #region QualityCheck

        [EnumMember]Quality = 40,

        [EnumMember]Qua_QualityCheck = 4010,
        [EnumMember]Qua_Qck_Largeness = 401010,
        [EnumMember]Qua_Qck_PaperTemplate = 401020,
        [EnumMember]Qua_Qck_Search = 401030,
        [EnumMember]Qua_Qck_Tolerance = 401040,
        [EnumMember]Qua_Qck_ToleranceStrip = 401050,

        /// <summary>
        /// Qua_Document 4020 and its leaves 402010 to 402050 form the first of seven document
        /// groups, and all seven share the same leaf suffixes, 10 to 50.
        /// </summary>
        [EnumMember]Qua_Document = 4020,
        [EnumMember]Qua_Doc_Manage = 402010,
        [EnumMember]Qua_Doc_WaitPublish = 402020,
        [EnumMember]Qua_Doc_Publish = 402030,
        [EnumMember]Qua_Doc_Distribut = 402040,
        [EnumMember]Qua_Doc_View = 402050,

        /// <summary>
        /// The further document groups step the sub-area by one, 4021 to 4026, instead of by ten,
        /// so their leaves become 4021xx. A group numbered 4030 would collide with Qua_Laboratory,
        /// so this series can reach only 4029.
        /// </summary>
        [EnumMember]Qua_Document_2 = 4021,//áreas funcionais de documentos 2
        [EnumMember]Qua_Doc2_Manage = 402110,
        [EnumMember]Qua_Doc2_WaitPublish = 402120,
        [EnumMember]Qua_Doc2_Publish = 402130,
        [EnumMember]Qua_Doc2_Distribut = 402140,
        [EnumMember]Qua_Doc2_View = 402150,

        [EnumMember]Qua_Document_3 = 4022,//áreas funcionais de documentos 3
        [EnumMember]Qua_Doc3_Manage = 402210,
        [EnumMember]Qua_Doc3_WaitPublish = 402220,
        [EnumMember]Qua_Doc3_Publish = 402230,
        [EnumMember]Qua_Doc3_Distribut = 402240,
        [EnumMember]Qua_Doc3_View = 402250,

        [EnumMember]Qua_Document_4 = 4023,//áreas funcionais de documentos 4
        [EnumMember]Qua_Doc4_Manage = 402310,
        [EnumMember]Qua_Doc4_WaitPublish = 402320,
        [EnumMember]Qua_Doc4_Publish = 402330,
        [EnumMember]Qua_Doc4_Distribut = 402340,
        [EnumMember]Qua_Doc4_View = 402350,

        [EnumMember]Qua_Document_5 = 4024,//áreas funcionais de documentos 5
        [EnumMember]Qua_Doc5_Manage = 402410,
        [EnumMember]Qua_Doc5_WaitPublish = 402420,
        [EnumMember]Qua_Doc5_Publish = 402430,
        [EnumMember]Qua_Doc5_Distribut = 402440,
        [EnumMember]Qua_Doc5_View = 402450,

        [EnumMember]Qua_Document_6 = 4025,//áreas funcionais de documentos 6
        [EnumMember]Qua_Doc6_Manage = 402510,
        [EnumMember]Qua_Doc6_WaitPublish = 402520,
        [EnumMember]Qua_Doc6_Publish = 402530,
        [EnumMember]Qua_Doc6_Distribut = 402540,
        [EnumMember]Qua_Doc6_View = 402550,

        [EnumMember]Qua_Document_7 = 4026,//áreas funcionais de documentos 7
        [EnumMember]Qua_Doc7_Manage = 402610,
        [EnumMember]Qua_Doc7_WaitPublish = 402620,
        [EnumMember]Qua_Doc7_Publish = 402630,
        [EnumMember]Qua_Doc7_Distribut = 402640,
        [EnumMember]Qua_Doc7_View = 402650,

        /// <summary>
        /// Laboratory returns to the step-of-ten sub-area spacing at 4030, after the 4021–4026
        /// document series.
        /// </summary>
        [EnumMember]Qua_Laboratory = 4030,
        [EnumMember]Qua_Lab_LargenessTemplate = 403010,
        [EnumMember]Qua_Lab_LaboratoryTemplate = 403020,
        [EnumMember]Qua_Lab_Search = 403030,

        [EnumMember]Qua_XRChart = 4040,
        [EnumMember]Qua_XRC_Largeness = 404010,
        [EnumMember]Qua_XRC_Template = 404020,
        [EnumMember]Qua_XRC_Sample = 404030,
        [EnumMember]Qua_XRC_ProcessCapability = 404040,

        [EnumMember]Qua_Elaser = 4050,
        [EnumMember]Qua_Ela_Measurement = 405010,

        /// <summary>
        /// Qua_DP 4060 is the last quality sub-area and has one leaf, 406010.
        /// </summary>
        [EnumMember]Qua_DP = 4060,
        [EnumMember]Qua_DP_Sample = 406010,
        #endregion QualityCheck

        #region Report

        /// <summary>
        /// Report uses prefix 50 with five sub-areas, 5010 to 5050.
        /// </summary>
        [EnumMember]Report = 50,

        [EnumMember]Rep_Workcenter = 5010,
        [EnumMember]Rep_Wrk_Monitor = 501010,
        [EnumMember]Rep_Wrk_SpeedMonitor = 501020,

        [EnumMember]Rep_General = 5020,
        [EnumMember]Rep_Gen_Manage = 502010,
        [EnumMember]Rep_Gen_View = 502020,
        [EnumMember]Rep_Gen_Time = 502030,
        [EnumMember]Rep_Gen_Tracking = 502040,
        [EnumMember]Rep_Gen_Production = 502050,
        [EnumMember]Rep_Gen_StpRep = 502060,
        [EnumMember]Rep_Gen_RecipeConcrete = 502070,

        [EnumMember]Rep_Support = 5030,
        [EnumMember]Rep_Sup_Manage = 503010,

        [EnumMember]Rep_Datawarehouse = 5040,
        [EnumMember]Rep_DWH_Console = 504010,

        /// <summary>
        /// The budget leaves are named Rep_Budget_ rather than with a short prefix, but their
        /// values, 505010 and 505020, still follow the 5050 prefix.
        /// </summary>
        [EnumMember]Rep_Budget = 5050,
        [EnumMember]Rep_Budget_Management = 505010,
        [EnumMember]Rep_Budget_Report = 505020,
        #endregion Report

        #region ERP
        /// <summary>
        /// ERP and WMS follow the same three-level layout, and ERP has a single leaf, 601010.
        /// </summary>
        [EnumMember]ERP = 60,

        [EnumMember]ERP_Integration = 6010,
        [EnumMember]ERP_Int_Console = 601010,
        #endregion ERP

        #region WMS

        [EnumMember]WMS = 70,

        [EnumMember]WMS_Configuration = 7010,
        [EnumMember]WMS_Cfg_Reason = 701010,
        [EnumMember]WMS_Cfg_Warehouse = 701020,
        [EnumMember]WMS_Cfg_Other = 701030,
        [EnumMember]WMS_Cfg_BundleFormat = 701040,

        [EnumMember]WMS_Management = 7020,
        [EnumMember]WMS_Mng_Movement = 702010,
        [EnumMember]WMS_Mng_Stock = 702020,
        [EnumMember]WMS_Mng_Batch = 702030,
        [EnumMember]WMS_Mng_BatchMovement = 702040,
        [EnumMember]WMS_Mng_PlantViewer = 702050,

        [EnumMember]WMS_Entry = 7030,
        [EnumMember]WMS_Ent_Management = 703010,

        [EnumMember]WMS_Shipment = 7040,
        [EnumMember]WMS_Ship_Management = 704010,

        #endregion WMS

        #region Sync

        /// <summary>
        /// Sync has one sub-area, 8010, with leaves 801010 and 801020.
        /// </summary>
        [EnumMember]Sync = 80,

        [EnumMember]Syn_Management = 8010,
        [EnumMember]Syn_Mng_Console = 801010,
        [EnumMember]Syn_Mng_Compare = 801020,

        #endregion Sync

        #region BusinessIntelligence

        [EnumMember]BI = 90,

        /// <summary>
        /// The BI sub-areas 9010 to 9090 have no leaf members, so under BI the hierarchy stops at
        /// the second level.
        /// </summary>
        [EnumMember]BI_ChartRoom = 9010,
        [EnumMember]BI_BIAveWeightChart = 9020,
        [EnumMember]BI_BIAnnualProd = 9030,
        [EnumMember]BI_BIStokeTime = 9040,
        [EnumMember]BI_BIMaterialSpeed = 9050,
        [EnumMember]BI_BIProdPerProdCode = 9060,
        [EnumMember]BI_BIStoppages = 9070,
        [EnumMember]BI_BITonsPerFeatures = 9080,
        [EnumMember]BI_BISpeedChart = 9090,

        /// <summary>
        /// BI_Board uses the two-digit value 91 rather than a 90xx sub-area value, so dividing it
        /// by 100 gives 0, which is ObrobexNet, not BI (90).
        /// </summary>
        [EnumMember]BI_Board = 91,

        #endregion BusinessIntelligence

        #region Field
        /// <summary>
        /// FIELD is 100, a three-digit top-level code, so its sub-areas have five digits, 10010 to
        /// 10090, and its leaves have seven, such as 1001010.
        /// </summary>
        [EnumMember]FIELD = 100,

        /// <summary>
        /// For example, ExitNewCoil 1001010 / 100 = 10010 = Exit, and 10010 / 100 = 100 = FIELD.
        /// </summary>
        [EnumMember]Exit = 10010,
        [EnumMember]ExitNewCoil = 1001010,
        [EnumMember]ExitDelete = 1001020,
        [EnumMember]ExitDetails = 1001030,
        [EnumMember]ExitPrint = 1001040,
        [EnumMember]ExitPrintSelection = 1001050,
        [EnumMember]ExitWeight = 1001060,
        [EnumMember]ExitSendToSif = 1001070,

        /// <summary>
        /// Entry has eight leaves, 1002010 to 1002080, the most of any sub-area in this section.
        /// </summary>
        [EnumMember]Entry = 10020,
        [EnumMember]EntryVerify = 1002010,
        [EnumMember]EntryDelete = 1002020,
        [EnumMember]EntryDetails = 1002030,
        [EnumMember]EntryForceVefiry = 1002040,
        [EnumMember]EntryCoilInWrk = 1002050,
        [EnumMember]EntrySendToPLC = 1002060,
        [EnumMember]EntryWBAvanti = 1002070,
        [EnumMember]EntryFreeWBPosition = 1002080,

        [EnumMember]Recipe = 10030,
        [EnumMember]RecipePreset = 1003010,
        [EnumMember]RecipeModelData = 1003020,
        [EnumMember]RecipeDecInoxRec = 1003030,

        [EnumMember]InProcess = 10040,
        [EnumMember]InProcessConsume = 1004010,
        [EnumMember]InProcessDelete = 1004020,
        [EnumMember]InProcessDetails = 1004030,

        [EnumMember]ProducedCoil = 10050,
        [EnumMember]ProducedCoilDelete = 1005010,
        [EnumMember]ProducedCoilDetails = 1005020,
        [EnumMember]ProducedCoilRePrint = 1005030,
        [EnumMember]ProducedCoilSendToSIF = 1005040,

        [EnumMember]PPLProgress = 10060,
        [EnumMember]PPLProgressOperations = 1006010,

        [EnumMember]Stoppages = 10070,
        [EnumMember]StoppagesAddNew = 1007010,
        [EnumMember]StoppagesModify = 1007020,
        [EnumMember]StoppagesDevide = 1007030,
        [EnumMember]StoppagesDelete = 1007040,
        [EnumMember]StoppagesClose = 1007050,

        [EnumMember]ManagePo = 10080,
        [EnumMember]ManagePoInProcess = 1008010,
        [EnumMember]ManagePoSuspend = 1008020,
        [EnumMember]ManagePoClose = 1008030,

        /// <summary>
        /// OTM 10090 has one leaf whose name, ManageTeams, doesn't carry the OTM prefix, yet
        /// 1009010 / 100 = 10090.
        /// </summary>
        [EnumMember]OTM = 10090,
        [EnumMember]ManageTeams = 1009010,

        #endregion Field

        #region -----Monitoring-----
        /// <summary>
        /// Monitoring at 110 and Maintenance at 120 extend the three-digit top-level codes after
        /// FIELD, with five-digit sub-areas and seven-digit leaves.
        /// </summary>
        [EnumMember]Monitoring = 110,

        [EnumMember]Mnt_Management = 11010,
        [EnumMember]Mnt_Management_Alarms = 1101010,
        [EnumMember]Mnt_Management_Trends = 1101020,
        [EnumMember]Mnt_Management_AlrParam = 1101030,
        #endregion -----Monitoring-----


        //----------------Maintenance------------------

        [EnumMember]Maintenance = 120,

        /// <summary>
        /// Man_State 12010 / 100 = 120, which links this sub-area to Maintenance.
        /// </summary>
        [EnumMember]Man_State = 12010,
        [EnumMember]Man_State_StartCenter = 1201010,
        [EnumMember]Man_State_Request = 1201020,
        [EnumMember]Man_State_Wizard = 1201030,

        [EnumMember]Man_Admin = 12020,
        [EnumMember]Man_Admin_Calendar = 1202010,
        [EnumMember]Man_Admin_Resurce = 1202020,
        [EnumMember]Man_Admin_Definition = 1202030,
        [EnumMember]Man_Admin_Predictive = 1202040,
        [EnumMember]Man_Admin_Preventive = 1202050,
        [EnumMember]Man_Admin_Reports = 1202060,

        [EnumMember]Man_Rolls = 12030,
        [EnumMember]Man_Rolls_Management = 1203010,
        [EnumMember]Man_Rolls_Toolset = 1203020,
        [EnumMember]Man_Rolls_WcConfig = 1203030,


        /// <summary>
        /// Man_Blade 12040 has no leaf members, unlike the other maintenance sub-areas.
        /// </summary>
        [EnumMember]Man_Blade = 12040,

        [EnumMember]Man_Web = 12050,
        [EnumMember]Man_Web_Asset = 1205010,
        [EnumMember]Man_Web_Request = 1205020,
        /// <summary>
        /// The largest value here, 1205030, fits well within the enum's int underlying type.
        /// </summary>
        [EnumMember]Man_Web_Intervention = 1205030
            
    }
}
