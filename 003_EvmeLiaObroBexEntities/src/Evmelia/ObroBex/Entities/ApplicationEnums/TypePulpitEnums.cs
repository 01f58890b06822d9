/*
 * Thirteen pulpit types run from All = 0 to Middle_V2 = 12; the three _V2 members take 10, 11 and
 * 12.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum TypePulpit
    {
        All,
        Entry,
        Exit,
        Middle,
        Mid_Ex,
        Welding,
        SRM,
        Cooling,
        Beveling,
        E_C,
        Entry_V2,
        Exit_V2,
        Middle_V2
    }
}
