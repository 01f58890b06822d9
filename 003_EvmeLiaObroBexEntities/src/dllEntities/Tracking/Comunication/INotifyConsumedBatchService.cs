/*
 * Consumed-batch notification contract: clients in a session sign in by workcenter name and
 * receive NotifyConsumedBatch through INotifyConsBatchCallack. Among the service operations, only
 * NotifyConsumedBatchToClient is one-way.
 */
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    public interface INotifyConsBatchCallack
    {
        [OperationContract(IsOneWay = true)]
        void NotifyConsumedBatch();
    }

    /// <summary>
    /// NotifyConsumedBatchService Communication Interface
    /// </summary>
    [ServiceContract(Namespace = "http://evmelia.example/INotifyConsumedBatchService/",
                     CallbackContract = typeof(INotifyConsBatchCallack), SessionMode = SessionMode.Required)]
    public interface INotifyConsumedBatchService
    {
        [OperationContract]
        void SignIn(string workcenter);
        [OperationContract]
        void SignOut();
        [OperationContract]
        void ChangeWorkCenter(string workcenter);

        [OperationContract(IsOneWay = true)]
        void NotifyConsumedBatchToClient(string workcenter);
        [OperationContract]
        bool CheckServiceStatus();
        /// <summary>
        /// Two-way: takes btc, wrkName, heat, po and opr as strings and length as a float, and the
        /// caller waits for completion.
        /// </summary>
        [OperationContract]
        void LoadBatch(string btc, string wrkName, string heat, string po, string opr, float length);
    
    }
}
