using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.PubSubService
{
    public class Notify
    {
        public NotifyType Topics { get; set; }
        public IEnumerable<string> Domains { get; set; }
        public string Body { get; set; }
    }

    // Base class for all published events
    public abstract class PublishEventArgs : EventArgs
    {
        // Who sent the message that published this event
        public Guid Sender { get; set; }

        // When this event was published
        public DateTime DateTime { get; private set; }

        /// <summary>
        /// The timestamp is local time taken at construction. The private setter keeps it fixed
        /// afterwards.
        /// </summary>
        protected PublishEventArgs(Guid sender)
        {
            Sender = sender;
            DateTime = DateTime.Now;
        }
    }


    public class MessagePublishedEventArgs : PublishEventArgs
    {
        // Who should receive the message that was published
        public Guid Recipient { get; set; }

        public MessagePublishedEventArgs(Guid sender, Guid recipient)
            : base(sender)
        {
            Recipient = recipient;
        }
    }


    public class NotifyPublishedEventArgs : PublishEventArgs
    {

        // The event is an object
        public Notify Notify { get; set; }

        public NotifyPublishedEventArgs(Guid sender, Notify notify)
            : base(sender)
        {
            // Rejects a null notify at construction. The public Notify setter does not repeat this
            // check.
            if (notify == null) throw new ArgumentNullException("notify");

            this.Notify = notify;
        }
    }
}
