/*
 * Four label colours are numbered implicitly from Green = 0 to White = 3 and are declared in the
 * ApplicationEnums namespace.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum LabelColour
    {
        Green,
        Yellow,
        Red,
        White
    }
}
