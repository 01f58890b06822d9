/*
 * Holds a largeness name with three details, for minimum tolerance, nominal value and maximum
 * tolerance. Each detail starts as a fresh empty object, so none is null by default.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.ValidatorsInfo
{
	public class ValidatorInfo
	{
		
		private string _larghenessName = "";
		private ValidatorInfoDetail _toleranceMin = new ValidatorInfoDetail();
		private ValidatorInfoDetail _nominalValue = new ValidatorInfoDetail();
		private ValidatorInfoDetail _toleranceMax = new ValidatorInfoDetail();

		public string LarghenessName { get { return _larghenessName; } set { _larghenessName = value; } }

		public ValidatorInfoDetail ToleranceMin { get { return _toleranceMin; } set { _toleranceMin = value; } }
		public ValidatorInfoDetail NominalValue { get { return _nominalValue; } set { _nominalValue = value; } }
		public ValidatorInfoDetail ToleranceMax { get { return _toleranceMax;  } set { _toleranceMax = value; } }
	}
}
