/*
 * Holds one blade instance: item, serial and model codes, dimensions, position, cut count, speeds
 * and a note, linked by MasterId to a master record. ItemSerialModel combines the three codes into
 * one key-like text. The constructor sets every string property to empty so that key and other
 * consumers do not meet null strings.
 */
using System;

namespace Evmelia.ObroBex.Entities.Maintenance.Blade
{
    public class BladeEntity : BaseEntity
    {
        public string ItemSerialModel
        {
            // Trims each part and joins them with semicolons, so " A1 ", "S2" and "M3" give
            // "A1;S2;M3". Trim on a null part would throw, which is why the constructor starts all
            // three as empty.
            get { return Item.Trim() + ";" + Serial.Trim() + ";" + Model.Trim(); } 
        }

        public int Coupling 
        { 
            get; 
            set; 
        }

        public string Covering
        {
            get;
            set;
        }

        public string Item
        {
            get;
            set;
        }

        public string Serial { get; set; }
        public string Model { get; set; }

        public double Thickness
        {
            get;
            set;
        }

        public int Teeth { get; set; }
        
        public Guid Id
        {
            get;
            set;
        }

        public Guid MasterId
        {
            get;
            set;
        }

        public string Workcenter
        {
            get;
            set;
        }

        public string Supplier
        {
            get;
            set;
        }

        public double Mq2 { get; set; }

        public int Cuts
        {
            get;
            set;
        }

        public double Diameter
        {
            get;
            set;
        }

        public int BladePosition
        {
            get;
            set;
        }

        public DateTime InsDate
        {
            get;
            set;
        }

        public string Note { get; set; }

        public decimal SpeedAngular { get; set; }
        public decimal SpeedProgress { get; set; }

        /// <summary>
        /// Only the string properties are initialised. Numbers, dates and the two Guids keep their
        /// type defaults.
        /// </summary>
        public BladeEntity() : base()
        {
            this.Workcenter = String.Empty;
            this.Supplier = String.Empty;
            this.Covering = String.Empty;
            this.Note = String.Empty;
            this.Serial = String.Empty;
            this.Model = String.Empty;
            this.Item = String.Empty;
        }
    }
}
