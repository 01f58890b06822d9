/*
 * Search input that carries a list of entity names.
 */
namespace Evmelia.ObroBex.Entities.Search
{
    public class EntityNameForSearch : BaseEntity
    {
        #region [Attributi/Proprietà]

        private string[] _entityNames;
        public string[] EntityNames { get => _entityNames; set => _entityNames = value; }

        #endregion
    }
}
