/*
 * Main service contract that requires a session and pushes through IMainServiceCallBack. Clients
 * sign in with a User and report a ServiceType, and the service can call NotifyServiceToClient
 * back.
 */
using System.ServiceModel;
using Evmelia.ObroBex.Entities.Service;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IMainService/",
                     CallbackContract = typeof(IMainServiceCallBack), SessionMode = SessionMode.Required)]
    public interface IMainService
    {
       
        [OperationContract]
        void SingIn(User user);
        [OperationContract]
        void SignOut();
        [OperationContract(IsOneWay = true)]
        void NotifyService(ServiceType serviceType);
        [OperationContract(IsOneWay = true)]
        void NotifyServiceToManager(ServiceType serviceType);
        /// <summary>
        /// Two-way, so it returns only after the service answers; an unreachable service surfaces
        /// as a fault or a timeout.
        /// </summary>
        [OperationContract]
        bool CheckServiceStatus();
        [OperationContract(IsOneWay = true)]
        void RestartService();
    }

    public interface IMainServiceCallBack
    {
        [OperationContract(IsOneWay = true)]
        void NotifyServiceToClient(ServiceType service);
    }
    
}
