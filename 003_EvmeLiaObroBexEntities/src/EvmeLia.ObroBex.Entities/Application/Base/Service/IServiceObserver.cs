/*
 * A watcher's view of a service: its name, host, status, clients and operation history, and a
 * StatusChanged event raised with EventArgs<ServiceStatus>.
 */
namespace Evmelia.ObroBex.Entities.Base.Service
{
    using System;
    using System.Collections.ObjectModel;

    using Evmelia.ObroBex.Entities.Application;
    using Evmelia.ObroBex.Entities.Service;

    public interface IServiceObserver
    {
        event EventHandler<EventArgs<ServiceStatus>> StatusChanged;
        string Name { get; }
        string HostAddress { get; }
        ServiceStatus Status { get; }
        ObservableCollection<ServiceClientBase> Clients { get; }
        ObservableCollection<ClientsConnected> OperationHistory { get; }

        /// <summary>
        /// Dispose is declared here, not inherited from IDisposable, so a variable of this
        /// interface type cannot appear in a using statement.
        /// </summary>
        void Dispose();

    }
}
