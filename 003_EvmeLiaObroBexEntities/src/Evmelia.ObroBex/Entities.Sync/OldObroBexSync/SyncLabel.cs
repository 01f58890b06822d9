/*
 * Carries a label type and two data strings for the old side of the sync, each defaulting to an
 * empty string, with no comparison logic of its own.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncLabel : BaseEntity
    {
        private String _type = "";
        private String _data1 = "";
        private String _data2 = "";

        public String Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public String Data1
        {
            get { return _data1; }
            set { _data1 = value; }
        }
        public String Data2
        {
            get { return _data2; }
            set { _data2 = value; }
        }   
    }
}
