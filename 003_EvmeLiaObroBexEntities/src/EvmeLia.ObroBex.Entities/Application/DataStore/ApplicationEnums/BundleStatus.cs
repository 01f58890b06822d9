/*
 * Bundle states: New 0, which is the default value, Printed 1 and Deleted 2.
 */
namespace Evmelia.ObroBex.Entities.DataStore.ApplicationEnums
{
    public enum BundleStatus
    {
        New = 0,
        Printed = 1,
        Deleted = 2,
    }
}
