using Evmelia.ObroBex.Entities.Attributes;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Workcenters;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class PresenceForSearch : UserPresence {
    public PresenceForSearch() {
		}
	}
}
