/*
 * Presence record of type ABSE; the base Pres constructor sets PRES first, then this overrides it.
 */
using System;
using Evmelia.ObroBex.Entities.Timing;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class Abse : Pres {
		public Abse() {
			Type = "ABSE";
		}
	}
}
