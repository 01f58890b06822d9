/*
 * Hands each Notify passed to DispatchNotification to the handlers attached to
 * NotifyPublishedEvent, synchronously; with none attached it is dropped.
 */
using System;
using System.ServiceModel;

namespace Evmelia.ObroBex.Entities.PubSubService
{
    public class PubSubBroker
    {
        public event Action<Notify> NotifyPublishedEvent;

        public PubSubBroker()
        {            
        }


        public void DispatchNotification(Notify not)
        {
            if (NotifyPublishedEvent != null)
            {
                NotifyPublishedEvent(not);
            }
        }
    }
}
