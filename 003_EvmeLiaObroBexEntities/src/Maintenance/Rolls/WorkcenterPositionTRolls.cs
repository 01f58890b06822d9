/*
 * Extends a workcenter position with its toolset and the toolset rolls mounted there. FilterRolls
 * and GetRoll select rolls by thickness range and by vertical and horizontal position. FindRoll
 * turns GetRoll's MissingRollException into null so that RollsInGearRatio can probe for optional
 * rolls. RollsInGearRatio then checks whether an upper and a lower roll match the position's
 * GearRatio within one percent. Equality uses workcenter, section, location and toolset series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class WorkcenterPositionTRolls : WorkcenterPosition
    {
        private Toolset _toolSet;
        private EntityCollection<ToolsetRoll> _rolls;

        /// <summary>
        /// Get toolset for this position.
        /// </summary>
        public Toolset ToolSet
        {
            get
            {
                return _toolSet;
            }
            set
            {
                _toolSet = value;
            }
        }

        /// <summary>
        /// Get toolset series
        /// </summary>
        public decimal Series
        {
            get
            {
                // Without a toolset, Series reads 0 and IdSerie reads empty text, so positions
                // lacking a toolset compare equal on series.
                if (ToolSet != null)
                    return ToolSet.Series;
                else
                    return 0;
            }
        }
        /// <summary>
        /// Get toolset Id.
        /// </summary>
        public string IdSerie
        {
            get
            {
                if (ToolSet != null)
                    return ToolSet.Id;
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Get all rolls (list of toolset roll) exists for this position
        /// </summary>
        public EntityCollection<ToolsetRoll> Rolls
        {
            get
            {
                return _rolls;
            }
            set
            {
                _rolls = value;
            }
        }

        public WorkcenterPositionTRolls()
            :base()
        {
        }

        /// <summary>
        /// Copies the base fields and shares the same Toolset and roll collection objects. Adding a
        /// roll through either instance therefore shows up in both.
        /// </summary>
        public WorkcenterPositionTRolls(WorkcenterPositionTRolls wcPos)
            : base(wcPos)
        {
            ToolSet = wcPos.ToolSet;
            Rolls = wcPos.Rolls;
        }

        /// <summary>
        /// Rolls stays null here until AddToolSetRoll or the setter provides a collection.
        /// </summary>
        public WorkcenterPositionTRolls(WorkcenterPosition wcPos, Toolset toolSet)
            : base(wcPos)
        {
            ToolSet = toolSet;
        }

        /// <summary>
        /// Add a toolset roll to the position
        /// </summary>
        /// <param name="tRoll">ToolsetRoll item to add</param>
        public void AddToolSetRoll(ToolsetRoll tRoll)
        {
            // Creates the collection on the first add, so a position built without rolls can still
            // take one.
            if (this.Rolls == null)
                this.Rolls = new EntityCollection<ToolsetRoll>();

            this.Rolls.Add(tRoll);
        }

        /// <summary>
        /// Return a filtered list with only them for the thickness specified
        /// </summary>
        /// <param name="thickness"></param>
        /// <returns></returns>
        public EntityCollection<ToolsetRoll> FilterRolls(decimal thickness)
        {
            EntityCollection<ToolsetRoll> rolls = new EntityCollection<ToolsetRoll>();

            // A null Rolls is treated as empty. Blade rolls are always kept, while other rolls are
            // kept only when the thickness lies in their inclusive range: with min 1.5 and max
            // 2.0, 2.0 is kept and 2.01 is not. The stored collection is left unchanged.
            foreach (ToolsetRoll roll in this.Rolls ?? new EntityCollection<ToolsetRoll>())
            {
                if (roll.Type.Value == RollType.Blade)
                {
                    rolls.Add(roll);
                }
                else if (thickness >= roll.ThicknessMin && thickness <= roll.ThicknessMax)
                {
                    rolls.Add(roll);
                }
            }
            return rolls;
        }

        /// <summary>
        /// return the roll searched
        /// it can raise MissingRollException if the roll is not in th collection
        /// </summary>
        /// <param name="thickness"></param>
        /// <param name="verticalPosition"></param>
        /// <param name="horizontalPosition"></param>
        /// <returns>ToolsetRoll item</returns>
        public ToolsetRoll GetRoll(decimal? thickness, string verticalPosition, string horizontalPosition)
        {
            // Returns the first roll in collection order whose positions match exactly and whose
            // range holds the thickness. A null thickness skips the range test. Rolls must not be
            // null, or FirstOrDefault throws.
            ToolsetRoll roll = Rolls.FirstOrDefault(r =>
                            (!thickness.HasValue || (thickness >= r.ThicknessMin && thickness <= r.ThicknessMax)) && r.VerticalPosition == verticalPosition && r.HorizontalPosition == horizontalPosition);

            if (roll == null)
            {
                MissingRollException missingRole = new MissingRollException();
                missingRole.SearchType = RollSearchType.General;
                // When nothing matches, ToolSet must be set, because its Id goes into the
                // exception. A null thickness is recorded as 0.
                missingRole.ToolsetId = ToolSet.Id;
                missingRole.Thickness = thickness.GetValueOrDefault();
                missingRole.VerticalPosition = verticalPosition;
                missingRole.HorizontalPosition = horizontalPosition;
                missingRole.Location = Location;
                missingRole.Section = Section;

                throw missingRole;
            }

            return roll;
        }

        public bool RollsInGearRatio(decimal? thickness)
        {
            // The result is true unless the position is a cluster with a positive GearRatio and
            // both an upper and a lower roll are found.
            bool rollsInGearRatio = true;

            if (Type.Value == WorkcenterPositionType.Cluster && GearRatio > 0)
            {
                // For each level, the roll at horizontal "C" is preferred. If it is missing or is
                // a blade, the one at "D" is used instead.
                ToolsetRoll upperCerchio = this.FindRoll(thickness, "S", "C");
                if(upperCerchio == null || upperCerchio.Type.Value == RollType.Blade)
                    upperCerchio = this.FindRoll(thickness, "S", "D");

                if (upperCerchio != null)
                {
                    ToolsetRoll lowerCerchio = this.FindRoll(thickness, "I", "C");
                    if (lowerCerchio == null || lowerCerchio.Type.Value == RollType.Blade)
                        lowerCerchio = this.FindRoll(thickness, "I", "D");

                    if (lowerCerchio != null)
                    {
                        // The lower roll's ground groove diameter times GearRatio must lie within
                        // 1% of the upper roll's ground external diameter. With upper 200 and
                        // GearRatio 2, a lower groove of 100 gives 200, inside [198, 202], so the
                        // result is true; a lower groove of 102 gives 204, so the result is false.
                        rollsInGearRatio = ((((lowerCerchio.GroveDiameterGround * GearRatio) >= (upperCerchio.ExternalDiameterGround * 0.99m)) &&
                                          ((lowerCerchio.GroveDiameterGround * GearRatio) <= (upperCerchio.ExternalDiameterGround * 1.01m))));
                    }
                }
            }

            return rollsInGearRatio;
        }

        private ToolsetRoll FindRoll(decimal? thickness, string verticalPosition, string horizontalPosition)
        {
            try
            {
                // Returns null instead of throwing when no roll matches.
                return this.GetRoll(thickness, verticalPosition, horizontalPosition);
            }
            catch (MissingRollException)
            {
                return null;
            }
        }

        /// <summary>
        /// if we override Equals we need to implement also GetHashCode
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Rolls, toolset id and the base class's other fields are not compared; two positions
            // match on workcenter, section, location and series alone.
            bool equal = false;
            if (obj != null && obj is WorkcenterPositionTRolls)
            {
                WorkcenterPositionTRolls wcPosTRolls = (WorkcenterPositionTRolls)obj;
                if (this.Workcenter == wcPosTRolls.Workcenter  &&
                    this.Section == wcPosTRolls.Section &&
                    this.Location == wcPosTRolls.Location &&
                    this.Series == wcPosTRolls.Series)
                {
                    equal = true;
                }
            }
            return equal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
