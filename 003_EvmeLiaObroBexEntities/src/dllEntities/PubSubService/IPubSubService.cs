/*
 * Pub/sub contract that requires a session and uses IPubSubClient for callbacks. Subscribe and
 * Unsubscribe are two-way, so callers wait for them, while both publish calls are one-way.
 */
using System;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.PubSubService
{
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IPubSubClient))]
    public interface IPubSubService
    {
        [OperationContract(IsOneWay = false, IsInitiating = true)]
        void Subscribe(Notify notify, Guid id);

        /// <summary>
        /// Marked terminating, so the session's channel closes once this returns and subscribing
        /// again needs a new channel.
        /// </summary>
        [OperationContract(IsOneWay = false, IsTerminating = true)]
        void Unsubscribe();

        /// <summary>
        /// Publish a notify
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PublishNotify(Notify n);

        /// <summary>
        /// Publish a message for a specific recipient
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PublishMessage(Guid id);
    }
}
