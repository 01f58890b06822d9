/*
 * Message service contract that requires a session and calls back through IObrobexMessageCallback.
 * SignIn takes a User. NotifyNewMessageToClient takes an EntityCollection of User and, like
 * RestartService, is one-way; CheckServiceStatus returns a bool.
 */
using System.ServiceModel;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// ObrobexMessage Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IObrobexMessageService/",
                     CallbackContract = typeof(IObrobexMessageCallback), SessionMode = SessionMode.Required)]
    public interface IObrobexMessageService
    {
        [OperationContract]
        void SignIn(User user);
        [OperationContract]
        void SignOut();        
        [OperationContract(IsOneWay = true)]
        void NotifyNewMessageToClient(EntityCollection<User> workcenter);
        [OperationContract]
        bool CheckServiceStatus();
        [OperationContract(IsOneWay = true)]
        void RestartService();
    }
}
