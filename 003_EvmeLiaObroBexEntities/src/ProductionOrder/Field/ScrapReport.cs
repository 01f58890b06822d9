/*
 * Records a scrap quantity for a coil on a workcenter and work date, with the coil's supplier. All
 * five values are plain properties with no derived logic.
 */
using System;

using log4net;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Field
{
    public class ScrapReport : BaseEntity
    {
        private string _workcenter;
        private string _coil;
        /// <summary>
        /// Stored as double, unlike the decimal weights of the bundle classes, so amounts are
        /// binary floating point.
        /// </summary>
        private double _scrapQty;
        private DateTime _workDate;
        private string _supplier;

        #region Properties

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public string Coil
        {
            get { return _coil; }
            set { _coil = value; }
        }
        public string Supplier
        {
            get { return _supplier; }
            set { _supplier = value; }
        }
        public DateTime WorkDate
        {
            get { return _workDate; }
            set { _workDate = value; }
        }
        public double ScrapQty
        {
            get { return _scrapQty; }
            set { _scrapQty = value; }
        }

        #endregion
    }
}
