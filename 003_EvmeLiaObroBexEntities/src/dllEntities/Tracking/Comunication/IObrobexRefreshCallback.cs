using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    public interface IObrobexRefreshCallback
    {

        //Notify whether there is a new PO
        [OperationContract(IsOneWay = true)]
        void NotifyChangedPO();

        //IsNotified reboot Obrobex client
        [OperationContract(IsOneWay = true)]
        void RefreshObrobexClient();

        /// <summary>
        /// The stopped and running notices are one-way like the others, so the service does not
        /// wait for the client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyWorkcenterStopped();

        [OperationContract(IsOneWay = true)]
        void NotifyWorkcenterRunning();
    }
}
