/*
 * Extends AbstractWorkcenter with a work center type, a stoppage type, a tracking table, an Area
 * and a collection of OperationType entries. From those operation types it derives PlnTypes, the
 * distinct planning types in first-seen order. It computes them lazily on first read and drops
 * them whenever OprTypes is reassigned. Compare matches on Name alone, and the same Name serves as
 * OwnerName and as both MapName and MapDesc. Clone goes through the copy constructor, which builds
 * a new Area from the source's Area.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.Admin;
using Evmelia.ObroBex.Entities.Admin.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Admin.WorkCenter
{
    [Serializable]
    public class Workcenter : AbstractWorkcenter, IWorkcenterProfilable, Evmelia.ObroBex.Entities.Features.IFeatureMappingDestination
    {
        #region Private data
        private Entities.Admin.ApplicationEnums.WcTableDataStore _trackingTable;
        /// <summary>
        /// The type defaults to Other and the stoppage type to Manual until set.
        /// </summary>
        private WorkcenterType _type = WorkcenterType.Other;
        private WorkcenterStoppageType _stoppageType = WorkcenterStoppageType.Manual;
        /// <summary>
        /// Cache behind PlnTypes; null means not yet computed.
        /// </summary>
        List<PlanningType> _plnTypes;
        #endregion Private data

        #region Public Properties
        public WorkcenterStoppageType StoppageType
        {
            get { return _stoppageType; }
            set { _stoppageType = value; }
        }

        public Entities.Admin.ApplicationEnums.WcTableDataStore TrackingTable
        {
            get { return _trackingTable; }
            set { _trackingTable = value; }
        }

        public WorkcenterType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion Public Properties


        #region Protected data
        protected Area _areaEntity = null;
        protected EntityCollection<OperationType> _oprTypes = null;
        #endregion Protected data


        #region Public Properties
        /// <summary>
        /// Read-only here. Only the copy constructor or derived classes assign _areaEntity, so it
        /// is null on a fresh instance.
        /// </summary>
        public virtual Area AreaEntity
        {
            get { return _areaEntity; }
        }
        public virtual EntityCollection<OperationType> OprTypes
        {
            get { return _oprTypes; }
            // Only assigning OprTypes clears the cache. Adding to or removing from the existing
            // collection keeps the earlier PlnTypes list.
            set { _oprTypes = value; _plnTypes = null; }
        }

        /// <summary>
        /// Exact, case-sensitive match on OperationType.Name; false when OprTypes is null.
        /// </summary>
        public bool HasOprType(string oprTypeName)
        {
            bool retVal = false;
            if (OprTypes != null)
            {
                foreach (OperationType st in OprTypes)
                {
                    if (st.Name == oprTypeName)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        public List<PlanningType> PlnTypes
        {
            get
            {
                // SetPlnTypes always assigns a list, possibly empty, so after this the getter
                // never returns null.
                if (_plnTypes == null)
                {
                    SetPlnTypes();
                }
                return _plnTypes;
            }
        }

        /// <summary>
        /// Linear search of the cached planning-type list built from OprTypes.
        /// </summary>
        public bool HasPlnType(Entities.ApplicationEnums.PlanningType pt)
        {
            bool retVal = false;
            if (PlnTypes != null)
            {
                foreach (PlanningType st in PlnTypes)
                {
                    if (st == pt)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        #endregion

        public Workcenter()
        {
        }
        public Workcenter(string name)
            : base(name)
        {
        }
        public Workcenter(
            string workcenterName,
            string description,
            string area,
            byte maxPoInProc, 
            byte maxLoadedBatches,
            string machines
            )
            : base(
            workcenterName,
            description,
            area,
            maxPoInProc,
            maxLoadedBatches,
            machines)
        {
        }
        /// <summary>
        /// Builds a new Area from copy's Area, copying name and description only, and copies the
        /// three type settings. _plnTypes is left null, so the clone recomputes it from OprTypes on
        /// first read.
        /// </summary>
        public Workcenter(Workcenter copy)
            : base(copy)
        {
            if (copy.AreaEntity != null)
            {
                _areaEntity = new Area(copy.AreaEntity);
            }
            _type = copy.Type;
            _trackingTable = copy.TrackingTable;
            _stoppageType = copy.StoppageType;
            _oprTypes = copy.OprTypes;
        }
        public virtual Workcenter Clone()
        {
            return new Workcenter(this);
        }
        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        /// <summary>
        /// Matches on Name only; any argument that is not a Workcenter, null included, gives false.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            bool retVal = false;
            if (match is Workcenter)
            {
                retVal = this.Name == ((Workcenter)match).Name;
            }
            return retVal;
        }

        #region IWorkcenterProfilable Members

        public string OwnerName
        {
            get
            {
                return this.Name;
            }
            set
            {
                // OwnerName can only be read in practice: assigning it throws
                // NotSupportedException.
                throw new NotSupportedException();
            }
        }

        #endregion

        #region IFeatureMappingDestination Members

        public string MapClass
        {
            get
            {
                return "Evmelia.ObroBex.Entities.Admin.WorkCenter.Workcenter";
            }
        }

        public string MapName
        {
            get
            {
                return Name;
            }
        }

        public string MapDesc
        {
            get
            {
                return Name;
            }
        }

        #endregion

        /// <summary>
        /// Uses the dictionary as a seen-set, so each planning type appears once, in the order
        /// first met. Operation types with plan types P1, P2, P1 give the list P1, P2.
        /// </summary>
        private void SetPlnTypes()
        {
            // init private data
            Dictionary<PlanningType, PlanningType> plnTypes = 
                new Dictionary<PlanningType,PlanningType>();
            _plnTypes = new List<PlanningType>();

            if (OprTypes != null)
            {
                foreach(OperationType oprt in OprTypes)
                {
                    if (!plnTypes.ContainsKey(oprt.PlanType))
                    {
                        plnTypes.Add(oprt.PlanType, oprt.PlanType);
                        this._plnTypes.Add(oprt.PlanType);
                    }
                }
            }
        }
    }
}
