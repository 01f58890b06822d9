/*
 * Report type lookup record with a Guid id and its type text.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class ReportType:BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _id;
        public Guid Id { get => _id; set => _id = value; }

        private string _type;
        public string Type { get => _type; set => _type = value; }

        #endregion
    }
}
