using System.ServiceModel;
using Evmelia.ObroBex.Entities.Service;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Both callbacks are one-way, so the service does not wait for the client to handle them.
    /// </summary>
    public interface IObrobexMessageCallback
    {

        //Notify whether there are new messages
        [OperationContract(IsOneWay = true)]
        void NotifyNewMessage();

        //is notified restart
        [OperationContract(IsOneWay = true)]
        void ReconnectToService();
    }
}
