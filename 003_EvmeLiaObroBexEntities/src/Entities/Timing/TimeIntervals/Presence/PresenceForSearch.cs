/*
 * Adds nothing to UserPresence; Type still starts as PRES from the base constructor.
 */
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class PresenceForSearch : UserPresence {
    public PresenceForSearch() {
		}
	}
}
