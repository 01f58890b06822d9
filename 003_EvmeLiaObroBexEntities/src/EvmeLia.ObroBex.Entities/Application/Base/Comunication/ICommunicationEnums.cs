/*
 * Declares the communication layer's vocabulary: connection states, command kinds, and
 * event-handler delegates for sending, receiving, disconnection, network liveness and connection
 * attempts. Most handlers take plain EventArgs. Only command receipt and client and server
 * disconnection take their own argument types.
 */
namespace Evmelia.ObroBex.Entities.Base.Comunication
{
    using System;

    #region Connection stuf

    /// <summary>
    /// Values start at 1, so an unassigned enumConnectionStatus holds 0, which matches no named
    /// state.
    /// </summary>
    public enum enumConnectionStatus
    {
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3,
        Disconnected = 4,
    }

    #endregion

    /// <summary>
    /// Numbered by position from ClientLoginInform 0 to RefheshAllWcTags 10. Adding a member
    /// anywhere but the end shifts every later value.
    /// </summary>
    public enum CommandType
    {
        ClientLoginInform,

        FreeCommand,

        WorkcenterStopped,
        WorkcenterRunning,

        NewMessage,
        NotifyChangePO,
        NotifyConsumedBatch,

        TrackingOptionChanged,

        ChangeLoginInform,
        TagChanged,
        RefheshAllWcTags,
    }

    public delegate void CommandSendingFailedEventHandler(object sender, EventArgs e);

    public delegate void CommandSentEventHandler(object sender, EventArgs e);
    public delegate void CommandReceivedEventHandler(object sender, CommandEventArgs e);
    public delegate void ClientDisconnectedEventHandler(object sender, ClientEventArgs e);

    public delegate void ServerDisconnectedEventHandler(object sender, ServerEventArgs e);

    public delegate void DisconnectedEventHandler(object sender, EventArgs e);

    public delegate void NetworkDeadEventHandler(object sender, EventArgs e);
    public delegate void NetworkAlivedEventHandler(object sender, EventArgs e);

    public delegate void ConnectingFailedEventHandler(object sender, EventArgs e);
    public delegate void ConnectingSuccessedEventHandler(object sender, EventArgs e);
}
