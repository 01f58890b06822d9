/*
 * A single read-only flag that reports whether an implementer is valid.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck
{
    public interface IValidable
    {
        bool IsValid { get; }
    }
}
