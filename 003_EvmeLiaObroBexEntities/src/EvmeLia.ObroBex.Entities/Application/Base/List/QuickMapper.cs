/*
 * Holds one process-wide MapProc in a public static field. Invoking it before assignment throws
 * NullReferenceException.
 */
namespace Evmelia.ObroBex.Entities.Base.List
{
    using Evmelia.ObroBex.Entities.List;

    public delegate Evmelia.ObroBex.Entities.List.GenericMappingItem MapProc(string msg);

    public static class QuickMapper
    {
        public static MapProc Map;
    }
}
