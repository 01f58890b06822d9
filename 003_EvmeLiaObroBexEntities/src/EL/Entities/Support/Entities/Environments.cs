/*
 * Named environment record. The Env property reads and writes the _environmentName field.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class Environments:BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _id;
        public Guid Id { get => _id; set => _id = value; }

        private string _environmentName;
        public string Env { get => _environmentName; set => _environmentName = value; }

        #endregion
    }
}
