/*
 * Static numeric helpers: a standard normal cumulative probability, a count of decimals that fall
 * within optional bounds, and a sample standard deviation.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.ElMath {
    public static class ElMath {
        public static double DistribNormStandard(double valore) {
            double segno = 0;
            double y = 0;
            double dnorSa = 0;

            // Works on the absolute value and mirrors the result at the end for negative inputs,
            // using the symmetry of the normal curve.
            segno = Math.Abs(valore);

            y = (1 / (1 + 0.2316419 * segno));
            // Polynomial approximation in y. At valore 0, y is 1 and the coefficients sum to about
            // 1.2533; times 1/sqrt(2π) that is 0.5, so the result is 1 - 0.5 = 0.5.
            dnorSa = 1 - ((1 / Math.Sqrt(2 * Convert.ToDouble(Math.PI.ToString()))) * Math.Exp(-segno * segno / 2) * ((0.31938153 * y) + (-0.356563782 * y * y) + (1.781477937 * Math.Pow(y, 3)) + (-1.821255978 * Math.Pow(y, 4)) + (1.330274429 * Math.Pow(y, 5))));

            if (valore < 0) return 1 - dnorSa;

            return dnorSa;
        }

        public static int ContaValore(List<decimal> ListaValori, decimal ValoreMin, decimal ValoreMax) {
            int iRetValue = 0;
            // A bound of 0 means there is no bound on that side; with both bounds at 0 the method
            // returns 0 without scanning.
            if (ValoreMin == 0 && ValoreMax == 0) return 0;
            foreach (decimal item in ListaValori) {
                decimal? a = item;
                // With only a max it counts values ≤ max, inclusive; with only a min it counts
                // values ≥ min; with both set the test is strict, e.g. [1,2,3] with bounds 1 and 3
                // counts only 2.
                if (ValoreMin == 0 && ValoreMax != 0)
                    if (a <= ValoreMax)
                        iRetValue += 1;

                if (ValoreMin != 0 && ValoreMax == 0)
                    if (a >= ValoreMin)
                        iRetValue += 1;

                if (ValoreMax != 0 && ValoreMin != 0)
                    if (a > ValoreMin && a < ValoreMax)
                        iRetValue += 1;
            }

            return iRetValue;
        }

        public static double DevStd(List<double> ListaValori) {
            double dResults = 0;
            double sum_x, sum_x2;
            sum_x = 0;
            sum_x2 = 0;
            int n = ListaValori.Count;
            foreach (double item in ListaValori) {
                sum_x = sum_x + item;
                sum_x2 = sum_x2 + (item * item);
            }
            dResults = 0;
            // Sample formula: for [2,4], n=2 and the sums are 6 and 20, so (2*20-36)/(2*1)=2 and
            // the result is about 1.414.
            dResults = (n * sum_x2) - (sum_x * sum_x);
            // Rounding to 14 decimals turns tiny floating-point residue from the subtraction into
            // 0 before the division.
            dResults = Math.Round(dResults, 14);
            dResults = dResults / (n * (n - 1));
            dResults = Math.Sqrt(dResults);
            // With one value or none the division is 0/0 and yields NaN, which is returned as 0.
            if (double.IsNaN(dResults)) return 0;
            return dResults;
        }
    }
}
