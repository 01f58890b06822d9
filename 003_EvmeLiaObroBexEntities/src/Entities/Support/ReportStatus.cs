/*
 * Report status lookup record with a Guid id and its type text.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class ReportStatus:BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _statusId;
        public Guid StatusId { get => _statusId; set => _statusId = value; }

        private string _statusType;
        public string StatusType { get => _statusType; set => _statusType = value; }

        #endregion
    }
}
