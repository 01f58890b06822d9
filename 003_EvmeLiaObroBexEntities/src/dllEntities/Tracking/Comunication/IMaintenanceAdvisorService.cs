/*
 * Maintenance advisor contract. DoAdvise is one-way and sends only a workcenter name, while
 * CheckServiceStatus is two-way and returns a bool.
 */
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Maintenance advisor Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IMaintenanceAdvisorService/")]
    public interface IMaintenanceAdvisorService
    {
        [OperationContract(IsOneWay = true)]
        void DoAdvise(string workcenterName);
        [OperationContract]
        bool CheckServiceStatus();
    }
}
