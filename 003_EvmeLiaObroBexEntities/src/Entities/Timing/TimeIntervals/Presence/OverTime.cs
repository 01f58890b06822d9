/*
 * UserPresence marked OVER, overriding the PRES default set by the base constructor.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class OverTime : UserPresence {
		public OverTime() {
			Type = "OVER";
		}
	}
}
