/*
 * Validator settings kinds with explicit values 0 and 1.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    public enum ValidatorSettingsType
    {
        CornerRadious = 0,
        WeldingThickness = 1
    }
}
