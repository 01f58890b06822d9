/*
 * Pairs a connected socket with the remote endpoint and the workcenter name of the client on it,
 * as plain settable properties with no logic.
 */
using System;
using System.Net.Sockets;

namespace Evmelia.ObroBex.Entities.Tracking.Plugins
{
    /// <summary>
    /// Client Reference
    /// </summary>
    public class TcpIpServerClient
    {
        private Socket _socketReference = null;
        /// <summary>
        /// Endpoint and workcenter are stored as text and start empty; the socket starts null until
        /// assigned.
        /// </summary>
        private string _remoteEndPoint = String.Empty;
        private string _workCenter = String.Empty;

        /// <summary>
        /// Client Reference
        /// </summary>
        public Socket SocketReference
        {
            set { _socketReference = value; }
            get { return _socketReference; }
        }
        /// <summary>
        /// PC Client Name
        /// </summary>
        public string WorkCenter
        {
            set { _workCenter = value; }
            get { return _workCenter; }
        }
        /// <summary>
        /// remote IP address
        /// </summary>
        public string RemoteEndPoint
        {
            set { _remoteEndPoint = value; }
            get { return _remoteEndPoint; }
        }    
    }
}
