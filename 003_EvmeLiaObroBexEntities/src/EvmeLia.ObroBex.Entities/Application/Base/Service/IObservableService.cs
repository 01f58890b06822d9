/*
 * Describes a watchable service: its name, host and status, plus clients and operation history as
 * observable collections. It raises one event for status changes and one for each collection.
 */
namespace Evmelia.ObroBex.Entities.Base.Service
{
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

    using Evmelia.ObroBex.Entities.Application;
    using Evmelia.ObroBex.Entities.Service;

    public interface IObservableService
    {
        string Name { get; }
        string HostAddress { get; }
        ServiceStatus Status { get; }
        ObservableCollection<ServiceClientBase> Clients { get; }
        ObservableCollection<ClientsConnected> OperationHistory { get; }

        event System.EventHandler<EventArgs<ServiceStatus>> TServiceStatusChanged;
        event NotifyCollectionChangedEventHandler TServiceClientsChanged;
        event NotifyCollectionChangedEventHandler TServiceOprHistChanged;
    }
}
