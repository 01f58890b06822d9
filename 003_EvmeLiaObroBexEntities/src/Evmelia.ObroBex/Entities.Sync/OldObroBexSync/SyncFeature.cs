/*
 * Holds one caption/value feature pair of an old-side entity. It can be copied through its copy
 * constructor or through CreateClone. Its ISyncComparable members key it by Caption and treat
 * every comparison as a match.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncFeature : BaseEntity, ISyncComparable
    {
        public String Caption { get; set; }
        public String DataValue { get; set; }
        public String DataValueDesc { get; set; }
        public String RawStringValue { get; set; }

        public SyncFeature()
        {
        }

        public SyncFeature(SyncFeature feat)
        {
            // Copies the four string references; because strings are immutable, the copy does not
            // change when the source does.
            this.Caption = feat.Caption;
            this.DataValue = feat.DataValue;
            this.DataValueDesc = feat.DataValueDesc;
            this.RawStringValue = feat.RawStringValue;
        }

        public override BaseEntity CreateClone()
        {
            return new SyncFeature(this);
        }

        public string CmpId
        {
            get { return Caption; }
        }

        public System.DateTime CmpDateTime
        {
            // Returns the current time on each read, so it gives no stable ordering between
            // features.
            get { return System.DateTime.Now;  }
        }

        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            message = string.Empty;
            return true;
        }
    }
}
