/*
 * Callback side of the pub/sub service. Both operations are one-way, so the server sends without
 * waiting for a reply or a fault.
 */
using System;
using System.Linq;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.PubSubService
{
    public interface IPubSubClient
    {
        /// <summary>
        /// Called by Publisher from server
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyPublished(Notify notify);

        [OperationContract(IsOneWay = true)]
        void MessagePublished(Guid recipient);
    }
}
