/*
 * Describes one reason attached to a speed loss. ParentCode holds the ReasonCode of its parent,
 * and SpeedLoss uses it to chain reasons from the root, whose ParentCode is null.
 */
using System;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Timing.SpeedLossFolder
{
    /// <summary>
    /// descrizione della perdita di velocità
    /// </summary>
    public class SpeedLossReason:BaseEntity
    {
        public Guid SpeedLossId { get; set; }

        public string Group { get; set; }

        public string ReasonCode { get; set; }

        public string ReasonDescription { get; set; }
        public string ParentCode { get; set; }
        public bool Failure { get; set; }

        public bool Maintenance { get; set; }
    }
}
