/*
 * Refresh contract that requires a session and uses IObrobexRefreshCallback. Clients sign in by
 * workcenter name. The four one-way ToClient operations each take a workcenter, alongside four
 * one-way callbacks of the same kinds.
 */
using System.ServiceModel;


namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// ObrobexRefresh Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/IObrobexRefreshService/",
                     CallbackContract = typeof(IObrobexRefreshCallback), SessionMode = SessionMode.Required)]
    public interface IObrobexRefreshService
    {
        [OperationContract]
        void SignIn(string workcenter);
        [OperationContract]
        void SignOut();        
        [OperationContract(IsOneWay = true)]
        void NotifyChangedPOToClient(string workcenter);
        [OperationContract(IsOneWay = true)]
        void RefreshObrobexToClient(string workcenter);
        [OperationContract(IsOneWay = true)]
        void NotifyWorkcenterStoppedToClient(string workcenter);

        [OperationContract(IsOneWay = true)]
        void NotifyWorkcenterRunningToClient(string workcenter);
        /// <summary>
        /// Two-way, so a completed reply confirms that the service is reachable.
        /// </summary>
        [OperationContract]
        bool CheckServiceStatus();
    }
}
