/*
 * Range granularity numbered by position: Day 0, Week 1, Month 2.
 */
namespace Evmelia.ObroBex.Entities.Base.Users
{
    public enum BudgetReportDataRangeType
    {
        Day,
        Week,
        Month
    }
}
