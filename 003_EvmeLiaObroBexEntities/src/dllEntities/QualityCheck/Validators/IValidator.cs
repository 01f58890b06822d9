/*
 * Validator contract, configured through Init from an IValidatorInitializer. Its getters expose
 * limits, tolerances and a nominal value, and IsSampleValid checks a SampleBase; the out overload
 * also returns a bool array.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    public interface IValidator
    {
        string Name { get; }
        string Description { get; }

        double MinimumValue { get; }
        double MaximumValue { get; }

        double TolleranceDown { get; }
        double TolleranceUp { get; }

        double LimitDown { get; }
        double LimitUp { get; }

        string ShowLimitDown { get; }
        string ShowLimitUp { get; }

        double NominalValue { get; }

        bool IsSlaveValidatorLargenessRequest { get; }
        bool IsLimitsRequired { get; }

        bool IsEmpty();
        bool IsSampleValid(SampleBase sample);
        bool IsSampleValid(SampleBase sample, out bool[] arrResult);
        bool ValueIsInTollerance(double value);
        void Init(IValidatorInitializer initializer);
    }

    /// <summary>
    /// Delegate that looks up a Tollerance by norm, feature and a double mid; IValidatorInitializer
    /// exposes one as TolTableLookUpProc.
    /// </summary>
    public delegate Tollerance.Tollerance TolTableLookUp(string norm, string feature, double mid);
}
