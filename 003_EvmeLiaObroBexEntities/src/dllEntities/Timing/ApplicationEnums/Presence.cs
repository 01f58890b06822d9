using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    /// <summary>
    /// Presence type
    /// </summary>
    /// <remarks>
    /// From old Obrobex
    /// Values:
    /// R    = Presenza
    /// A    = Assenza
    /// G    = Straordinario
    /// 
    /// Notes: This enum is rewretted becouse in Xml serialization we had the problem to manage "case sensitive"
    /// e.i. "r","R","Presenza" !!! now we have this enum for ever! :-)
    /// </remarks>
    public enum PresenceStatus
    {
        /// <summary>
        /// Absence is 0, so an unset status reads as absent. The order differs from the R, A, G
        /// list in the remarks.
        /// </summary>
        Absence = 0,
        Presence,
        OverTime
    }
}
