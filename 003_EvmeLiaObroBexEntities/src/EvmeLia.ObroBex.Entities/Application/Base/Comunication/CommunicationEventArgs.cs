namespace Evmelia.ObroBex.Entities.Base.Comunication
{
    using System;

    /// <summary>
    /// Arguments of the CommandReceived event.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Arguments of the ClientDisconnected event.
    /// </summary>
    public class ClientEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Arguments of the ServerDisconnected event.
    /// </summary>
    public class ServerEventArgs : EventArgs
    {
    }
}
