/*
 * Declares two read delegates. One returns feature groups from a nullable enabled flag and an
 * EntityType array; the other returns feature definitions typed by a feature code.
 */
namespace Evmelia.ObroBex.Entities.Base.Features
{
    using Evmelia.ObroBex.Entities.ApplicationEnums;
    using Evmelia.ObroBex.Entities.Features;

    public delegate EntityCollection<FeatureGroup> FeatureGroupReadDelegate(bool? enabled, EntityType[] entities);
    public delegate EntityCollection<FeatureDefinition<TFeatureCode>> FeatureDefinitionReadDelegate<TFeatureCode>();
}
