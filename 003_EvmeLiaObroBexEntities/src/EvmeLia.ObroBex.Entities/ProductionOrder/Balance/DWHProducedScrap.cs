/*
 * Extends the shared batch record with a scrap quantity: weight, pieces and meters, an origin
 * batch, a feature group, an EntityId and EntityName pair and a Printed flag. Unlike the other
 * batch types, none of its own properties carry DataMember.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    public class DWHProducedScrap : DWHBaseBatch
    {

        /// <summary>
        /// Starts false on construction; only an explicit set changes it.
        /// </summary>
        Boolean _printed = false;

        public Boolean Printed
        {
            get { return _printed; }
            set { _printed = value; }
        }
        
        /// <summary>
        /// EntityId and EntityName are separate values; nothing keeps them consistent.
        /// </summary>
        private Guid _entityId;

        private String _featureGroup;
        private String _originBatch;
        private String _entityName;

        private Decimal _weight;
        /// <summary>
        /// UInt16 like Pieces in DWHProducedBatch, so 0..65535.
        /// </summary>
        private UInt16 _pieces;
        private Decimal _meters;

        public String EntityName
        {
            get { return _entityName; }
            set { _entityName = value; }
        }

        public String OriginBatch
        {
            get { return _originBatch; }
            set { _originBatch = value; }
        }

        public Guid EntityId
        {
            get { return _entityId; }
            set { _entityId = value; }
        }

        public String FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public UInt16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        public Decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }

    } // end class DWHProducedScrap
} // end namespace
