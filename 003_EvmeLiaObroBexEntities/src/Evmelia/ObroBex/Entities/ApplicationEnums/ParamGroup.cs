/*
 * Eight parameter groups are numbered implicitly, from General = 0 through Warehouse = 7.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum ParamGroup
    {
        General = 0,
        Tracking,
        UserInterface,
        TmpParam,
        Manager,
        Field,
        Scale,
        Warehouse,
    }
}
