/*
 * Service-info contract in which every operation is two-way. It starts or stops all services or
 * one service by name, and reads ServiceInfo records or a service's ClientsConnected history.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Evmelia.ObroBex.Entities.Service;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IServiceInfoSvc/")]
    public interface IServiceInfoSvc
    {
        [OperationContract]
        void StartAllService();
        [OperationContract]
        void StopAllService();
        [OperationContract]
        void StopServiceByName(string nameService);
        [OperationContract]
        void StartServiceByName(string nameService);
        /// <summary>
        /// Returns an IList, which a WCF proxy receives as an array or a list depending on its
        /// collection setting.
        /// </summary>
        [OperationContract]
        IList<ServiceInfo> GetServiceInfo();
        [OperationContract]
        ServiceInfo GetServiceInfoByName(string serviceName);
        [OperationContract]
        IList<ClientsConnected> GetHistoryBySvcName(string serviceName);
    }
}
