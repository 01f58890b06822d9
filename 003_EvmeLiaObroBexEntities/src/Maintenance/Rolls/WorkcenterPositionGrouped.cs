/*
 * Groups the workcenter positions that belong to one section under that section's name. Section
 * starts empty, and the list of positions stays null until it is assigned.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class WorkcenterPositionGrouped
    {
        #region protected and Private

        private string _section = String.Empty;
        /// <summary>
        /// The list is protected and the Positions property is virtual, so a derived class can
        /// supply or replace it.
        /// </summary>
        protected List<WorkcenterPosition> _positions;

        #endregion

        #region Getters and Setters

        public string Section
        {
            get
            {
                return _section;
            }
            set
            {
                _section = value;
            }
        }

        public virtual List<WorkcenterPosition>  Positions
        {
            get
            {
                return _positions;
            }
            set
            {
                _positions = value;
            }
        }
        #endregion

        #region constructors
        public WorkcenterPositionGrouped()
        {

        }
        #endregion
    }
}
