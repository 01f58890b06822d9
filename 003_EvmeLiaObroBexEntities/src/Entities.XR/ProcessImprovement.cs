/*
 * Computes Cp and Cpk on demand from the spec limits, mean and standard deviation; HeadLength and
 * TailLength take no part in this.
 */
using System;






namespace Evmelia.ObroBex.Entities.XR

{
    public class ProcessImprovement
    {

        public double HeadLength
        {
            get;
            set;
        }

        public double TailLength
        {
            get;
            set;
        }

        public double USL
        {
            get;
            set;
        }

        public double LSL
        {
            get;
            set;
        }

        public double Average
        {
            get;
            set;
        }

        public double StdDev
        {
            get;
            set;
        }

        public double Cp
        {
            // Example: USL 10.6, LSL 9.4 and StdDev 0.1 give 1.2 / 0.6 = 2. A StdDev of 0 yields
            // infinity or NaN rather than an exception.
            get { return (USL - LSL) / (6 * StdDev); }
        }

        public double Cpk
        {
            get
            {
                // Takes the smaller one-sided index: with the limits above and Average 10.2, the
                // sides are 2.67 and 1.33, so Cpk is 1.33.
                double firstStep = (Average - LSL) / (3 * StdDev);
                double secondStep = (USL - Average) / (3 * StdDev);
                return Math.Min(firstStep, secondStep);
            }
        }

    }
}
