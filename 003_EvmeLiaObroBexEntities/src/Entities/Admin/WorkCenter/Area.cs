/*
 * Holds an area's name, description and an optional collection of Workcenter entities, with copy
 * and clone support for BaseEntity.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.WorkCenter
{
    [Serializable()]
    public class Area : BaseEntity
    {
        string _name;
        string _description;

        EntityCollection<Workcenter> _workcenters;

        #region Public Properties
        public EntityCollection<Workcenter> Workcenters { get { return _workcenters; } set { _workcenters = value; } }
        
        public string Name { get { return _name; } set { _name = value; } }
        
        public string Description { get { return _description; } set { _description = value; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the collection on first add, so Workcenters stays null until then.
        /// </summary>
        public void AddWorkCenter(Workcenter wrk)
        {
            if (_workcenters == null) 
                _workcenters = new EntityCollection<Workcenter>();
            _workcenters.Add(wrk);
        }
        #endregion

        public Area()
        {
        }
        /// <summary>
        /// Copies Name and Description only, so the new area's Workcenters is null. A null copy
        /// throws NullReferenceException.
        /// </summary>
        public Area(Area copy)
        {
            _name = copy.Name;
            _description = copy.Description;
        }
        public virtual Area Clone()
        {
            return new Area(this);
        }
        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        /// <summary>
        /// Two areas are equal when their names match exactly, case included. Compare uses the same
        /// test, and GetHashCode hashes Name, so Name must be set before hashing.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && obj is Area){
                retVal = ((Area)obj).Name == this._name;
            }
            return retVal;
        }
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }
}
