/*
 * Settable tolerance record keyed by four Po strings, with a value range and separate up and down
 * tolerances whose modes are carried as text.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.Tollerance
{
    public interface ITollerance
    {
        string PoNorm { get; set; }
        string PoSpecNo { get; set; }
        string PoFeature { get; set; }
        string PoQuality { get; set; }

        double ValueFrom { get; set; }
        double ValueTo { get; set; }

        double TolleranceUp { get; set; }
        string TolleranceUpMode { get; set; }

        double TolleranceDown { get; set; }
        string TolleranceDownMode { get; set; }

        int Id { get; set; }
    }
}
