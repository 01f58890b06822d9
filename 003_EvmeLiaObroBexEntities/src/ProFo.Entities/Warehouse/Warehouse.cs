/*
 * Represents a warehouse identified by its Code, owning a collection of locations and an optional
 * standard location. Compare, Equals, GetHashCode and ToString rely on Code alone. The copy
 * constructor clones the standard location and each listed location, so a copy can be edited
 * without touching the source's locations. CreateClone wraps that constructor, and BatchStock
 * calls it when cloning its warehouse.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    public class Warehouse : BaseEntity
    {
        /// <summary>
        /// Starts as an empty string, so a new warehouse can be hashed and compared before a code
        /// is assigned.
        /// </summary>
        String _code = string.Empty;
        string _description;
        string _address;
        string _plant;
        /// <summary>
        /// Defaults to true; the copy constructor carries the source's value across.
        /// </summary>
        bool _location = true;
        Location _standardLocation;
        EntityCollection<Location> _locations;

        WarehouseTypes _type;
        bool _isSource;
        bool _isDestination;

        #region Ctors
        public Warehouse()
        {
            // The collection exists from construction, so AddLocation, RemLocation and
            // RemAllLocations work on any newly built instance.
            _locations = new EntityCollection<Location>();
            _type = WarehouseTypes.STANDARD;
        }

        public Warehouse(String code)
            : this()
        {
            // The constructor chains to the parameterless one first, so the location collection
            // and default type are in place before the code is set.
            _code = code;
        }

        public Warehouse(Warehouse other)
            : this()
        {
            _code = other.Code;
            _description = other.Description;
            _address = other.Address;
            _plant = other.Plant;
            _location = other.Location;
            if (other.StandardLocation != null)
            {
                // The standard location is copied with new Location(...), so it is a separate
                // object from the matching entry in the copied Locations, though the two still
                // compare equal through Equals.
                _standardLocation = new Location(other.StandardLocation);
            }

            // Locations has a protected setter, so a derived class may leave it null; this check
            // then skips the copy, and the new warehouse keeps its empty collection.
            if (other.Locations != null)
            {
                foreach (Location loc in other.Locations)
                {
                    _locations.Add((Location)(loc.CreateClone()));
                }
            }

            _type = other.Type;
            _isSource = other.IsSource;
            _isDestination = other.IsDestination;
        }
        #endregion
        public override BaseEntity CreateClone()
        {
            return new Warehouse(this);
        }

        #region Props
        /// <summary>
        /// Warehouse Code
        /// </summary>
        public String Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Warehouse Description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Address
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// Stabilimento
        /// </summary>
        public string Plant
        {
            get { return _plant; }
            set { _plant = value; }
        }
        /// <summary>
        /// A boolean flag, not a Location object; StandardLocation and Locations hold the actual
        /// locations.
        /// </summary>
        public bool Location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// Warehouse's standard location.
        /// </summary>
        public virtual Location StandardLocation
        {
            get { return _standardLocation; }
            set { _standardLocation = value; }
        }
        /// <summary>
        /// Warehouse's locations.
        /// </summary>
        public virtual EntityCollection<Location> Locations
        {
            get { return _locations; }
            protected set { _locations = value; }
        }
        
        #endregion

        /// <summary>
        /// Adds a new location 
        /// </summary>
        public void AddLocation(Location loc)
        {
            _locations.Add(loc);
        }

        /// <summary>
        /// Removes a location
        /// </summary>
        public void RemLocation(Location loc)
        {
            _locations.Remove(loc);
        }

        /// <summary>
        /// Removes all locations
        /// </summary>
        public void RemAllLocations()
        {
            _locations.Clear();
        }

        /// <summary>
        /// If true the warehouse is of type source.
        /// </summary>
        public bool IsSource
        {
            get { return _isSource; }
            set { _isSource = value; }
        }
        /// <summary>
        /// If true the warehouse is of type destination.
        /// </summary>
        public bool IsDestination
        {
            get { return _isDestination; }
            set { _isDestination = value; }
        }
        /// <summary>
        /// Get/set the warehouse's type.
        /// </summary>
        public WarehouseTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public override string ToString()
        {
            return this.Code;
        }

        #region Overrides
        public override bool Compare(BaseEntity be)
        {
            Warehouse match = be as Warehouse;
            // The as-cast gives null for a non-Warehouse, and reading match.Code then throws;
            // Equals tests the type before calling this.
            return this.Code == match.Code;
        }
        public override bool Equals(object obj)
        {
            // obj is Warehouse is already false for null, so the explicit null test does not
            // change the result.
            return (obj != null && obj is Warehouse) ? this.Compare((Warehouse)obj) : false;
        }
        public override int GetHashCode()
        {
            return this.Code.GetHashCode();
        }
        #endregion Overrides
    }
}
