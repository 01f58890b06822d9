/*
 * Translates enumOption values to the text keys that options are stored under, and back again.
 * OptionEnumToDb and DbToOptionEnum are two switches kept by hand over the same private constants.
 * Each constant except DB_NONE appears in both, paired with the same enum member, so every listed
 * option round-trips. Anything not listed maps to "NONE" going out and to enumOption.None coming
 * in. A new option needs three edits: the constant and one case in each method. If one is missing,
 * that option is written as "NONE" or read back as None.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
  {
  public static class enumOptionClass
    {
    /// <summary>
    /// Returned for enumOption.None and for any member without a case. DbToOptionEnum has no case
    /// for this text, but it still reaches the final return of None.
    /// </summary>
    private const string DB_NONE = "NONE";
    /// <summary>
    /// Each string is both the key that OptionEnumToDb returns and the text that DbToOptionEnum
    /// accepts. Editing one changes both directions, and text already stored under the old value
    /// would read back as None. Two constants with the same text would create duplicate case
    /// labels, which C# rejects at compile time.
    /// </summary>
    private const string DB_MARKERMODE = "MARKERMODE";
    private const string DB_MARKERCONFIG = "MARKERCONFIG";
    private const string DB_MARKER1STRING = "MARKER1STRING";
    private const string DB_MARKER2STRING = "MARKER2STRING";
    private const string DB_MARKER3STRING = "MARKER3STRING";
    private const string DB_MARKER1ADDRESS = "MARKER1ADDRESS";
    private const string DB_MARKER2ADDRESS = "MARKER2ADDRESS";
    private const string DB_MARKER3ADDRESS = "MARKER3ADDRESS";
    private const string DB_MARKER1TAGS = "MARKER1TAGS";
    private const string DB_MARKER2TAGS = "MARKER2TAGS";
    private const string DB_MARKER3TAGS = "MARKER3TAGS";
    private const string DB_TRACKINGAUTOMATICLOAD = "TRACKINGAUTOMATICLOAD";
    private const string DB_TRACKINGAUTOMATICCONSUME = "TRACKINGAUTOMATICCONSUME";
    private const string DB_TRACKINGAUTOMATICPRINT = "TRACKINGAUTOMATICPRINT";
    private const string DB_EXTERNALPRODORDPROVIDER = "EXTERNALPRODORDPROVIDER";
    private const string DB_ENFORCETEAMCONFIG = "ENFORCETEAMCONFIG";
    private const string DB_WMSAUTO = "WMSAUTO";
    private const string DB_WMSLOADBARCODECHECK = "WMSLOADBARCODECHECK";
    private const string DB_AUTOPRINTPULPIT = "AUTOPRINTPULPIT";
    private const string DB_CANPRINTANONYMOUS = "CANPRINTANONYMOUS";
    private const string DB_CANEDITHEAT = "CANEDITHEAT";
    private const string DB_AUTOPRINTMODE = "AUTOPRINTMODE";
    private const string DB_SPEEDENDSCALE = "SPEEDENDSCALE";
    private const string DB_AUTOSPLITSTOPONLOGIN = "AUTOSPLITSTOPONLOGIN";
    private const string DB_AUTOSPLITSTOPONLOGOUT = "AUTOSPLITSTOPONLOGOUT";
    private const string DB_SCRAPRATE = "SCRAPRATE";
    private const string DB_AUTOCONSTHRESOLD = "AUTOCONSTHRESOLD";
    private const string DB_AUTOCONSTHRESOLDUM = "AUTOCONSTHRESOLDUM";
    private const string DB_WMSFRONTBAYBUFFERLEN = "WMSFRONTBAYBUFFERLEN";
    private const string DB_NOOVERTIMECHECKATLOGON = "NOOVERTIMECHECKATLOGON";
    private const string DB_NOABSENCEREASONATLOGON = "NOABSENCEREASONATLOGON";
    private const string DB_ANNEALINGHEATINGZONES = "ANNEALINGHEATINGZONES";
    private const string DB_ANNEALINGCOOLINGZONES = "ANNEALINGCOOLINGZONES";
    /// <summary>
    /// This group is mixed case while the rest are upper case. DbToOptionEnum matches case exactly,
    /// so "TRACKINGIPHOST" would not map to TrackingIpHost.
    /// </summary>
    private const string DB_TrackingGetTagsServiceIphost = "TrackingGetTagsServiceIphost";
    private const string DB_TrackingSetTagsServiceIphost = "TrackingSetTagsServiceIphost";
    private const string DB_TrackingIpHost = "TrackingIpHost";
    private const string DB_TrackingTcpIpHost = "TrackingTcpIpHost";    
    private const string DB_StoppaggeServiceIpHost = "StoppaggeServiceIpHost";
    private const string DB_ConsumedBatchIpHost = "ConsumedBatchIpHost";
    private const string DB_ServiceInfoSvcIpHost = "ServiceInfoSvcIpHost";
    private const string DB_SpeedServiceIphost = "SpeedServiceIphost";
    private const string DB_AUTOSCALEONPRINT = "AUTOSCALEONPRINT";
    private const string DB_TRKBUNDLEWEIGHTMANDATORY = "TRKBUNDLEWEIGHTMANDATORY";
    private const string DB_WMSTRKBUNDLEAUTOCOMPLETE = "WMSTRKBUNDLEAUTOCOMPLETE";
    private const string DB_HIDEFASTSTOPREASONPANEL = "HIDEFASTSTOPREASONPANEL";
    private const string DB_AUTOPRINTPULPITOPTIONS = "AUTOPRINTPULPITOPTIONS";
    private const string DB_TRKBUNDLEIDUNIQUE = "TRKBUNDLEIDUNIQUE";
    private const string DB_ROFINMARKERMODE = "ROFINMARKERMODE";
    private const string DB_ROFINMARKERPARAM = "ROFINMARKERPARAM";
    private const string DB_ROFINMARKERHEATMODE = "ROFINMARKERHEATMODE";
    private const string DB_ROFINMARKERMANUALHEAT = "ROFINMARKERMANUALHEAT";
    private const string DB_SCALE2SERIALPORT = "SCALE2SERIALPORT";
    private const string DB_LABELOPERATORTEXT = "LABELOPERATORTEXT";
    private const string DB_LABELWAREHOUSETEXT = "LABELWAREHOUSETEXT";
    private const string DB_LABELSIDETEXT = "LABELSIDETEXT";
    private const string DB_LABELCOPIESTEXT = "LABELCOPIESTEXT";
    private const string DB_SCALE2SERIALPORT_SECONDPULPITFORPRINT = "SCALE2SERIALPORT_SECONDPULPITFORPRINT";
    //
    public static string OptionEnumToDb( enumOption value) 
      {
      switch(value)
        {
        case enumOption.MarkerMode: return DB_MARKERMODE;
        case enumOption.MarkerConfig: return DB_MARKERCONFIG;
        case enumOption.Marker1String: return DB_MARKER1STRING;
        case enumOption.Marker2String: return DB_MARKER2STRING;
        case enumOption.Marker3String: return DB_MARKER3STRING;
        case enumOption.Marker1Address: return DB_MARKER1ADDRESS;
        case enumOption.Marker2Address: return DB_MARKER2ADDRESS;
        case enumOption.Marker3Address: return DB_MARKER3ADDRESS;
        case enumOption.Marker1Tags: return DB_MARKER1TAGS;
        case enumOption.Marker2Tags: return DB_MARKER2TAGS;
        case enumOption.Marker3Tags: return DB_MARKER3TAGS;
        case enumOption.TrackingAutomaticLoad: return DB_TRACKINGAUTOMATICLOAD;
        case enumOption.TrackingAutomaticConsume: return DB_TRACKINGAUTOMATICCONSUME;
        case enumOption.TrackingAutomaticPrint: return DB_TRACKINGAUTOMATICPRINT;
        // Here the enum member name and the key text differ, so keys cannot be derived by
        // upper-casing member names. Only these explicit cases define the mapping.
        case enumOption.ExternalProOrdProvider: return DB_EXTERNALPRODORDPROVIDER;
        case enumOption.EnforceTeamConfig: return DB_ENFORCETEAMCONFIG;
        case enumOption.WmsAuto: return DB_WMSAUTO;
        case enumOption.WmsLoadBarcodeCheck: return DB_WMSLOADBARCODECHECK;
        case enumOption.AutoPrintPulpit: return DB_AUTOPRINTPULPIT;
        case enumOption.CanPrintAnonymous: return DB_CANPRINTANONYMOUS;
        case enumOption.CanEditHeat: return DB_CANEDITHEAT;
        case enumOption.AutoPrintMode: return DB_AUTOPRINTMODE;
        case enumOption.SpeedEndScale: return DB_SPEEDENDSCALE;
        case enumOption.AutoSplitStopOnLogin: return DB_AUTOSPLITSTOPONLOGIN;
        case enumOption.AutoSplitStopOnLogout: return DB_AUTOSPLITSTOPONLOGOUT;
        case enumOption.ScrapRate: return DB_SCRAPRATE;
        case enumOption.AutoConsThresold: return DB_AUTOCONSTHRESOLD;
        case enumOption.AutoConsThresoldUm: return DB_AUTOCONSTHRESOLDUM;
        case enumOption.WmsFrontBayBufferLen: return DB_WMSFRONTBAYBUFFERLEN;
        case enumOption.NoOverTimeCheckAtLogon: return DB_NOOVERTIMECHECKATLOGON;
        case enumOption.NoAbsenceReasonAtLogon: return DB_NOABSENCEREASONATLOGON;
        case enumOption.AnnealingHeatingZones: return DB_ANNEALINGHEATINGZONES;
        case enumOption.AnnealingCoolingZones: return DB_ANNEALINGCOOLINGZONES;
        case enumOption.TrackingGetTagsServiceIphost: return DB_TrackingGetTagsServiceIphost;
        // These cases follow a different order than their constants. Order has no effect, because
        // each case returns at once.
        case enumOption.TrackingIpHost: return DB_TrackingIpHost;
        case enumOption.TrackingSetTagsServiceIphost: return DB_TrackingSetTagsServiceIphost;
        case enumOption.TrackingTcpIpHost: return DB_TrackingTcpIpHost;        
        case enumOption.StoppaggeServiceIpHost: return DB_StoppaggeServiceIpHost;
        case enumOption.SpeedServiceIphost: return DB_SpeedServiceIphost;
        case enumOption.ServiceInfoSvcIpHost: return DB_ServiceInfoSvcIpHost;
        case enumOption.ConsumedBatchIpHost: return DB_ConsumedBatchIpHost;
        case enumOption.AutoScaleOnPrint: return DB_AUTOSCALEONPRINT;
        case enumOption.TrkBundleWeightMandatory: return DB_TRKBUNDLEWEIGHTMANDATORY;
        case enumOption.WmsTrkBundleAutoComplete: return DB_WMSTRKBUNDLEAUTOCOMPLETE;
        case enumOption.HideFastStopReasonPanel: return DB_HIDEFASTSTOPREASONPANEL;
        case enumOption.AutoPrintPulpitOptions: return DB_AUTOPRINTPULPITOPTIONS;
        case enumOption.TrkBundleIdUnique: return DB_TRKBUNDLEIDUNIQUE;
        // ROFIN MARKER CONFIGURATIONS
        case enumOption.RofinMarkerMode: return DB_ROFINMARKERMODE;
        case enumOption.RofinMarkerParam: return DB_ROFINMARKERPARAM;
        case enumOption.RofinMarkerHeatMode: return DB_ROFINMARKERHEATMODE;
        case enumOption.RofinMarkerManualHeat: return DB_ROFINMARKERMANUALHEAT;
        //
        case enumOption.Scale2SerialPort: return DB_SCALE2SERIALPORT;
        case enumOption.LabelOperatorText: return DB_LABELOPERATORTEXT;
        case enumOption.LabelWarehouseText: return DB_LABELWAREHOUSETEXT;
        case enumOption.LabelSideText: return DB_LABELSIDETEXT;
        case enumOption.LabelCopiesText: return DB_LABELCOPIESTEXT;
        case enumOption.Scale2SerialPort_SecondPulpitForPrint: return DB_SCALE2SERIALPORT_SECONDPULPITFORPRINT;
        }
        // Reached only when no case returned, so an unknown member is written as "NONE" without
        // raising an error.
        return DB_NONE;
      }
    //
    public static enumOption DbToOptionEnum(object value) 
      {
      // A string switch compares exactly and case-sensitively, with no trimming, unlike
      // enumFileMappingClass.ToEnum. So " WMSAUTO" or "wmsauto" returns None, not WmsAuto.
      switch((string) value)
        {
        // Case labels must be constants, which is why the keys are declared const rather than
        // static readonly.
        case DB_MARKERMODE: return enumOption.MarkerMode;
        case DB_MARKERCONFIG: return enumOption.MarkerConfig;
        case DB_MARKER1STRING: return enumOption.Marker1String;
        case DB_MARKER2STRING: return enumOption.Marker2String;
        case DB_MARKER3STRING: return enumOption.Marker3String;
        case DB_MARKER1ADDRESS: return enumOption.Marker1Address;
        case DB_MARKER2ADDRESS: return enumOption.Marker2Address;
        case DB_MARKER3ADDRESS: return enumOption.Marker3Address;
        case DB_MARKER1TAGS: return enumOption.Marker1Tags;
        case DB_MARKER2TAGS: return enumOption.Marker2Tags;
        case DB_MARKER3TAGS: return enumOption.Marker3Tags;
        case DB_TRACKINGAUTOMATICLOAD: return enumOption.TrackingAutomaticLoad;
        case DB_TRACKINGAUTOMATICCONSUME: return enumOption.TrackingAutomaticConsume;
        case DB_TRACKINGAUTOMATICPRINT: return enumOption.TrackingAutomaticPrint;
        case DB_EXTERNALPRODORDPROVIDER: return enumOption.ExternalProOrdProvider;
        case DB_ENFORCETEAMCONFIG: return enumOption.EnforceTeamConfig;
        case DB_WMSAUTO: return enumOption.WmsAuto;
        case DB_WMSLOADBARCODECHECK: return enumOption.WmsLoadBarcodeCheck;
        case DB_AUTOPRINTPULPIT: return enumOption.AutoPrintPulpit;
          case DB_CANPRINTANONYMOUS: return enumOption.CanPrintAnonymous;
        case DB_CANEDITHEAT: return enumOption.CanEditHeat;
        case DB_AUTOPRINTMODE: return enumOption.AutoPrintMode;
        case DB_SPEEDENDSCALE: return enumOption.SpeedEndScale;
        case DB_AUTOSPLITSTOPONLOGIN: return enumOption.AutoSplitStopOnLogin;
        case DB_AUTOSPLITSTOPONLOGOUT: return enumOption.AutoSplitStopOnLogout;
        case DB_SCRAPRATE: return enumOption.ScrapRate;
        case DB_AUTOCONSTHRESOLD: return enumOption.AutoConsThresold;
        case DB_AUTOCONSTHRESOLDUM: return enumOption.AutoConsThresoldUm;
        case DB_WMSFRONTBAYBUFFERLEN: return enumOption.WmsFrontBayBufferLen;
        case DB_NOOVERTIMECHECKATLOGON: return enumOption.NoOverTimeCheckAtLogon;
        case DB_NOABSENCEREASONATLOGON: return enumOption.NoAbsenceReasonAtLogon;
        case DB_ANNEALINGHEATINGZONES: return enumOption.AnnealingHeatingZones;
        case DB_ANNEALINGCOOLINGZONES: return enumOption.AnnealingCoolingZones;
          case DB_TrackingGetTagsServiceIphost: return enumOption.TrackingGetTagsServiceIphost;
          case DB_TrackingIpHost: return enumOption.TrackingIpHost;
          case DB_TrackingSetTagsServiceIphost: return enumOption.TrackingSetTagsServiceIphost;
          case DB_TrackingTcpIpHost: return enumOption.TrackingTcpIpHost;
        case DB_StoppaggeServiceIpHost: return enumOption.StoppaggeServiceIpHost;
        case DB_SpeedServiceIphost: return enumOption.SpeedServiceIphost;
        case DB_ConsumedBatchIpHost: return enumOption.ConsumedBatchIpHost;
        case DB_ServiceInfoSvcIpHost: return enumOption.ServiceInfoSvcIpHost;
        case DB_AUTOSCALEONPRINT: return enumOption.AutoScaleOnPrint;
        case DB_TRKBUNDLEWEIGHTMANDATORY: return enumOption.TrkBundleWeightMandatory;
        case DB_WMSTRKBUNDLEAUTOCOMPLETE: return enumOption.WmsTrkBundleAutoComplete;
        case DB_HIDEFASTSTOPREASONPANEL: return enumOption.HideFastStopReasonPanel;
        case DB_AUTOPRINTPULPITOPTIONS: return enumOption.AutoPrintPulpitOptions;
        case DB_TRKBUNDLEIDUNIQUE: return enumOption.TrkBundleIdUnique;
        // ROFIN MARKER CONFIGURATIONS
        case DB_ROFINMARKERMODE: return enumOption.RofinMarkerMode;
        case DB_ROFINMARKERPARAM: return enumOption.RofinMarkerParam;
        case DB_ROFINMARKERHEATMODE: return enumOption.RofinMarkerHeatMode;
        case DB_ROFINMARKERMANUALHEAT: return enumOption.RofinMarkerManualHeat;
        //
        case DB_SCALE2SERIALPORT: return enumOption.Scale2SerialPort;
        case DB_LABELOPERATORTEXT: return enumOption.LabelOperatorText;
        case DB_LABELWAREHOUSETEXT: return enumOption.LabelWarehouseText;
        case DB_LABELSIDETEXT: return enumOption.LabelSideText;
        case DB_LABELCOPIESTEXT: return enumOption.LabelCopiesText;
        case DB_SCALE2SERIALPORT_SECONDPULPITFORPRINT: return enumOption.Scale2SerialPort_SecondPulpitForPrint;
        }
      // Reached for unknown text, "NONE", empty text and null alike, so the result alone cannot
      // tell a missing key from a stored "NONE".
      return enumOption.None;
      }
    }
  }
