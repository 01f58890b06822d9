using System;
using Evmelia.ObroBex.Entities.ProductionOrder;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Defects
{
    /// <summary>
    /// Each collection here, including Annual, may be null. The Totat properties treat a null
    /// collection as zero defects.
    /// </summary>
    public class DefectReport : BaseEntity
    {
        /// <summary>
        /// Gets the annual defects.
        /// </summary>
        public EntityCollection<DefectTotal> Annual { get; set; }

        /// <summary>
        /// Gets the january defects.
        /// </summary>
        public EntityCollection<DefectTotal> January { get; set; }

        /// <summary>
        /// Gets the february defects.
        /// </summary>
        public EntityCollection<DefectTotal> February { get; set; }

        /// <summary>
        /// Gets the march defects.
        /// </summary>
        public EntityCollection<DefectTotal> March { get; set; }

        /// <summary>
        /// Gets the april defects.
        /// </summary>
        public EntityCollection<DefectTotal> April { get; set; }

        /// <summary>
        /// Gets the may defects.
        /// </summary>
        public EntityCollection<DefectTotal> May { get; set; }

        /// <summary>
        /// Gets the june defects.
        /// </summary>
        public EntityCollection<DefectTotal> June { get; set; }

        /// <summary>
        /// Gets the jully defects.
        /// </summary>
        public EntityCollection<DefectTotal> July { get; set; }

        /// <summary>
        /// Gets the august defects.
        /// </summary>
        public EntityCollection<DefectTotal> August { get; set; }

        /// <summary>
        /// Gets the september defects.
        /// </summary>
        public EntityCollection<DefectTotal> September { get; set; }

        /// <summary>
        /// Gets the october defects.
        /// </summary>
        public EntityCollection<DefectTotal> October { get; set; }

        /// <summary>
        /// Gets the november defects.
        /// </summary>
        public EntityCollection<DefectTotal> November { get; set; }

        /// <summary>
        /// Gets the december defects.
        /// </summary>
        public EntityCollection<DefectTotal> December { get; set; }

        /// <summary>
        /// Gets the defect total, given the defects colleciton and defect code
        /// </summary>
        /// <param name="defects">Defects collection</param>
        /// <param name="defectCode">Defect code</param>
        /// <returns></returns>
        public DefectTotal GetDefectTotal(EntityCollection<DefectTotal> defects, string defectCode)
        {
            // defects must not be null, since foreach on null throws. The first item whose Code
            // equals defectCode by ordinal comparison is returned. Duplicates after it are
            // ignored, and null is returned when none matches.
            foreach (DefectTotal item in defects)
            {
                if (item.Code == defectCode)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Gets the total annual defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatAnnual
        {
            get
            {
                return CalculateTotal(Annual);
            }
        }

        /// <summary>
        /// Gets the total JANUARY defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatJanuary
        {
            get
            {
                return CalculateTotal(January);
            }
        }

        /// <summary>
        /// Gets the total february defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatFebruary
        {
            get
            {
                return CalculateTotal(February);
            }
        }

        /// <summary>
        /// Gets the total march defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatMarch
        {
            get
            {
                return CalculateTotal(March);
            }
        }

        /// <summary>
        /// Gets the total april defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatApril
        {
            get
            {
                return CalculateTotal(April);
            }
        }

        /// <summary>
        /// Gets the total may defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatMay
        {
            get
            {
                return CalculateTotal(May);
            }
        }

        /// <summary>
        /// Gets the total june defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatJune
        {
            get
            {
                return CalculateTotal(June);
            }
        }

        /// <summary>
        /// Gets the total july defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatJuly
        {
            get
            {
                return CalculateTotal(July);
            }
        }

        /// <summary>
        /// Gets the total august defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatAugust
        {
            get
            {
                return CalculateTotal(August);
            }
        }

        /// <summary>
        /// Gets the total september defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatSeptember
        {
            get
            {
                return CalculateTotal(September);
            }
        }

        /// <summary>
        /// Gets the total october defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatOctober
        {
            get
            {
                return CalculateTotal(October);
            }
        }

        /// <summary>
        /// Gets the total november defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatNovember
        {
            get
            {
                return CalculateTotal(November);
            }
        }

        /// <summary>
        /// Gets the total december defect.
        /// </summary>
        /// <value>The total defect.</value>
        public UInt16 TotatDecember
        {
            get
            {
                return CalculateTotal(December);
            }
        }

        /// <summary>
        /// This sums Total over the items, and a null collection gives 0. The sum is a ushort, so
        /// in an unchecked context it wraps past 65535: 65000 plus 1000 gives 464.
        /// </summary>
        private ushort CalculateTotal(EntityCollection<DefectTotal> coll)
        {
            UInt16 total = 0;
            if (coll != null)
            {
                foreach (DefectTotal item in coll)
                {
                    total += item.Total;
                }
            }
            return total;
        }
    }

    /// <summary>
    /// Total and TotalPerc are set by callers. Nothing here derives one from the other.
    /// </summary>
    public class DefectTotal : Defect
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DefectTotal() : base() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public DefectTotal(Defect def) : base(def) { }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>The total.</value>
        public UInt16 Total { get; set; }

        /// <summary>
        /// Gets or sets the total perc.
        /// </summary>
        /// <value>The total perc.</value>
        public UInt16 TotalPerc { get; set; }

        #endregion
    }

    /// <summary>
    /// Defines a month batch production
    /// </summary>
    public class MonthBatchProduction : BaseEntity
    {
        /// <summary>
        /// Number of the month
        /// </summary>
        public UInt16 Mounth { get; set; }

        /// <summary>
        /// Count of the good batches
        /// </summary>
        public UInt16 Good { get; set; }

        /// <summary>
        /// Count of the rework batches
        /// </summary>
        public UInt16 Rework { get; set; }

        /// <summary>
        /// Total batch processed
        /// </summary>
        public UInt16 Processed { get; set; }

        /// <summary>
        /// Gets the Rework perc.
        /// </summary>
        public decimal ReworkPerc
        {
            get
            {
                if (Processed > 0)
                {
                    // This is a percentage of Processed and is not rounded: 3 rework out of 12
                    // processed gives 25. Zero processed gives 0 instead of dividing by zero.
                    // Nothing checks that Good and Rework add up to Processed, so the two
                    // percentages need not sum to 100.
                    return Convert.ToDecimal(Rework) / Convert.ToDecimal(Processed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }
        /// <summary>
        /// Gets the Good perc.
        /// </summary>
        public decimal GoodPerc
        {
            get
            {
                if (Processed > 0)
                {
                    // This follows the same rule as ReworkPerc: 9 good out of 12 processed gives
                    // 75, and zero processed gives 0.
                    return Convert.ToDecimal(Good) / Convert.ToDecimal(Processed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }
    }

    /// <summary>
    /// defines a supplier batch productino
    /// </summary>
    public class SupplierBatchProduction : BaseEntity
    {
        /// <summary>
        /// Gets or sets the supplier code.
        /// </summary>
        /// <value>The supplier code.</value>
        public string SupplierCode { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string SupplierDescription { get; set; }

        /// <summary>
        /// Gets or sets the months.
        /// </summary>
        /// <value>The months.</value>
        public EntityCollection<MonthBatchProduction> Months { get; set; }

        private UInt16 _totalProcessed = 0;
        public UInt16 TotalProcessed
        {
            get
            {
                // Each total getter calls GetTotal first, so the three values come from the same
                // pass over Months.
                GetTotal();
                return _totalProcessed;
            }
        }

        private UInt16 _totalGood = 0;
        public UInt16 TotalGood
        {
            get
            {
                GetTotal();
                return _totalGood;
            }
        }

        private UInt16 _totalRework = 0;
        public UInt16 TotalRework
        {
            get
            {
                GetTotal();
                return _totalRework;
            }
        }

        /// <summary>
        /// The totals are lazy. They are recomputed from Months whenever any of the three is zero.
        /// Once all three are non-zero they stay fixed, and later changes to Months are not seen. A
        /// supplier with no rework recomputes on every read. Months must not be null here.
        /// </summary>
        private void GetTotal()
        {
            if (_totalGood == 0 || _totalRework == 0 || _totalProcessed == 0)
            {
                _totalGood = 0;
                _totalRework = 0;
                _totalProcessed = 0;
                foreach (MonthBatchProduction item in Months)
                {
                    _totalGood += item.Good;
                    _totalRework += item.Rework;
                    // These are ushort sums, so in an unchecked context they wrap past 65535.
                    _totalProcessed += item.Processed;
                }
            }
        }
        public decimal TotalReworkPerc
        {
            get
            {
                // This reads TotalProcessed first, which refreshes the cached totals before the
                // division. Zero processed gives 0.
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalRework) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }
        public decimal TotalGoodPerc
        {
            get
            {
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalGood) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// This returns the first entry whose Mounth equals month. It returns null when none
        /// matches or when Months is null.
        /// </summary>
        public MonthBatchProduction GetMonthBatchProduction(UInt16 month)
        {
            if (Months != null)
            {
                foreach (MonthBatchProduction item in Months)
                {
                    if (item.Mounth == month)
                        return item;
                }
                return null;
            }
            else
                return null;
        }
    }

    /// <summary>
    /// Defines a supplier defect record
    /// </summary>
    public class SupplierDefect : BaseEntity
    {
        public string SupplierCode { get; set; }

        public string SupplierDescription { get; set; }

        /// <summary>
        /// Gets the annual defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> Annual { get; set; }

        /// <summary>
        /// Gets the january defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> January { get; set; }

        /// <summary>
        /// Gets the february defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> February { get; set; }

        /// <summary>
        /// Gets the march defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> March { get; set; }

        /// <summary>
        /// Gets the april defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> April { get; set; }

        /// <summary>
        /// Gets the may defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> May { get; set; }

        /// <summary>
        /// Gets the june defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> June { get; set; }

        /// <summary>
        /// Gets the jully defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> July { get; set; }

        /// <summary>
        /// Gets the august defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> August { get; set; }

        /// <summary>
        /// Gets the september defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> September { get; set; }

        /// <summary>
        /// Gets the october defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> October { get; set; }

        /// <summary>
        /// Gets the november defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> November { get; set; }

        /// <summary>
        /// Gets the december defects.
        /// </summary>
        public EntityCollection<SupplierDefectTotal> December { get; set; }
    }

    /// <summary>
    /// Defines a supplier defect report
    /// </summary>
    public class SupplierDefectReport : BaseEntity
    {
        public EntityCollection<SupplierDefect> Suppliers { get; set; }
    }

    /// <summary>
    /// Defines a supplier defect total total
    /// </summary>
    public class SupplierDefectTotal : DefectTotal
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SupplierDefectTotal class.
        /// </summary>
        public SupplierDefectTotal()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the SupplierDefectTotal class.
        /// </summary>
        /// <param name="def"></param>
        public SupplierDefectTotal(Defect def)
            : base(def)
        { }

        /// <summary>
        /// Initializes a new instance of the SupplierDefectTotal class.
        /// </summary>
        /// <param name="sdt"></param>
        public SupplierDefectTotal(SupplierDefectTotal sdt)
            : base(sdt)
        {
            // The base(sdt) call goes through the DefectTotal(Defect) constructor. Only the
            // supplier code, description and month are copied here.
            this.SupplierCode = sdt.SupplierCode;
            this.SupplierDescription = sdt.SupplierDescription;
            this.Month = sdt.Month;
        } 

        #endregion

        public string SupplierCode { get; set; }

        public string SupplierDescription { get; set; }

        public UInt16 Month { get; set; }
    }

    /// <summary>
    /// Defines a supplier month batch production
    /// </summary>
    public class SupplierMonthBatchProduction : MonthBatchProduction
    {
        public string SupplierCode { get; set; }

        public string SupplierDescription { get; set; }
    }

    /// <summary>
    /// Defines a supplier year batch production
    /// </summary>
    public class SupplierYearBatchProduction : BaseEntity
    {
        /// <summary>
        /// Gets or sets the annual supplier.
        /// </summary>
        /// <value>The months.</value>
        public EntityCollection<SupplierBatchProduction> Suppliers { get; set; }

        private UInt16 _totalProcessed = 0;
        public UInt16 TotalProcessed
        {
            get
            {
                GetTotal();
                return _totalProcessed;
            }
        }

        private UInt16 _totalGood = 0;
        public UInt16 TotalGood
        {
            get
            {
                GetTotal();
                return _totalGood;
            }
        }

        private UInt16 _totalRework = 0;
        public UInt16 TotalRework
        {
            get
            {
                GetTotal();
                return _totalRework;
            }
        }

        /// <summary>
        /// This uses the same lazy rule as the supplier level: it recomputes while any total is
        /// zero. It adds each supplier's own cached totals, so a stale supplier total stays stale
        /// here too. Suppliers must not be null, and the ushort sums wrap past 65535 in an
        /// unchecked context.
        /// </summary>
        private void GetTotal()
        {
            if (_totalGood == 0 || _totalRework == 0 || _totalProcessed == 0)
            {
                _totalGood = 0;
                _totalRework = 0;
                _totalProcessed = 0;
                foreach (SupplierBatchProduction item in Suppliers)
                {
                    _totalGood += item.TotalGood;
                    _totalRework += item.TotalRework;
                    _totalProcessed += item.TotalProcessed;
                }
            }
        }
        public decimal TotalReworkPerc
        {
            get
            {
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalRework) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }
        public decimal TotalGoodPerc
        {
            get
            {
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalGood) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// This adds up the given month across all suppliers into a new object, so the result is
        /// never null. Suppliers without that month are skipped. Mounth in the result stays 0, and
        /// a month found nowhere yields all zeros.
        /// </summary>
        public MonthBatchProduction GetMonthBatchProduction(UInt16 month)
        {
            MonthBatchProduction mbp = new MonthBatchProduction();
            MonthBatchProduction current = null;
            if (Suppliers != null)
            {
                foreach (SupplierBatchProduction sbp in Suppliers)
                {
                    current = sbp.GetMonthBatchProduction(month);
                    if (current != null)
                    {
                        mbp.Good += current.Good;
                        mbp.Rework += current.Rework;
                        mbp.Processed += current.Processed;
                    }
                }
            }
            return mbp;
        }

        /// <summary>
        /// This returns the first supplier whose code equals supplierCode by ordinal comparison. It
        /// returns null when none matches or when Suppliers is null.
        /// </summary>
        public SupplierBatchProduction GetSupplierBatchProduction(string supplierCode)
        {
            if (Suppliers != null)
            {
                foreach (SupplierBatchProduction sbp in Suppliers)
                {
                    if (sbp.SupplierCode == supplierCode)
                        return sbp;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Defines a year batch production
    /// </summary>
    public class YearBatchProduction : BaseEntity
    {
        /// <summary>
        /// Gets or sets the months.
        /// </summary>
        /// <value>The months.</value>
        public EntityCollection<MonthBatchProduction> Months { get; set; }

        private UInt16 _totalProcessed = 0;
        public UInt16 TotalProcessed
        {
            get
            {
                GetTotal();
                return _totalProcessed;
            }
        }

        private UInt16 _totalGood = 0;
        public UInt16 TotalGood
        {
            get
            {
                GetTotal();
                return _totalGood;
            }
        }

        private UInt16 _totalRework = 0;
        public UInt16 TotalRework
        {
            get
            {
                GetTotal();
                return _totalRework;
            }
        }

        /// <summary>
        /// This uses the same lazy rule as SupplierBatchProduction: totals are recomputed from
        /// Months while any is zero. Months must not be null, and the ushort sums wrap past 65535
        /// in an unchecked context.
        /// </summary>
        private void GetTotal()
        {
            if (_totalGood == 0 || _totalRework == 0 || _totalProcessed == 0)
            {
                _totalGood = 0;
                _totalRework = 0;
                _totalProcessed = 0;
                foreach (MonthBatchProduction item in Months)
                {
                    _totalGood += item.Good;
                    _totalRework += item.Rework;
                    _totalProcessed += item.Processed;
                }
            }
        }

        public decimal TotalReworkPerc
        {
            get
            {
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalRework) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }
        public decimal TotalGoodPerc
        {
            get
            {
                if (TotalProcessed > 0)
                {
                    return Convert.ToDecimal(TotalGood) / Convert.ToDecimal(TotalProcessed) * Convert.ToDecimal(100);
                }
                else
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// This returns the stored entry itself, not a copy, so changes to it affect Months. It
        /// returns null when no Mounth matches or when Months is null.
        /// </summary>
        public MonthBatchProduction GetMonthBatchProduction(UInt16 month)
        {
            if (Months != null)
            {
                foreach (MonthBatchProduction item in Months)
                {
                    if (item.Mounth == month)
                        return item;
                }
                return null;
            }
            else
                return null;
        }
    }
}
