/*
 * Comparison operators, numbered by position from Equals 0 to MajorEqual 6.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    public enum WhereOperator
    {
        Equals,
        Like,
        In,
        Minor,
        MinorEqual,
        Major,
        MajorEqual,
    }
}
