/*
 * UserPresence marked ABSE; this assignment runs after the base constructor's PRES default.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class Absence : UserPresence {
		public Absence() {
			Type = "ABSE";
		}
	}
}
