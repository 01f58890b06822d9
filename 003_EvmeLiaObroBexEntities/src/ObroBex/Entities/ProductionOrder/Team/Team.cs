/*
 * A team bound to one workcenter, generic over the operator type. It holds an id, a name, the
 * workcenter code, an enabled flag that defaults to true, and the operator collection.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Team
{
    public class WorkcenterTeam<T> : BaseEntity where T : Operator 
    {
        private bool _enabled = true;
        protected EntityCollection<T> _operators;

        public System.Guid TeamId
        {
            get;
            set;
        }

        public String Name
        {
            get;
            set;
        }

        public String Workcenter
        {
            get;
            set;
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public virtual EntityCollection<T> Operators
        {
            get
            {
                return _operators;
            }
            set
            {
                _operators = value;
            }
        }

        /// <summary>
        /// Leaves Operators null until a collection is assigned.
        /// </summary>
        public WorkcenterTeam()
        {

        }

        /// <summary>
        /// The operator collection instance is shared with src, not rebuilt, so adding or removing
        /// an operator in either team shows in both.
        /// </summary>
        public WorkcenterTeam(WorkcenterTeam<T> src)
        {
            _enabled = src.Enabled;
            TeamId = src.TeamId;
            Name = src.Name;
            Workcenter = src.Workcenter;
            _operators = src.Operators;
        }
    }
}
