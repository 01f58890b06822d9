/*
 * Exposes four untyped name values, a provider's assembly and type names as strings, and the
 * EntityType of a scrappable item.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Common.ProductionOrder
{
    public interface IScrappable
    {
        object Name1 { get; }
        object Name2 { get; }
        object Name3 { get; }
        object Name4 { get; }

        string ProviderAssemblyName { get; }
        string ProviderTypeName { get; }

        EntityType TypeOfEntity { get; }
    }
}
