/*
 * Holds one mapping row as auto-properties: an Id, a Key, and a source set and item paired with a
 * destination set and item.
 */
namespace Evmelia.ObroBex.Entities.List {
    public  class GenericMappingItem : BaseEntity {

        #region Properties

        public int Id { get; set; }
        public string Key { get; set; }
        public string SourceSet { get; set; }
        public string SourceItem { get; set; }
        public string DestinationSet { get; set; }
        public string DestinationItem { get; set; }
        #endregion

    }
}
