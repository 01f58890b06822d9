using System;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums
{
    /// <summary>
    /// Enumerates types to catalog rolls according to their status in the system.
    /// </summary>
    [Serializable]
    public enum RollStatus
    {
        /// <summary>
        /// Roll's status value for a roll in use on a workcenter.
        /// </summary>
        InUse,

        /// <summary>
        /// Roll's status value for a roll in a free to be used in a tollset.
        /// </summary>
        Stock,

        /// <summary>
        /// Roll's status value for a roll flagged as deleted.
        /// </summary>
        Deleted,

        /// <summary>
        /// Roll's status value for a roll flagged as to be deleted.
        /// </summary>
        ToDelete

    };
    /// <summary>
    /// Enumerates the possible types of grinding for roll to catalog the grindings.
    /// </summary>
    public enum GrindingType
    {
        /// <summary>
        /// Grinding status for a grinding done on a roll in spite of his slighting diameter difference from previous state greater than the 10%
        /// </summary>
        Checked,

        /// <summary>
        /// Grinding status for a grinding done on a roll with a slighting diameter difference from previous state greater than the 10%
        /// </summary>
        Error
    }

    /// <summary>
    /// Enumerates the possible states for grinding catalogging. 
    /// </summary>
    /// <remarks>
    /// Useful to check grinding state in the professionalization process step.
    /// </remarks>
    public enum GrindingStatus
    {
        /// <summary>
        /// Grinding status for a grinding data just inserted in roll catalog.
        /// </summary>
        New,

        /// <summary>
        /// Grinding status for a grinding recently managed in professionalization process.
        /// </summary>
        Working,

        /// <summary>
        /// Grinding status for a grinding that must be professionalized.
        /// </summary>
        /// <remarks>
        /// Professionalization process shows all catalog grindings with this state and not yet managed with "Working" state..
        /// </remarks>
        Verify,

        /// <summary>
        /// Grinding status for a grinding that has been professionalized.
        /// </summary>
        Updated

    }

    /// <summary>
    /// Members have no explicit values, so NONE is 0 and ETC, HQ, RTC are 1, 2, 3 by order; since
    /// the type is serializable, inserting or reordering members changes the stored numbers.
    /// </summary>
    [Serializable]
    public enum MillType
    {
        /// <summary>
        /// Being 0, NONE is what an unassigned MillType field holds.
        /// </summary>
        NONE,
        ETC,
        HQ,
        RTC
    }
    
    /// <summary>
    /// Enumerates types to catalog rolls according to their real contribution in the profile forming process.
    /// </summary>
    [Serializable]
    public enum RollType
    {
        /// <summary>
        /// Roll's type value for a straight roll.
        /// </summary>
        Normal,

        /// <summary>
        /// Roll's type value for a roll with special profile like a blade roll.
        /// </summary>
        Blade

    };

    /// <summary>
    /// Implicit values give Normal 0 and Cluster 1, so an unassigned field reads as Normal; keep
    /// the order to keep serialized numbers stable.
    /// </summary>
    [Serializable]
    public enum WorkcenterPositionType
    {
        Normal,
        Cluster
    }
}
