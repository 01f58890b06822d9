/*
 * Gives each configuration parameter a fixed integer identity through an explicit value, so a
 * member's number does not depend on where it sits in the list. Values rise with declaration order
 * from 0 to 283 but leave gaps: the early entries mostly advance in steps of two, and from 109 on
 * they mostly advance by one. The heading comments such as General, Manager and Field only group
 * members visually and change no value.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    /// <summary>
    /// Because every member has an explicit value, a new one can go anywhere without shifting the
    /// others, but it needs a number not already used: the compiler accepts two names with one
    /// value, and turning that number back into a name with ToString or Enum.GetName can then yield
    /// either. A field left at its default, default(ParamName), reads as None, the member with
    /// value 0.
    /// </summary>
    public enum ParamName
    {
        //General
        None = 0,
        /// <summary>
        /// IP_1 and IP_2 take 1 and 2, then PORT takes 4 and the block climbs by two up to 30; odd
        /// numbers in between, such as 3 or 29, have no member, so Enum.IsDefined returns false for
        /// them.
        /// </summary>
        IP_1 = 1,
        IP_2 = 2,
        PORT = 4,
        RefreshInterval = 6,
        SMTPserver = 8,
        EMailFrom = 10,
        EMailTo = 12,
        SupportTypeLog = 14,
        EmailBody = 16,
        TrackingHostEnabled = 18,
        TrackingHost = 20,
        RefreshTagsInterval = 22,
        PasswordProtection = 24,
        DelayTime = 26,
        MessagePollingInterval = 28,
        IntegrationServerConnection = 30,
        /// <summary>
        /// urlObroBexSupport = 40 leaves 32 to 38 unassigned, and WcMonitorViewSpeed takes the odd
        /// 41 between the even neighbours 40 and 42.
        /// </summary>
        urlObroBexSupport = 40,
        WcMonitorViewSpeed = 41,
        gswin32cInstallationPath = 42,
        Culture = 44,
        Tracking_IPHost_To_Connect = 46,
        Plugins = 48,


        //Manager
        ManagerLogPath = 50,
        ManagerLogLevel = 52,

        //Field
        FieldLogPath = 54,
        FieldLogLevel = 56,
        AllowMultipleLogin = 58,
        ClosePassword = 60,

        /// <summary>
        /// These six members follow the Field block with no heading of their own and keep its even
        /// step, running from 62 to 72.
        /// </summary>
        DefaultDataBaseName = 62,
        EVMELIACON = 64,
        GERCEKCON = 66,
        TESTCON = 68,
        LIV2CON = 70,
        GCON = 72,

        //Tracking Plugins
        TrackingFeatureEnable = 74,
        /// <summary>
        /// The plugin entries take the consecutive values 75, 76 and 77 right after 74, and the
        /// even step then resumes at 78 and runs through 108, leaving 79 to 107 odd numbers
        /// unassigned.
        /// </summary>
        TrkPlugin_TcpIpServer_Port = 75,
        TrkPlugin_TcpIpServer_MaxConn = 76,
        TrkPlugin_TcpIpServer_AutoS = 77,

        EnablePrintLabel = 78,
        EventTimerInterval = 80,
        NotifyConsumedBatchService_IPHost = 82,
        NotifyConsumedBatchService_IPHost_To_Connect = 84,
        ObrobexNetMessageService_IPHost_To_Connect = 86,
        WorkcenterManageService_IPHost_To_Connect = 88,
        OprRefreshService_IPHost_To_Connect = 90,

        ErpHostAddress = 92,

        MaintenanceAdvisorService_IPHost_To_Connect = 94,
        MainService_IpHost_To_Connect = 96,

        WeightInRangeMandatory = 98,

        SpecialFunctionPasswordRequest = 100,
        SpecialFunctionUserGroup = 102,
        ProductionRequiredForClosePoPercent = 104,

        ShiftEnable = 106,

        Resolution_800X600 = 108,

        /// <summary>
        /// Program = 109 begins the consecutive numbering that most of the remaining members
        /// follow.
        /// </summary>
        Program = 109,
        ProgramRow = 110,
        BypassVerifica = 111,

        ShowTitleBar = 112,
        TagMaxValue = 113,
        TagMinValue = 114,
        WeightRangePercent = 115,
        SetWeightTime = 116,

        NimaxClient_TcpIp_Server = 117,
        NimaxClient_TcpIpServer_Port = 118,
        NimaxClient_TcpIpServer_AutoS = 119,
        NimaxClient_WorkCenterName = 120,

        CanInsertAnonimo = 121,

        GroupReasonMandatory = 122,
        BatchStockZeroToll = 123,
        PoFilterPrefix = 124,

        CanAddPicking = 125,

        NimaxClient_Tag_String_Changed = 126,
        NimaxClient_Tag_New_String = 127,

        MainsimConnection = 128,
        MainsimUrl = 129,

        TrkPlugin_Technifor_UC500_1 = 130,
        TrkPlugin_Technifor_UC500_2 = 131,
        TrkPlugin_Technifor_UC500_3 = 132,

        /// <summary>
        /// Taking 135 leaves 133 and 134 unassigned.
        /// </summary>
        ShowShiftLeaderLogin = 135,

        /// <summary>
        /// Taking 138 leaves 136 and 137 unassigned.
        /// </summary>
        MandatoryReadBarcodeReader = 138,

        CheckIntegration = 139,

        ListOfQuality = 140,

        ScaleConfiguration = 141,
        ScaleChannel = 142,
        ScaleProtocol = 143,

        ManageBlade = 144,

        SearchCustomDataFormat = 145,

        TolleranceWidthAssCut = 146,

        CheckTraciability = 147,
        SrcCustomDateFromOffSet = 148,
        SrcCustomDateToOffSet = 149,

        RollManagementOperation = 150,

        GroupFieldAllowToSend = 151,

        AllowWeightBundle = 152,

        CreateBundleManually = 153,

        ModifyOriginalTraciability = 154,

        ExipirePassword = 155,
        ExipirePasswordDays = 156,

        ConfirmBundleCreated = 157,

        MaxDocNameLength = 158,

        QualityLargenessToSendMessage = 159,
        QualityAdviseInsertMeasure = 160,
        QualityImportLastMeasure = 161,
        QualityManageNominalValue = 162,

        AllowRemoteLogout = 163,

        ManageInsertAbsenceReason = 164,

        TolleranceSlitterRealWidth = 165,

        ByPassEntryVerify = 166,
        ByPassExitVerify = 167,

        WeightMandatoryLenght = 168,

        NotAllowEntryAnonimo = 169,

        PathReportStandardDalsaria = 170,

        UseConsumeQuantityInProductionGraph = 171,
        UseSAPZClabs = 172,
        ScrapPercentage = 173,

        MultipleBundleTrackingSelection = 174,

        ParentBatchMandatory = 175,

        PalletManagement = 176,

        UseQualityBoolControlBig = 177,
        QualityCheckSaveMeasureOutOfRange = 178,

        StoppageShowButtonScrollBar = 179,

        AllowInsertManualWeigth = 180,
        CheckAspoStatus = 181,

        WeightRangePercent2 = 182,

        AlternativePrinter = 183,

        GetSpeedMaxFromBatchFeature = 184,

        QualityCheckPaperCompatible = 185,
        QualityManageTolMinMax = 186,

        VerifyTimeHours = 187,

        /// <summary>
        /// Taking 189 leaves 188 unassigned.
        /// </summary>
        ShowByPassTrackingButton = 189,
        StartWorkingDayTime = 190,
        MegaTabControlItemSize = 191,

        AllowMaintenanceLogin = 192,
        DefaultLayoutNorms = 193,

        SAPClassHeat6Digit = 194,
        WorkcenterManagerEmail = 195,

        TrkAutoLoad = 196,
        TrkAutoConsume = 197,
        TrkAutoPrint = 198,

        NimaxClient_StringPattern = 199,

        SuppMailChannel = 200,
        SuppMailRecipient = 201,
        SuppMailSender = 202,
        SuppMailHost = 203,
        SuppMailProfile = 204,

        ShowWrkDescFilter = 205,
        FilterDataSearchSetZeroHourMinSec = 206,
        LeaderWorkcenterRestriction = 207,

        ProductionRequiredForSuspendPoPercent = 208,
        ProductionRequiredBatchInProcToEntryBatch = 209,
        ByPassVerifyProductionBatchInProc = 210,
        PulpitMachine = 211,
        DisableCheckWcShiftCollision = 212,
        TolleranceLengthVerifyPrintPoBatch = 213,

        PrintMode = 214,
        PrintArea = 215,

        PulpitParamEnabled = 216,

        ByPassCheckProducedQuantity = 217,

        ByPassCheckPPLClose = 218,
        WeigthRangePercentCheckClosePPL = 219,

        ByPassCheckAddPoInGroup = 220,

        WorkcenterUseGroupOfPo = 221,

        CheckAllPOPllPicking = 222,
        WeigthRangePercentCheckClosePPLCons = 223,

        ByPassCheckPPLPutInProcess = 224,
        ByPassCheckPPLSuspend = 225,

        EnableCheckProgramTraciability = 226,
        ReentryArea = 227,

        DestinationManagementEnabled = 228,
        SkinpassManagementEnabled = 229,
        NeedLeaderRework = 230,

        QualityEnableAdviseDoQuality = 231,
        QualityFrequencyMessage = 232,

        StoppageReasonMustBeChilds = 233,

        WcMonitorWorkcentersList = 234,
        WcMonitorUseStoppageInfo = 235,
        SpeedLossReasonGroup = 236,

        AutoFillStoppageReasonDelay = 237,
        AutoFillStoppageReasonGroupCode = 238,

        AllowEditStoppageNotesFromGrid = 239,
        TolleranceLoadingStripLength = 240,

        LabelBatchCodeTrim = 241,

        CndDataResultPath = 242,

        UpdateStoppageExported = 243,

        CndSharedFolderPath = 244,
        /// <summary>
        /// LedPanelDataPath = 255 jumps over 245 to 254 after CndSharedFolderPath = 244, and
        /// consecutive numbering resumes at 256.
        /// </summary>
        LedPanelDataPath = 255,
        LoadingCoilMinimumInterval = 256,

        CheckStoppageOpened = 257,
        VerifyErpWaitingBatch = 258,
        CheckDeleteEngaged = 259,
        SpecialFunctionHaveReasonList = 260,
        CheckLastBatchPrinted = 261,
        LastBatchPrintedNumber = 262,

        UseTypeOfStoppageReason = 263,
        CheckBatchReadedTwoTime = 264,
        EntryPartialyConsumeEnable = 265,
        EntryPartialyConsumeMMTolAdd = 266,
        EntryPartialyConsumeRangeTol = 267,
        ShowHelpButton = 268,
        DeleteOldBundleInQueue = 269,
        AutoScheduler = 270,
        AllowInsertManualPieces = 271,
        SAPClassDistrictHeatingOrders = 272,
        ShowWorkcenterAreaShift = 273,

        RangePercentageProducedQuantity = 274,
        AltProductFilterFeatList = 275,
        AltProductDisplayFeat = 276,
        CheckProducedBatchesBeforeVerify = 277,

        EnableLogForRecipe = 278,
        ShowCheckTouchKeyboard = 279,

        NimaxClient_Enabled = 280,
        SecondPulpit_For_Print = 281,

        TrackingGetTagsService = 282,
        /// <summary>
        /// At 283 this is the highest value, so 284 and every skipped number are still free for a
        /// new member.
        /// </summary>
        TrackingSetTagsService = 283,
    }
}
