namespace Evmelia.ObroBex.Entities.Features {
    /// <summary>
    /// Cache of the feature definitions that the application keeps (ApplicationInfo.FeatureDefCache).
    /// </summary>
    public class FeatureDefinitionCache<TFeatureCode> {
    }
}
