/*
 * Holds one blade master record and builds a readable Description from its supplier, dimensions
 * and covering. The constructor sets the three string properties to empty so that Description and
 * callers never get null from them.
 */
using System;

namespace Evmelia.ObroBex.Entities.Maintenance.Blade
{
    public class BladeMaster : BaseEntity
    {
        public Guid Id
        {
            get;
            set;
        }

        public string Supplier
        {
            get;
            set;
        }

        public double Diameter
        {
            get;
            set;
        }

        public int Teeth
        {
            get;
            set;
        }

        public double Thickness
        {
            get;
            set;
        }

        public DateTime InsDate
        {
            get;
            set;
        }

        public string Covering
        {
            get;
            set;
        }

        public string Description
        {
            get
            {
                // Joins five fields with slashes. For example, supplier "X", diameter 300, 60
                // teeth, thickness 2.5 and covering "Y" give "X/300/60/2.5/Y". The numbers use the
                // current culture's format, so on a comma-decimal machine the thickness would read
                // "2,5".
                return Supplier + "/" + Diameter.ToString() + "/" + Teeth.ToString() + "/" + Thickness.ToString() + "/" + Covering;
            }
        }

        public string Workcenter
        {
            get;
            set;
        }

        public BladeMaster() : base()
        {
            // Numeric fields, InsDate and Id keep their defaults (zero, DateTime.MinValue,
            // Guid.Empty) until they are assigned.
            this.Supplier = String.Empty;
            this.Covering = String.Empty;
            this.Workcenter = String.Empty;
        }
    }
}
