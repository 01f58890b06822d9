/*
 * Converts operation status between the enum, ten four-letter stored codes and translated display
 * labels. The two conversions differ at the edges: an unlisted enum value is written as an empty
 * string, while an empty or unknown code reads back as Released, so such a value does not survive
 * a round trip.
 */
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class OprStatusEnum
  {
    #region "enum"
    /// <summary>
    /// Several codes, such as "INPR", "WAIT", "SUSP" and "ENGA", are the same texts
    /// ConsumeStatusEnum uses, so the meaning of a stored code depends on the column it came from.
    /// </summary>
    private const string DB_OPR_STATUS_FINISHED = "FNSH";
    private const string DB_OPR_STATUS_CLOSED = "CLOS";
    private const string DB_OPR_STATUS_INPROC = "INPR";
    private const string DB_OPR_STATUS_RELEASED = "RLSD";
    private const string DB_OPR_STATUS_SUSPENDED = "SUSP";
    private const string DB_OPR_STATUS_WAITING = "WAIT";
    private const string DB_OPR_STATUS_READY = "REDY";
    private const string DB_OPR_STATUS_SEQUENCING = "SEQU";
    private const string DB_OPR_STATUS_DELETE = "DELE";
    private const string DB_OPR_STATUS_ENGAGED = "ENGA";
    #endregion

    #region "methods"

    /// <summary>
    /// Values with no case, for example an integer cast to OprStatus, return string.Empty.
    /// </summary>
    public static string OprStatusEnumToDb(OprStatus value)
    {
      switch (value)
      {
        case OprStatus.Closed: return DB_OPR_STATUS_CLOSED;
        case OprStatus.InProcess: return DB_OPR_STATUS_INPROC;
        case OprStatus.Ready: return DB_OPR_STATUS_READY;
        case OprStatus.Released: return DB_OPR_STATUS_RELEASED;
        case OprStatus.Suspended: return DB_OPR_STATUS_SUSPENDED;
        case OprStatus.Waiting: return DB_OPR_STATUS_WAITING;
        case OprStatus.Sequencing: return DB_OPR_STATUS_SEQUENCING;
        case OprStatus.Finished: return DB_OPR_STATUS_FINISHED;
        case OprStatus.Delete: return DB_OPR_STATUS_DELETE;
        case OprStatus.Engaged: return DB_OPR_STATUS_ENGAGED;
        default: return string.Empty;
      }

    }

    /// <summary>
    /// The cast needs a string or null; null, the empty string and unknown codes fall to the
    /// default and become Released.
    /// </summary>
    public static OprStatus DbToOprStatusEnum(object value)
    {
      string status = (string)value;

      switch (status)
      {
        case DB_OPR_STATUS_CLOSED: return OprStatus.Closed;
        case DB_OPR_STATUS_INPROC: return OprStatus.InProcess;
        case DB_OPR_STATUS_READY: return OprStatus.Ready;
        case DB_OPR_STATUS_RELEASED: return OprStatus.Released;
        case DB_OPR_STATUS_SUSPENDED: return OprStatus.Suspended;
        case DB_OPR_STATUS_SEQUENCING: return OprStatus.Sequencing;
        case DB_OPR_STATUS_WAITING: return OprStatus.Waiting;
        case DB_OPR_STATUS_FINISHED: return OprStatus.Finished;
        case DB_OPR_STATUS_DELETE: return OprStatus.Delete;
        case DB_OPR_STATUS_ENGAGED: return OprStatus.Engaged;
        default: return OprStatus.Released;
      }

    }
    #endregion
    #region UIMethods

    /// <summary>
    /// The keys are plain status words rather than the stored codes, and two differ from the member
    /// name: Sequencing looks up "SEQUENCED" and Delete looks up "DELETED". An unlisted value gives
    /// an empty label without calling the translator.
    /// </summary>
    public static string OprStatusEnumToUI(OprStatus value)
    {
      switch (value)
      {
        case OprStatus.Closed: return QuickTranslator.Translate("CLOSED");
        case OprStatus.InProcess: return QuickTranslator.Translate("IN_PROCESS");
        case OprStatus.Ready: return QuickTranslator.Translate("READY");
        case OprStatus.Released: return QuickTranslator.Translate("RELEASED");
        case OprStatus.Suspended: return QuickTranslator.Translate("SUSPENDED");
        case OprStatus.Waiting: return QuickTranslator.Translate("WAITING");
        case OprStatus.Sequencing: return QuickTranslator.Translate("SEQUENCED");
        case OprStatus.Finished: return QuickTranslator.Translate("FINISHED");
        case OprStatus.Delete: return QuickTranslator.Translate("DELETED");
        case OprStatus.Engaged: return QuickTranslator.Translate("ENGAGED");
        default: return string.Empty;
      }
    }
    #endregion
  }


}
