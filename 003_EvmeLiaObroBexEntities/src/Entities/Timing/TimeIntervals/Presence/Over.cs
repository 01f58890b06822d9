/*
 * Presence record of type OVER, set after the base constructor's PRES default.
 */
using System;
using Evmelia.ObroBex.Entities.Timing;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class Over : Pres {
		public Over() {
			Type = "OVER";
		}
	}
}
