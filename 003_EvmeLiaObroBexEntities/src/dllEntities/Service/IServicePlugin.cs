/*
 * Host-facing plugin contract. Start and Stop drive the plugin; Status, Icon and OperationHistory
 * describe it; Show or ShowInMdiParent display it. RefreshInterface is a string event for the
 * host.
 */
namespace Evmelia.ObroBex.Entities.Service
{
    public interface IServicePlugin
    {
        string Clients { get; set; }
        string Name { get; }
        string IpHost { get; }
        EntityCollection<ClientsConnected> OperationHistory { get; }
        ServiceStatus Status { get; }
        System.Drawing.Icon Icon { get; }
        string FormWcfDllStrongName { get; }
        void Show();
        void ShowInMdiParent(System.Windows.Forms.Form parent);
        void Start();
        void Stop();

        event Application.StringEventHandler RefreshInterface;
    }
}
