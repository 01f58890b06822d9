/*
 * Wraps an AnnealingTreatment value together with its stored code and a translated label, and
 * offers static conversions in both directions between the enum and the four code strings. Either
 * constructor fills both fields, so Value and DbText stay a matched pair for the wrapper's
 * lifetime. ToString returns the translated text, so a list from ToList shows translated labels
 * wherever items are displayed through ToString.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public class AnnealingTreatmentEnum
  {
    #region "enum"
    private const string DB_ANNEALING_TREATMENT_NORM = "ANNEALING_TREATMENT_NORM";
    private const string DB_ANNEALING_TREATMENT_RECO = "ANNEALING_TREATMENT_RECO";
    private const string DB_ANNEALING_TREATMENT_RELA = "ANNEALING_TREATMENT_RELA";
    private const string DB_ANNEALING_TREATMENT_NORM2 = "ANNEALING_TREATMENT_NORM2";
    #endregion

    #region "properties"
    private AnnealingTreatment _value;
    public AnnealingTreatment Value
    {
      get { return _value; }
    }
    private string _dbText;
    public string DbText
    {
      get { return _dbText; }
    }

    public string LocalText
    {
      // The translation key is the type name followed by the member name, so Relaxation looks up
      // "AnnealingTreatment.Relaxation".
      get { return QuickTranslator.Translate("AnnealingTreatment." + _value.ToString()); }
    }
    #endregion

    #region "ctor & local methods"
    public AnnealingTreatmentEnum(AnnealingTreatment value)
    {
      this._value = value;
      this._dbText = AnnealingTreatmentToDb(value);
    }

    /// <summary>
    /// The stored text is kept as given, while Value comes from DbToAnnealingTreatment; null or an
    /// unrecognised text makes that call return null, and reading .Value on it throws
    /// InvalidOperationException.
    /// </summary>
    public AnnealingTreatmentEnum(string dbText)
    {
      this._dbText = dbText;
      this._value = DbToAnnealingTreatment(dbText).Value;
    }

    public override string ToString()
    {
      return LocalText;
    }
    #endregion

    #region "static methods"
    /// <summary>
    /// Members outside the four cases map to an empty string, which DbToAnnealingTreatment does not
    /// recognise.
    /// </summary>
    public static string AnnealingTreatmentToDb(AnnealingTreatment value)
    {
      string result = string.Empty;

      switch (value)
      {
        case AnnealingTreatment.Normalization:
          result = DB_ANNEALING_TREATMENT_NORM;
          break;
        case AnnealingTreatment.Recooking:
          result = DB_ANNEALING_TREATMENT_RECO;
          break;
        case AnnealingTreatment.Relaxation:
          result = DB_ANNEALING_TREATMENT_RELA;
          break;
        case AnnealingTreatment.Normalization2:
          result = DB_ANNEALING_TREATMENT_NORM2;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    public static AnnealingTreatment? DbToAnnealingTreatment(string dbText)
    {
      AnnealingTreatment? result = null;

      switch (dbText)
      {
        case DB_ANNEALING_TREATMENT_NORM:
          result = AnnealingTreatment.Normalization;
          break;
        case DB_ANNEALING_TREATMENT_RECO:
          result = AnnealingTreatment.Recooking;
          break;
        case DB_ANNEALING_TREATMENT_RELA:
          result = AnnealingTreatment.Relaxation;
          break;
        case DB_ANNEALING_TREATMENT_NORM2:
          result = AnnealingTreatment.Normalization2;
          break;
        default:
          result = null;
          break;
      }

      return result;
    }

    /// <summary>
    /// Enum.GetValues lists the members in order of their underlying values, and each one passes
    /// through the value constructor, so a member with no code gets an empty DbText.
    /// </summary>
    public static IList<AnnealingTreatmentEnum> ToList()
    {
      IList<AnnealingTreatmentEnum> result = new List<AnnealingTreatmentEnum>();

      foreach (AnnealingTreatment at in System.Enum.GetValues(typeof(AnnealingTreatment)))
      {
        result.Add(new AnnealingTreatmentEnum(at));
      }
      return result;
    }
    #endregion
  }
}
