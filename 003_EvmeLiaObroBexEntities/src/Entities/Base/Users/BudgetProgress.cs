/*
 * Holds a total production figure beside two budget levels, all set to zero on construction.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Users
{
    public class BudgetProgress : BaseEntity 
    {
        public BudgetProgress()
        {
            TotalProduction = Decimal.Zero;
            Budget1 = Decimal.Zero;
            Budget2 = Decimal.Zero;
        }

        public decimal TotalProduction { get; set; }

        public decimal Budget1 { get; set; }

        public decimal Budget2 { get; set; }

    }

}
