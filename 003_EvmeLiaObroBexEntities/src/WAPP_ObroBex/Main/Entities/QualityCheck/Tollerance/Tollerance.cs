/*
 * Holds one tolerance entry. It is identified by an integer Id and by PO norm, feature,
 * specification number, quality and largeness name, and stores a value range with upper and lower
 * tolerances and a mode string for each.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.Tollerance
{
	public class Tollerance : BaseEntity, ITollerance
	{
		private string _poNorm;
		private string _poFeature;
		private string _poSpecNo;
		private string _poQuality;
		private string _largeness;

		/// <summary>
		/// Plain storage: nothing checks that ValueFrom is below ValueTo or reads the mode strings
		/// here.
		/// </summary>
		private double _valueFrom;
		private double _valueTo;
		private double _tolleranceUp;
		private string _tolleranceUpMode;
		private double _tolleranceDown;
		private string _tolleranceDownMode;
		private int _id;

		public int Id { get { return _id; } set { _id = value; } }
		public string PoNorm { get { return _poNorm; } set { _poNorm = value; } }
		public string PoFeature { get { return _poFeature; } set { _poFeature = value; } }
		public string PoSpecNo { get { return _poSpecNo; } set { _poSpecNo = value; } }
		public string PoQuality { get { return _poQuality; } set { _poQuality = value; } }
		public string Largeness { get { return _largeness; } set { _largeness = value; } }

		public double ValueFrom { get { return _valueFrom; } set { _valueFrom = value; } }
		public double ValueTo { get { return _valueTo; } set { _valueTo = value; } }
		public double TolleranceUp { get { return _tolleranceUp; } set { _tolleranceUp = value; } }
		public string TolleranceUpMode { get { return _tolleranceUpMode; } set { _tolleranceUpMode = value; } }
		public double TolleranceDown { get { return _tolleranceDown; } set { _tolleranceDown = value; } }
		public string TolleranceDownMode { get { return _tolleranceDownMode; } set { _tolleranceDownMode = value; } }


	}
}
