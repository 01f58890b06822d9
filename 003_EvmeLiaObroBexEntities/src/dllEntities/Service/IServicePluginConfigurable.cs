/*
 * Lets a service plugin receive a ServicePluginConfig through SetConfig.
 */
namespace Evmelia.ObroBex.Entities.Service
{
    public interface IServicePluginConfigurable
    {
        void SetConfig(ServicePluginConfig cfg);
    }
}
