/*
 * Checks by reflection that every interface in the entities assembly marked [ServiceContract]
 * yields a WCF contract description with operations. Also checks that PubSubBroker passes each
 * notification to every handler attached to NotifyPublishedEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using Evmelia.ObroBex.Entities.PubSubService;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class ContractTests
    {
        [Fact]
        public void EveryServiceContractLoadsAsAWcfContract()
        {
            Type[] types;
            try { types = typeof(PubSubBroker).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types; } // the WPF types don't load under Mono
            // Entries in e.Types are null for types that failed to load, hence the null check.
            Type[] contracts = types.Where(t => t != null && t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false)).ToArray();
            // The count pins the number of contracts, so adding or removing one must update it.
            Assert.Equal(15, contracts.Length);
            foreach (Type contract in contracts)
                Assert.NotEmpty(ContractDescription.GetContract(contract).Operations);
        }

        [Fact]
        public void BrokerDispatchesTheNotifyToEverySubscriber()
        {
            PubSubBroker broker = new PubSubBroker();
            // Dispatching with no subscribers must not throw.
            broker.DispatchNotification(new Notify());
            List<string> received = new List<string>();
            broker.NotifyPublishedEvent += n => received.Add("a:" + n.Body);
            broker.NotifyPublishedEvent += n => received.Add("b:" + n.Body);
            broker.DispatchNotification(new Notify { Topics = NotifyType.BatchLoaded, Body = "B1" });
            // Handlers run in the order they were attached, and each receives the same
            // notification.
            Assert.Equal(new[] { "a:B1", "b:B1" }, received);
        }
    }
}
