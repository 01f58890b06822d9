/*
 * An operator with an id, name, surname, enabled flag, the workcenter codes it can work on and a
 * task list. Enabled defaults to true. The copy constructor assigns the Workcenters array and the
 * OperTask object by reference, so the copy and its source share them.
 */
using System;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Team
{
    public class Operator : BaseEntity 
    {
        private bool _enabled = true;
        private const string WRK_SEP = ";";

        public System.Guid OperatorId
        {
            get;
            set;
        }
        public string Name 
        { 
            get;
            set;
        }

        public string Surname
        {
            get;
            set;
        }

        public string[] Workcenters
        {
            get;
            set;
        }

        /// <summary>
        /// Joins the codes with ";", so {"WC1","WC2"} gives "WC1;WC2". String.Join throws
        /// ArgumentNullException if Workcenters was never assigned, as after the parameterless
        /// constructor.
        /// </summary>
        public string WorkCentersStringList
        {
            get
            {
                return String.Join(WRK_SEP, Workcenters); ;
            }
            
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

        public Evmelia.ObroBex.Entities.List.SimpleDoubleList OperTask
        {
            get;
            set;
        }

        public Operator()
        {
           
        }

        public Operator(Operator src)
        {
            OperatorId = src.OperatorId;
            Name = src.Name;
            Surname = src.Surname;
            Workcenters = src.Workcenters;
            Enabled = src.Enabled;
            OperTask = src.OperTask;
		}
	}
}
