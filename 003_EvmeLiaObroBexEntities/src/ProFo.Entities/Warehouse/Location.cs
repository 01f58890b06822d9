/*
 * Models a storage location inside a warehouse, identified by the pair of warehouse code and
 * location code. Compare, Equals and GetHashCode use only that pair. Greater orders locations by
 * their five coordinates, comparing each one numerically when both sides parse as decimals and as
 * text otherwise. The copy constructor copies every field, and CreateClone returns such a copy,
 * which Warehouse uses when it clones its locations.
 */
using System;


using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    public class Location : BaseEntity
    {
        /// <summary>
        /// Both codes start as empty strings rather than null, so a new location can be compared
        /// and hashed before its codes are set.
        /// </summary>
        String _warehouseCode = string.Empty;
        string _locationCode= string.Empty;
        String _description;
        String _coord01;
        String _coord02;
        String _coord03;
        String _coord04;
        String _coord05;
        Boolean _isStandard;

        #region Ctors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Location() : base()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        public Location(String whCode, string locCode)
            : this()
        {
            this._warehouseCode = whCode;
            this._locationCode = locCode;
        }
        public Location(Location other)
            : this()
        {
            this._warehouseCode = other.WarehouseCode;
            this._locationCode = other.LocationCode;
            this._description = other.Description;
            this._coord01 = other.Coord01;
            this._coord02 = other.Coord02;
            this._coord03 = other.Coord03;
            this._coord04 = other.Coord04;
            this._coord05 = other.Coord05;
            this._isStandard = other.IsStandard;
        }
        #endregion Ctors
        public override BaseEntity CreateClone()
        {
            return new Location(this);
        }

        #region Props methods

        /// <summary>
        /// Warehouse code
        /// </summary>
        public String WarehouseCode
        {
            get { return _warehouseCode; }
            set { _warehouseCode = value; }
        }
        /// <summary>
        /// Location code
        /// </summary>
        public String LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }
        /// <summary>
        /// Location's description
        /// </summary>
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Coordinate 1 (x axis)
        /// </summary>
        public String Coord01
        {
            get { return _coord01; }
            set { _coord01 = value; }
        }
        /// <summary>
        /// Coordinate 2 (y axis)
        /// </summary>
        public String Coord02
        {
            get { return _coord02; }
            set { _coord02 = value; }
        }
        /// <summary>
        /// Coordinate 3 (z axis)
        /// </summary>
        public String Coord03
        {
            get { return _coord03; }
            set { _coord03 = value; }
        }
        /// <summary>
        /// Coordinate 4
        /// </summary>
        public String Coord04
        {
            get { return _coord04; }
            set { _coord04 = value; }
        }
        /// <summary>
        /// Coordinate 5
        /// </summary>
        public String Coord05
        {
            get { return _coord05; }
            set { _coord05 = value; }
        }
        /// <summary>
        /// Indicate whether this location is the standard one of this warehouse.
        /// </summary>
        public Boolean IsStandard
        {
            get { return _isStandard; }
            set { _isStandard = value; }
        }
        #endregion
        public override bool Compare(BaseEntity be)
        {
            // The as-cast gives null for anything that is not a Location, and the next line then
            // throws on match.LocationCode; Equals tests the type before calling this.
            Location match = be as Location;
            // string.Equals is ordinal and case-sensitive, so "A1" and "a1" are different
            // locations.
            return this.LocationCode.Equals(match.LocationCode) && this.WarehouseCode.Equals(match.WarehouseCode);
        }

        /// <summary>
        /// Compares two locations (who is first)
        /// </summary>
        public override int Greater(BaseEntity match)
        {
            // The result stays 0 (equal) when the argument is not a Location or when all five
            // coordinate pairs compare equal.
            int ret = 0;
            bool res1 = false, res2 = false;
            string[] coords1 = new string[5], coords2 = new string[5];
            Decimal info1 = 0, info2 = 0;
            Location loc;

            if (!(match is Location))
                return ret;

            loc = (Location)match;

            coords1[0] = this.Coord01;
            coords2[0] = loc.Coord01;
            coords1[1] = this.Coord02;
            coords2[1] = loc.Coord02;
            coords1[2] = this.Coord03;
            coords2[2] = loc.Coord03;
            coords1[3] = this.Coord04;
            coords2[3] = loc.Coord04;
            coords1[4] = this.Coord05;
            coords2[4] = loc.Coord05;

            // Stops at the first coordinate pair that differs. For example, Coord01 "3" against
            // "3" ties; then Coord02 "10" against "9" both parse, and 10 > 9 gives a positive
            // result, whereas a text comparison would have put "10" first.
            for (int i = 0; i < 5 && ret == 0; i++)
            {
                // TryParse uses the current culture and returns false for null or empty
                // coordinates, which sends that pair to the text comparison.
                res1 = Decimal.TryParse(coords1[i], out info1);
                res2 = Decimal.TryParse(coords2[i], out info2);

                if (res1 && res2)
                {
                    ret = info1.CompareTo(info2);
                }
                else
                {
                    // String.Compare is culture-sensitive and ranks null before any string, so a
                    // location missing a coordinate sorts ahead of one that has it at that
                    // position.
                    ret = String.Compare(coords1[i], coords2[i]);
                }

            }

            return ret;
        }

        public override string ToString()
        {
            // Joins the warehouse and location codes with a backslash; for example, "W1" and "A01"
            // give "W1\A01".
            return this.WarehouseCode + @"\" + this.LocationCode;
        }

        #region Overrides
        public override bool Equals(object obj)
        {
            return (obj is Location) && this.Compare((Location)obj);
        }
        public override int GetHashCode()
        {
            int result = unchecked((int)0x811C9DC5);
            // Hashes the same two codes that Compare uses, in a fixed order with the
            // seed-and-multiply scheme, so equal locations always share a hash code.
            result = (result * 16777619) ^ this.LocationCode.GetHashCode();
            result = (result * 16777619) ^ this.WarehouseCode.GetHashCode();
            return result;
        }
        #endregion Overrides
    }
}
