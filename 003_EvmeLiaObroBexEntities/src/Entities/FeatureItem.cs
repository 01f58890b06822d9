using System;

namespace Evmelia.ObroBex.Entities.Features {
    /// <summary>
    /// Feature item carried in the XML of the pickings (OpPicking).
    /// </summary>
    [Serializable]
    public class FeatureItem {
    }
}
