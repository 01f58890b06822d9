/*
 * Converts numeric values between units of measure by multiplying by a factor looked up in a
 * square table that the static constructor builds once. Rows are the source unit and columns the
 * destination unit, both indexed by the integer value of UnitOfMeasure. The diagonal holds 1, each
 * pair listed in CreateConvertMatrix holds its factor, and every other cell holds NaN. UMConvert
 * turns NaN into an InvalidCastException, while UMConvertK returns it as is. Only pairs listed
 * directly convert; the table never chains two steps.
 */
using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public static class UnitOfMeasureConverter
    {
        /// <summary>
        /// Millimeters per meter. It is squared for areas and combined with K_INCH_To_M to give
        /// 25.4 millimeters per inch.
        /// </summary>
        const double K_M_To_MM = 1000;
        /// <summary>
        /// Seconds per minute. It serves time conversions, per-minute against per-second speeds,
        /// and revolutions together with 2π.
        /// </summary>
        const double K_MI_To_S = 60;
        /// <summary>
        /// Meters per inch; multiplied by K_FOOT_To_INCH it gives 0.3048 meters per foot.
        /// </summary>
        const double K_INCH_To_M = 0.0254;
        const double K_FOOT_To_INCH = 12;            
        /// <summary>
        /// Micrometers per meter. Only the Meters and Micron pair uses it, so Micron to Millimeters
        /// stays NaN and throws.
        /// </summary>
        const double K_M_To_UM = 1000000;
        /// <summary>
        /// Turns a percentage into a fraction, so 50 becomes 0.5, and the reverse factor of 100
        /// turns 0.5 back into 50.
        /// </summary>
        const double K_Per_To_PercPer100 = 0.01;
        /// <summary>
        /// Pounds per kilogram; the reverse entry is its reciprocal, about 0.4536.
        /// </summary>
        const double K_KG_To_LB = 2.20462262185;
        /// <summary>
        /// Sized n by n from the number of UnitOfMeasure names, so every unit passed in must have
        /// an integer value from 0 to n-1. A value outside that range throws
        /// IndexOutOfRangeException.
        /// </summary>
        static double[,] _mtxConst;
        /// <summary>
        /// static constructor.
        /// Initialize the convert matrix
        /// </summary>
        static UnitOfMeasureConverter()
        {
            // Runs once, before the first use of the class, so every call sees the finished table.
            CreateConvertMatrix();
        }

        /// <summary>
        /// convert a value from the source unit of mesure into the new calling it with the related convert constant
        /// </summary>
        /// <param name="val"></param>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <returns></returns>
        public static decimal UMConvert(decimal val, UnitOfMeasure src, UnitOfMeasure dst)
        {
            // Looks up the factor in the source row and destination column. Meters to Millimeters
            // gives 1000, so 2.5 becomes 2500.
            double k = _mtxConst[(int)src, (int)dst];
            // NaN marks a pair with no entry, such as Inch to Foot, which has no direct cell even
            // though both convert to Meters.
            if (double.IsNaN(k)) 
                throw new InvalidCastException("The unit of measure convertion is not allowed");
            // The factor is cast to decimal and multiplied, so 2 Inch to Millimeters uses 25.4 and
            // returns 50.8. A product beyond the decimal range throws OverflowException.
            return ((decimal)k) * val;
        }

        /// <summary>
        /// Double overload that routes through the decimal version, so it shares the NaN check and
        /// its exception.
        /// </summary>
        public static double UMConvert(double val, UnitOfMeasure src, UnitOfMeasure dst)
        {
            // Casting val to decimal throws OverflowException for NaN, infinity or a magnitude
            // beyond the decimal range, about 7.9e28, before any lookup happens.
            return (double)UMConvert((decimal)val, src, dst);
        }

        /// <summary>
        /// Returns the raw factor with no NaN check, so callers get NaN for an unsupported pair and
        /// must test for it; a same-unit pair returns 1.
        /// </summary>
        public static double UMConvertK(UnitOfMeasure src, UnitOfMeasure dst)
        {
            return _mtxConst[(int)src, (int)dst];
        }

        /// <summary>
        /// calculate the matrix with all the the combinations of  unit of measures with the convert constant
        /// </summary>
        private static void CreateConvertMatrix()
        {
            // Counts names, not distinct values, and that count sets both dimensions of the table.
            long l = System.Enum.GetNames(typeof(UnitOfMeasure)).Length;
            _mtxConst = new double[l, l];
            for (int i = 0; i < _mtxConst.GetLength(0); i++)
            {
                for (int j = 0; j < _mtxConst.GetLength(1); j++)
                {
                    // if the origin and final unit of measure are the same, NoConvert = 1, then the const must be 1
                    // if the convertion is not implemented the matrix is init as NaN
                    _mtxConst[i, j] = (i == j) ? 1 : double.NaN;
                }
            }
            // M <-> MM
            _mtxConst[(int)UnitOfMeasure.Meters, (int)UnitOfMeasure.Millimeters] = K_M_To_MM;
            // Each reverse cell is the reciprocal of the forward one, so a round trip multiplies
            // back to 1 up to double rounding; here 1 / 1000 gives 0.001.
            _mtxConst[(int)UnitOfMeasure.Millimeters, (int)UnitOfMeasure.Meters] = 1 / K_M_To_MM;
            // M <-> UM
            _mtxConst[(int)UnitOfMeasure.Meters, (int)UnitOfMeasure.Micron] = K_M_To_UM;
            _mtxConst[(int)UnitOfMeasure.Micron, (int)UnitOfMeasure.Meters] = 1 / K_M_To_UM;
            // M <-> Inch
            _mtxConst[(int)UnitOfMeasure.Meters, (int)UnitOfMeasure.Inch] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.Inch, (int)UnitOfMeasure.Meters] = K_INCH_To_M;
            // M <-> Foot
            _mtxConst[(int)UnitOfMeasure.Meters, (int)UnitOfMeasure.Foot] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            // 0.0254 × 12 = 0.3048 meters per foot; the cell above is its reciprocal, about 3.2808
            // feet per meter.
            _mtxConst[(int)UnitOfMeasure.Foot, (int)UnitOfMeasure.Meters] = K_INCH_To_M * K_FOOT_To_INCH;
            // MM <-> Inch
            _mtxConst[(int)UnitOfMeasure.Millimeters, (int)UnitOfMeasure.Inch] = 1 / (K_INCH_To_M * K_M_To_MM);
            // 0.0254 × 1000 = 25.4 millimeters per inch.
            _mtxConst[(int)UnitOfMeasure.Inch, (int)UnitOfMeasure.Millimeters] = K_INCH_To_M * K_M_To_MM;
            // MM <-> Foot
            _mtxConst[(int)UnitOfMeasure.Millimeters, (int)UnitOfMeasure.Foot] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.Foot, (int)UnitOfMeasure.Millimeters] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // M2 <-> MM2
            _mtxConst[(int)UnitOfMeasure.Meter2, (int)UnitOfMeasure.Mm2] = K_M_To_MM * K_M_To_MM;
            // Area factors square the length factor: 1 m² is 1000 × 1000 = 1,000,000 mm², and this
            // reverse cell is 1e-6.
            _mtxConst[(int)UnitOfMeasure.Mm2, (int)UnitOfMeasure.Meter2] = 1 / (K_M_To_MM * K_M_To_MM);
            // M2 <-> Inch 2
            _mtxConst[(int)UnitOfMeasure.Meter2, (int)UnitOfMeasure.Inch2] = 1 / (K_INCH_To_M * K_INCH_To_M);
            // 0.0254² = 0.00064516 m² per square inch.
            _mtxConst[(int)UnitOfMeasure.Inch2, (int)UnitOfMeasure.Meter2] = K_INCH_To_M * K_INCH_To_M;
            // MM2 <-> Inch 2
            _mtxConst[(int)UnitOfMeasure.Mm2, (int)UnitOfMeasure.Inch2] = 1 / ((K_INCH_To_M * K_M_To_MM) * (K_INCH_To_M * K_M_To_MM));
            // 25.4² = 645.16 mm² per square inch; the cell above is its reciprocal.
            _mtxConst[(int)UnitOfMeasure.Inch2, (int)UnitOfMeasure.Mm2] = (K_INCH_To_M * K_M_To_MM) * (K_INCH_To_M * K_M_To_MM);
            // SPEED
            // M/Sec <-> MM/Sec
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.MmPerS] = K_M_To_MM;
            // Speed cells combine a length factor with K_MI_To_S: they multiply by 60 when going
            // from per second to per minute and divide when going back.
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.MeterPerS] = 1 / K_M_To_MM;
            // M/Sec <-> FOOT/Sec
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.FootPerS] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FootPerS, (int)UnitOfMeasure.MeterPerS] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/Sec <-> Inch/Sec
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.InchPerS] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.InchPerS, (int)UnitOfMeasure.MeterPerS] = K_INCH_To_M;
            // M/Sec <-> M/Min
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.MetersPerMinutes] = K_MI_To_S;
            // 1 m/s is 60 m/min, so this reverse factor is 1/60, and 120 m/min gives 2 m/s.
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.MeterPerS] = 1 / K_MI_To_S;
            // M/Sec <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.MmPerMin] = K_MI_To_S * K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.MeterPerS] = 1 / (K_MI_To_S * K_M_To_MM);
            // M/Sec <-> FOOT/Min
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.FootPerMin] = K_MI_To_S / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FootPerMin, (int)UnitOfMeasure.MeterPerS] = (K_INCH_To_M * K_FOOT_To_INCH) / K_MI_To_S;
            // M/Sec <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MeterPerS, (int)UnitOfMeasure.InchPerMin] = K_MI_To_S / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.InchPerMin, (int)UnitOfMeasure.MeterPerS] = K_INCH_To_M / K_MI_To_S;
            // M/Min <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.MmPerMin] = K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.MetersPerMinutes] = 1 / K_M_To_MM;
            // M/Min <-> FOOT/Min
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.FootPerMin] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FootPerMin, (int)UnitOfMeasure.MetersPerMinutes] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/Min <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.InchPerMin] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.InchPerMin, (int)UnitOfMeasure.MetersPerMinutes] = K_INCH_To_M;
            // M/Min <-> MM/Sec
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.MmPerS] = K_M_To_MM / K_MI_To_S;
            // m/min to mm/s is 1000 / 60 ≈ 16.667 in the cell above. This reverse cell is 0.06, so
            // 100 mm/s gives 6 m/min.
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.MetersPerMinutes] = K_MI_To_S / K_M_To_MM;
            // M/Min <-> FOOT/Sec
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.FootPerS] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_MI_To_S);
            // ft/s to m/min is 0.3048 × 60 = 18.288.
            _mtxConst[(int)UnitOfMeasure.FootPerS, (int)UnitOfMeasure.MetersPerMinutes] = K_INCH_To_M * K_FOOT_To_INCH * K_MI_To_S;
            // M/Min <-> Inch/Sec
            _mtxConst[(int)UnitOfMeasure.MetersPerMinutes, (int)UnitOfMeasure.InchPerS] = 1 / (K_INCH_To_M * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.InchPerS, (int)UnitOfMeasure.MetersPerMinutes] = K_INCH_To_M * K_MI_To_S;
            // MM/S <-> FT/S
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.FootPerS] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FootPerS, (int)UnitOfMeasure.MmPerS] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/S <-> Inch/S
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.InchPerS] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.InchPerS, (int)UnitOfMeasure.MmPerS] = K_INCH_To_M * K_M_To_MM;
            // MM/S <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.MmPerMin] = K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.MmPerS] = 1 / K_MI_To_S;
            // MM/S <-> FT/Min
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.FootPerMin] = K_MI_To_S / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FootPerMin, (int)UnitOfMeasure.MmPerS] = (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM) / K_MI_To_S;
            // MM/S <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MmPerS, (int)UnitOfMeasure.InchPerMin] = K_MI_To_S / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.InchPerMin, (int)UnitOfMeasure.MmPerS] = (K_INCH_To_M * K_M_To_MM) / K_MI_To_S;
            // MM/Min <-> FT/S
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.FootPerS] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM * K_MI_To_S);
            // ft/s to mm/min is 0.3048 × 1000 × 60 = 18,288.
            _mtxConst[(int)UnitOfMeasure.FootPerS, (int)UnitOfMeasure.MmPerMin] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM * K_MI_To_S;
            // MM/Min <-> Inch/S
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.InchPerS] = 1 / (K_INCH_To_M * K_M_To_MM * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.InchPerS, (int)UnitOfMeasure.MmPerMin] = K_INCH_To_M * K_M_To_MM * K_MI_To_S;
            // MM/Min <-> FT/Min
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.FootPerMin] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FootPerMin, (int)UnitOfMeasure.MmPerMin] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/Min <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MmPerMin, (int)UnitOfMeasure.InchPerMin] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.InchPerMin, (int)UnitOfMeasure.MmPerMin] = K_INCH_To_M * K_M_To_MM;
            // ACCELERATION
            // M/S2 <-> MM/S2
            _mtxConst[(int)UnitOfMeasure.MeterPerS2, (int)UnitOfMeasure.MmPerS2] = K_M_To_MM;
            // Acceleration pairs reuse the plain length factors, because the per-second-squared
            // part is the same on both sides.
            _mtxConst[(int)UnitOfMeasure.MmPerS2, (int)UnitOfMeasure.MeterPerS2] = 1 / K_M_To_MM;
            // M/S2 <-> FT/S2
            _mtxConst[(int)UnitOfMeasure.MeterPerS2, (int)UnitOfMeasure.FootPerS2] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FootPerS2, (int)UnitOfMeasure.MeterPerS2] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/S2 <-> Inch/S2
            _mtxConst[(int)UnitOfMeasure.MeterPerS2, (int)UnitOfMeasure.InchPerS2] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.InchPerS2, (int)UnitOfMeasure.MeterPerS2] = K_INCH_To_M;
            // MM/S2 <-> FT/S2
            _mtxConst[(int)UnitOfMeasure.MmPerS2, (int)UnitOfMeasure.FootPerS2] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FootPerS2, (int)UnitOfMeasure.MmPerS2] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/S2 <-> Inch/S2
            _mtxConst[(int)UnitOfMeasure.MmPerS2, (int)UnitOfMeasure.InchPerS2] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.InchPerS2, (int)UnitOfMeasure.MmPerS2] = K_INCH_To_M * K_M_To_MM;
            // Degree to Radians
            _mtxConst[(int)UnitOfMeasure.ArcDegree, (int)UnitOfMeasure.Rad] = Math.PI / 180.0;
            // π / 180 ≈ 0.017453 radians per degree, and 180 / π ≈ 57.2958 degrees per radian.
            _mtxConst[(int)UnitOfMeasure.Rad, (int)UnitOfMeasure.ArcDegree] = 180.0 / Math.PI;
            // AngleSpeed
            // RPM <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.Rpm, (int)UnitOfMeasure.RadPerS] = 2 * Math.PI / K_MI_To_S;
            // One revolution is 2π radians, so rpm to rad/s is 2π / 60 ≈ 0.10472 and 60 rpm gives
            // about 6.2832 rad/s. This reverse cell is 60 / (2π) ≈ 9.5493.
            _mtxConst[(int)UnitOfMeasure.RadPerS, (int)UnitOfMeasure.Rpm] = K_MI_To_S / (2 * Math.PI);
            // RPM <-> RPS
            _mtxConst[(int)UnitOfMeasure.Rpm, (int)UnitOfMeasure.Rps] = 1 / K_MI_To_S;
            // 1 revolution per second is 60 rpm.
            _mtxConst[(int)UnitOfMeasure.Rps, (int)UnitOfMeasure.Rpm] = K_MI_To_S;
            // RPS <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.Rps, (int)UnitOfMeasure.RadPerS] = 2 * Math.PI;
            _mtxConst[(int)UnitOfMeasure.RadPerS, (int)UnitOfMeasure.Rps] = 1 / (2 * Math.PI);
            // Deg/S <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.ArcDegreePerS, (int)UnitOfMeasure.RadPerS] = Math.PI / 180.0;
            _mtxConst[(int)UnitOfMeasure.RadPerS, (int)UnitOfMeasure.ArcDegreePerS] = 180.0 / Math.PI;
            // Rad/S2 <-> Deg/S2
            _mtxConst[(int)UnitOfMeasure.RadPerS2, (int)UnitOfMeasure.ArcDegreePerS2] = 180.0 / Math.PI;
            // Same degree and radian factors as the plain angle pair, since the time part cancels.
            _mtxConst[(int)UnitOfMeasure.ArcDegreePerS2, (int)UnitOfMeasure.RadPerS2] = Math.PI / 180.0;
            // MM/Rev <-> Inch/Rev
            _mtxConst[(int)UnitOfMeasure.MmPerRev, (int)UnitOfMeasure.InchPerRev] = 1 / (K_INCH_To_M * K_M_To_MM);
            // Per-revolution pairs convert only the length part, at 25.4 mm per inch.
            _mtxConst[(int)UnitOfMeasure.InchPerRev, (int)UnitOfMeasure.MmPerRev] = K_INCH_To_M * K_M_To_MM;
            // Time
            // Min <-> Sec
            _mtxConst[(int)UnitOfMeasure.Min, (int)UnitOfMeasure.Sec] = K_MI_To_S;
            // 90 seconds × 1/60 gives 1.5 minutes.
            _mtxConst[(int)UnitOfMeasure.Sec, (int)UnitOfMeasure.Min] = 1 / K_MI_To_S;
            // Percentage
            _mtxConst[(int)UnitOfMeasure.Percentage, (int)UnitOfMeasure.PercentagePer100] = K_Per_To_PercPer100;
            // PercentagePer100 to Percentage multiplies by 1 / 0.01 = 100.
            _mtxConst[(int)UnitOfMeasure.PercentagePer100, (int)UnitOfMeasure.Percentage] = 1 / K_Per_To_PercPer100;
            // Bar <-> mBar
            _mtxConst[(int)UnitOfMeasure.Bar, (int)UnitOfMeasure.mBar] = 1000.0;
            // Bar to mBar multiplies by 1000 and mBar to Bar by 0.001, so 2.5 bar gives 2500 mBar.
            _mtxConst[(int)UnitOfMeasure.mBar, (int)UnitOfMeasure.Bar] = 0.001;

            // Weight
            // Kg <-> lb
            _mtxConst[(int)UnitOfMeasure.Kg, (int)UnitOfMeasure.lb] = K_KG_To_LB;
            // 1 / 2.20462262185 ≈ 0.45359 kg per pound, so 10 lb gives about 4.536 kg.
            _mtxConst[(int)UnitOfMeasure.lb, (int)UnitOfMeasure.Kg] = 1 / K_KG_To_LB;
            // CM3 <-> MM3
            _mtxConst[(int)UnitOfMeasure.Cm3, (int)UnitOfMeasure.Mm3] = 1000.0;
            // 1 cm³ is 10 × 10 × 10 = 1000 mm³.
            _mtxConst[(int)UnitOfMeasure.Mm3, (int)UnitOfMeasure.Cm3] = 0.001;
            // mTorr <-> Torr
            _mtxConst[(int)UnitOfMeasure.mTorr, (int)UnitOfMeasure.Torr] = 0.001;
            // No cell links units from different pressure families, such as Bar and Torr, so those
            // pairs stay NaN.
            _mtxConst[(int)UnitOfMeasure.Torr, (int)UnitOfMeasure.mTorr] = 1000.0;
        }
    }
}
