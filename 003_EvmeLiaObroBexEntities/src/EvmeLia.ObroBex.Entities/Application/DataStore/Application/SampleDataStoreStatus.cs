/*
 * Sample store states with explicit, non-consecutive values 0, 3, 5 and 7.
 */
namespace Evmelia.ObroBex.Entities.DataStore.Application
{
    public enum SampleDataStoreStatus
    {
        None = 0,

        New = 3,
        Exported = 5,
        Close = 7
    }
}
