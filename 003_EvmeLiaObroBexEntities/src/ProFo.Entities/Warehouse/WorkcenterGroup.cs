/*
 * Groups the warehouses attached to one workcenter. Name, Description, Area and ToString all read
 * through the assigned Workcenter and fall back to an empty string when none is set. Equality and
 * hashing go through Name, so two groups are equal when their workcenters report the same name.
 * The warehouse collection is created in the constructor and is changed through AddWarehouse,
 * RemWarehouse and RemAllWarehouses, or in derived classes through the protected setter.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Contiene le informazioni di un workcenter e dei suoi magazzini
    /// </summary>
    public class WorkcenterGroup : BaseEntity
    {
        protected String _wrkName;
        Common.Admin.AbstractWorkcenter _workcenter;
        EntityCollection<Warehouse> _warehouses;

        /// <summary>
        /// Il Workcenter
        /// </summary>
        public virtual Common.Admin.AbstractWorkcenter Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        /// <summary>
        /// I  Magazzini associati
        /// </summary>
        public virtual EntityCollection<Warehouse> Warehouses
        {
            get { return _warehouses; }
            protected set { _warehouses = value; }
        }
        public WorkcenterGroup()
        {
            _warehouses = new EntityCollection<Warehouse>();
        }
        public WorkcenterGroup(String wkcName)
            : this()
        {
            _wrkName = wkcName;
        }

        public String Name
        {
            get
            {
                // Starts empty, so a group without a workcenter reports "" rather than null;
                // Description and Area follow the same pattern.
                String result = string.Empty;

                // Reads the virtual property once into a local, so an override is called only once
                // per access.
                Common.Admin.AbstractWorkcenter wrk = this.Workcenter;
                if (wrk != null)
                {
                    result = wrk.Name;
                }

                return result;
            }
        }
        public String Description
        {
            get
            {
                String result = string.Empty;

                Common.Admin.AbstractWorkcenter wrk = this.Workcenter;
                if (wrk != null)
                {
                    result = wrk.Description;
                }

                return result;
            }
        }
        public String Area
        {
            get
            {
                String result = string.Empty;

                Common.Admin.AbstractWorkcenter wrk = this.Workcenter;
                if (wrk != null)
                {
                    result = wrk.Area;
                }

                return result;
            }
        }

        /// <summary>
        /// Aggiunge un nuovo magazzino alla collezione
        /// </summary>
        public void AddWarehouse(Warehouse wh)
        {
            _warehouses.Add(wh);
        }
        /// <summary>
        /// Elimina un magazzino dalla collezione
        /// </summary>
        public void RemWarehouse(Warehouse wh)
        {
            _warehouses.Remove(wh);
        }
        /// <summary>
        /// Elimina tutti i magazzini dalla collezione
        /// </summary>
        public void RemAllWarehouses()
        {
            _warehouses.Clear();
        }

        public override string ToString()
        {
            String result = string.Empty;

            Common.Admin.AbstractWorkcenter wrk = this.Workcenter;
            if (wrk != null)
            {
                result = wrk.ToString();
            }

            return result;
        }

        #region Overrides
        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so Compare and Equals cannot disagree.
            return this.Equals(match);
        }
        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj != null && obj is WorkcenterGroup)
            {
                // Equality depends only on Name: two groups with no workcenter both have the name
                // "" and compare equal, whatever warehouses they hold.
                result = ((WorkcenterGroup)obj).Name == this.Name;
            }

            return result;
        }
        public override int GetHashCode()
        {
            // Matches Equals by hashing the same Name. The hash changes when the assigned
            // workcenter changes, so reassigning it while the group sits in a hashed collection
            // changes the group's hash.
            return this.Name.GetHashCode();
        }
        #endregion Overrides
    }
}
