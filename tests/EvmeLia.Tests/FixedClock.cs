using System;
using Evmelia.ObroBex.Entities.Application;

namespace EvmeLia.Tests
{
    /// <summary>
    /// The server clock that a caller hands to ServerDateTime.Init, fixed at the time a test sets.
    /// </summary>
    public class FixedClock : IServerDateTime
    {
        /// <summary>
        /// Settable so a test can move the server time between calls.
        /// </summary>
        public DateTime Now { get; set; }
    }
}
