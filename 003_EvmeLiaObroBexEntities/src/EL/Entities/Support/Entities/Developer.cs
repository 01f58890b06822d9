/*
 * Developer record with a Guid id, a full name and a nickname.
 */
using System;

namespace Evmelia.ObroBex.Entities.Support
{
    public class Developer:BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _id;
        public Guid Id { get => _id; set => _id = value; }

        private string _name;
        public string Name { get => _name; set => _name = value; }

        private string _nickName;
        public string NickName { get => _nickName; set => _nickName = value; }

        #endregion
    }
}
