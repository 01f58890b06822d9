using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Enumera i valori del campo PR03 logico "Raggruppamento VerProduzione"
    /// </summary>
    public enum OldObrobexProductGroup
    {
        /// <summary>
        /// Values step by ten. Each Configurated member is followed by its Configurable partner.
        /// </summary>
        None = 0,
        CoilConfigurated = 10,
        CoilConfigurable = 20,
        StripConfigurated = 30,
        StripConfigurable = 40,
        TubeConfigurated = 50,
        TubeConfigurable = 60,
        ProfileConfigurated = 70,
        ProfileConfigurable = 80
    }
}
