/*
 * Holds a workcenter team for one day and shift, whose members carry presence flags, and counts
 * how many members are present. The converting constructor builds a new OperatorTeam collection
 * from a plain operator team, and each member starts marked present and scheduled.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Team
{
    public class WorkcenterTeamShift : WorkcenterTeam<OperatorTeam>
    {
        public DateTime Day { get; set; }
        public Byte DayShift { get; set; }
        public System.Guid DayShiftId { get; set; }

        public WorkcenterTeamShift()
        {
            
        }
        public WorkcenterTeamShift(WorkcenterTeam<Operator> src)
        {
            Enabled = src.Enabled;
            TeamId = src.TeamId;
            Name = src.Name;
            Workcenter = src.Workcenter;

            // A new collection is needed because the element type changes from Operator to
            // OperatorTeam, so the source's collection cannot be reused.
            _operators = new EntityCollection<OperatorTeam>();

            foreach (Operator t in src.Operators)
            {
	            _operators.Add(new OperatorTeam(t));
            }
        }


        /// <summary>
        /// Counts members whose Present flag is set: with four members and one absent, the result
        /// is 3. It throws if no operator collection was ever assigned, as after the parameterless
        /// constructor.
        /// </summary>
        public uint OperatorPresent
        {
            get
            {
                uint operPresent = 0;
                foreach (OperatorTeam o in Operators)
                {
                    if(o.Present)
                    {
                        operPresent++;
                    }
                }
                return operPresent;
            }
        }
    }
}
