/*
 * Screen modes: ReadOnly 0, which is also the default value, Add 1 and Modify 2.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    public enum ViewMode
    {
        ReadOnly = 0,
        Add = 1,
        Modify = 2,
    }
}
