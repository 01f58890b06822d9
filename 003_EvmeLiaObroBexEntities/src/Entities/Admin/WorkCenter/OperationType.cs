/*
 * Describes a named operation type with a description, an enabled flag, consume and produce
 * transaction type strings, a planning type and an optional collection of work centers. Its
 * identity is the Name: Equals, Compare and GetHashCode all use it. CommonName shows the
 * description, or the name in brackets when the description is empty. It feeds ToString and
 * MapDesc, and the three Map properties expose the type as a feature mapping destination.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.WorkCenter
{
    [Serializable()]
    public class OperationType : BaseEntity, Evmelia.ObroBex.Entities.Features.IFeatureMappingDestination
    {
        string _name;
        string _description;
        bool _enabled;
        string _consumeTransactionType;
        string _produceTransactionType;
        Entities.ApplicationEnums.PlanningType _planType;

        EntityCollection<Workcenter> _workCenters;

        #region Public Properties
        public string Name { get { return _name; } set { _name = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        /// <summary>
        /// With Name "X" and Description null or "", CommonName is "[X]"; any non-empty description
        /// is used as is.
        /// </summary>
        public string CommonName { get { return String.IsNullOrEmpty(_description) ? "["+_name+"]" : _description; } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; } }
        public string ConsumeTransactionType { get { return _consumeTransactionType; } set { _consumeTransactionType = value; } }
        public string ProduceTransactionType { get { return _produceTransactionType; } set { _produceTransactionType = value; } }
        public Entities.ApplicationEnums.PlanningType PlanType { get { return _planType; } set { _planType = value; } }
        public EntityCollection<Workcenter> WorkCenters { get { return _workCenters; } set { _workCenters = value; } }
        #endregion

        /// <summary>
        /// Creates the collection on first add, so WorkCenters can be null until then.
        /// </summary>
        public void AddWorkcenter(Workcenter wrk)
        {
            if (_workCenters == null)
                _workCenters = new EntityCollection<Workcenter>();
            _workCenters.Add(wrk);
        }

        /// <summary>
        /// Returns the OperationTypeName member whose name equals Name exactly, case included, and
        /// Other for any name that matches none.
        /// </summary>
        public Entities.Admin.ApplicationEnums.OperationTypeName TypeName
        {
            get
            {
                Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeName name =
                    Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeName.Other;
                if (Enum.IsDefined(typeof(Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeName), Name))
                {
                    name = (Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeName)Enum.Parse(typeof(Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeName), Name);
                }
                return name;
            }
        }

        /// <summary>
        /// Leaves a null collection null rather than creating one.
        /// </summary>
        public void ClearWorkCenters()
        {
            if (_workCenters != null)
                _workCenters.Clear();
        }

        #region Overrides
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && obj is OperationType)
            {
                OperationType opType = (OperationType)obj;
                retVal =  _name == opType.Name ;
            }
            return retVal;

        }
        /// <summary>
        /// A null Name throws NullReferenceException here, so Name must be set before the object is
        /// used as a hash key.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
        /// <summary>
        /// Same name test as Equals, for a BaseEntity argument. A null match fails the is check and
        /// gives false.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            bool retVal = false;
            if (match is OperationType)
            {
                OperationType opType = (OperationType)match;
                retVal = _name == opType.Name;
            }
            return retVal;
        }
        public override string ToString()
        {
 	        return CommonName;
        }
        #endregion

        #region IFeatureMappingDestination Members

        public string MapClass
        {
            get
            {
                // Fixed full type name written as a string rather than read by reflection, so it
                // does not follow a rename or a move of the class.
                return "Evmelia.ObroBex.Entities.Admin.WorkCenter.OperationType";
            }
        }

        public string MapName
        {
            get 
            {
                // Passes the raw Name through OperationTypeNameEnum.UIToDbText, while MapDesc uses
                // the display text from CommonName.
                return Evmelia.ObroBex.Entities.Admin.ApplicationEnums.OperationTypeNameEnum.UIToDbText(_name);
            }
        }

        public string MapDesc
        {
            get
            {
                return CommonName;
            }
        }

        #endregion
     }
}
