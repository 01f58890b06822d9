/*
 * Exposes read-only name, description and class strings for a feature mapping destination.
 */
using System.Diagnostics.Contracts;

namespace Evmelia.ObroBex.Entities.Features
{
    public interface IFeatureMappingDestination
    {
        string MapName { get; }

        string MapDesc { get; }

        string MapClass { get; }
    }
}
