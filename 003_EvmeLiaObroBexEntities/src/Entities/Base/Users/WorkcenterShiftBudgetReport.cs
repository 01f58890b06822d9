/*
 * Reports how one workcenter shift performed against its budgets over a reporting range. It wraps
 * a WorkcenterShiftBudget and multiplies each per-shift budget by NumberOfShiftScheduled to get
 * range totals. It then compares ProductionWeigth with those totals to flag whether each level was
 * reached. Stop and work times are offered as day:hour:minute:second text and as hours to one
 * decimal. The derived getters recompute on every read and overwrite their backing fields, so
 * NumberOfShiftScheduled and ProductionWeigth must be set before totals or flags are read.
 */
using System;
using System.Collections.Generic;

using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.Base.Users
{
    public class WorkcenterShiftBudgetReport : BaseEntity
    {
        public string WrkName { get; set; }

        /// <summary>
        /// WrkName comes from the wcName argument rather than from the budget's own WcName.
        /// NumberOfShiftScheduled starts at zero, so both totals read zero until it is set.
        /// </summary>
        public WorkcenterShiftBudgetReport(WorkcenterShiftBudget workcenterShiftBudget, BudgetReportDataRangeType budgetReportDataRangeType, string wcName)
        {
            this.WorkcenterShiftBudget = workcenterShiftBudget;
            this.BudgetReportDataRangeType = budgetReportDataRangeType;
            WrkName = wcName;
        }

        private WorkcenterShiftBudget _workcenterShiftBudget;
        public WorkcenterShiftBudget WorkcenterShiftBudget
        {
            get { return _workcenterShiftBudget; }
            set { _workcenterShiftBudget = value; }
        }

        private string _shiftName;
        public string ShiftString
        {
            // While a budget is attached, its shift name wins over any value set here. Setting
            // "Night" on a report whose budget has no Shift therefore still reads back as an empty
            // string.
            get
            {
                if (this.WorkcenterShiftBudget != null)
                    _shiftName = this.WorkcenterShiftBudget.ShiftName;
                return _shiftName;
            }
            set
            {
                _shiftName = value;
            }
        }

        public BudgetReportDataRangeType BudgetReportDataRangeType { get; set; }

        public int NumberOfShiftScheduled { get; set; }

        private string _budgetReportDataRangeValue;
        public string BudgetReportDataRangeValue
        {
            get { return _budgetReportDataRangeValue; }
            set { _budgetReportDataRangeValue = value; }
        }

        private decimal _totalBudget1;
        public decimal TotalBudget1
        {
            // Per-shift Budget1 times the scheduled shift count; for example, 12.5 over 20 shifts
            // gives 250. With no budget attached, the total is zero.
            get
            {
                if (this.WorkcenterShiftBudget != null)
                    _totalBudget1 = this.WorkcenterShiftBudget.Budget1 * NumberOfShiftScheduled;
                else
                    _totalBudget1 = default(decimal);

                return _totalBudget1;
            }
        }

        public decimal TotalBudget1Rounded
        {
            get
            {
                // Rounds to zero decimals with halves going to even, so 250.5 becomes 250 and
                // 251.5 becomes 252.
                return Math.Round(TotalBudget1,0);
            }
        }


        private decimal _totalBudget2;
        public decimal TotalBudget2
        {
            get
            {
                if (this.WorkcenterShiftBudget != null)
                    _totalBudget2 = this.WorkcenterShiftBudget.Budget2 * NumberOfShiftScheduled;
                else
                    _totalBudget2 = default(decimal);

                return _totalBudget2;
            }
        }

        public decimal TotalBudget2Rounded
        {
            get
            {
                return Math.Round(TotalBudget2,0);
            }
        }

        private decimal _productionWeigth;
        public decimal ProductionWeigth
        {
            get { return _productionWeigth; }
            set { _productionWeigth = value; }
        }

        public decimal ProductionWeigthRounded
        {
            get
            {
                return Math.Round(ProductionWeigth);
            }

        }

        private bool _budget1Reached;
        public bool Budget1Reached
        {
            get
            {

                // Reaching the range total exactly counts as reached, so 250 against 250 is true.
                // With no budget or no scheduled shifts the total is zero, so any non-negative
                // weight counts as reached, and BudgetNotSet is not consulted.
                if (ProductionWeigth >= TotalBudget1)
                    _budget1Reached = true;
                else
                    _budget1Reached = false;


                return _budget1Reached;
            }
        }

        private bool _budget2Reached;
        public bool Budget2Reached
        {
            get
            {

                if (ProductionWeigth >= TotalBudget2)
                    _budget2Reached = true;
                else
                    _budget2Reached = false;


                return _budget2Reached;
            }
        }

        public bool BudgetNotSet { get; set; }

        private TimeSpan _stopTime;

        public TimeSpan StopTime
        {
            get { return _stopTime; }
            set { _stopTime = value; }
        }

        private TimeSpan _workTime;

        public TimeSpan WorkTime
        {
            get { return _workTime; }
            set { _workTime = value; }
        }

        private string _stopTimeInString;

        public string StopTimeInString
        {
            get
            {
                // Days come first and no part is zero-padded, so 1 day, 2 hours, 5 minutes and 9
                // seconds reads "1:2:5:9".
                _stopTimeInString = StopTime.Days.ToString() + ":" + StopTime.Hours.ToString() + ":" + StopTime.Minutes.ToString() + ":" + StopTime.Seconds.ToString();
                return _stopTimeInString;
            }
        }

        private string _stopTimeInHour;
        public string StopTimeInHour
        {
            get
            {
                // TotalHours is rounded to one decimal and formatted with the current culture. For
                // example, 95 minutes (1.583 hours) gives "1.6", or "1,6" where the culture uses a
                // decimal comma.
                _stopTimeInHour = Math.Round(StopTime.TotalHours, 1).ToString();
                return _stopTimeInHour;
            }
        }

        private string _workingTimeInString;

        public string WorkTimeInString
        {
            get
            {
                _workingTimeInString = WorkTime.Days.ToString() + ":" + WorkTime.Hours.ToString() + ":" + WorkTime.Minutes.ToString() + ":" + WorkTime.Seconds.ToString();
                return _workingTimeInString;
            }
        }

        private string _workingTimeInHour;
        public string WorkTimeInHour
        {
            get
            {
                _workingTimeInHour = Math.Round(WorkTime.TotalHours, 1).ToString();
                return _workingTimeInHour;
            }
        }

        public System.Collections.Generic.List<Operation> ListPO { get; set; }

    }
}
