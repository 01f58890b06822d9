using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public static class UnitOfMeasureConverter
    {
        const double K_M_To_MM = 1000;
        const double K_MI_To_S = 60;
        const double K_INCH_To_M = 0.0254;
        const double K_FOOT_To_INCH = 12;            
        const double K_M_To_UM = 1000000;
        const double K_Per_To_PercPer100 = 0.01;
        const double K_KG_To_LB = 2.20462262185;
        static double[,] _mtxConst;
        /// <summary>
        /// static constructor.
        /// Initialize the convert matrix
        /// </summary>
        static UnitOfMeasureConverter()
        {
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
            double k = _mtxConst[(int)src, (int)dst];
            if (double.IsNaN(k)) 
                throw new InvalidCastException("The unit of measure convertion is not allowed");
            return ((decimal)k) * val;
        }

        public static double UMConvert(double val, UnitOfMeasure src, UnitOfMeasure dst)
        {
            return (double)UMConvert((decimal)val, src, dst);
        }

        public static double UMConvertK(UnitOfMeasure src, UnitOfMeasure dst)
        {
            return _mtxConst[(int)src, (int)dst];
        }

        /// <summary>
        /// calculate the matrix with all the the combinations of  unit of measures with the convert constant
        /// </summary>
        private static void CreateConvertMatrix()
        {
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
            _mtxConst[(int)UnitOfMeasure.M, (int)UnitOfMeasure.MM] = K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM, (int)UnitOfMeasure.M] = 1 / K_M_To_MM;
            // M <-> UM
            _mtxConst[(int)UnitOfMeasure.M, (int)UnitOfMeasure.UM] = K_M_To_UM;
            _mtxConst[(int)UnitOfMeasure.UM, (int)UnitOfMeasure.M] = 1 / K_M_To_UM;
            // M <-> Inch
            _mtxConst[(int)UnitOfMeasure.M, (int)UnitOfMeasure.INCH] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.INCH, (int)UnitOfMeasure.M] = K_INCH_To_M;
            // M <-> Foot
            _mtxConst[(int)UnitOfMeasure.M, (int)UnitOfMeasure.FOOT] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FOOT, (int)UnitOfMeasure.M] = K_INCH_To_M * K_FOOT_To_INCH;
            // MM <-> Inch
            _mtxConst[(int)UnitOfMeasure.MM, (int)UnitOfMeasure.INCH] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH, (int)UnitOfMeasure.MM] = K_INCH_To_M * K_M_To_MM;
            // MM <-> Foot
            _mtxConst[(int)UnitOfMeasure.MM, (int)UnitOfMeasure.FOOT] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FOOT, (int)UnitOfMeasure.MM] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // M2 <-> MM2
            _mtxConst[(int)UnitOfMeasure.M2, (int)UnitOfMeasure.MM2] = K_M_To_MM * K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM2, (int)UnitOfMeasure.M2] = 1 / (K_M_To_MM * K_M_To_MM);
            // M2 <-> Inch 2
            _mtxConst[(int)UnitOfMeasure.M2, (int)UnitOfMeasure.INCH2] = 1 / (K_INCH_To_M * K_INCH_To_M);
            _mtxConst[(int)UnitOfMeasure.INCH2, (int)UnitOfMeasure.M2] = K_INCH_To_M * K_INCH_To_M;
            // MM2 <-> Inch 2
            _mtxConst[(int)UnitOfMeasure.MM2, (int)UnitOfMeasure.INCH2] = 1 / ((K_INCH_To_M * K_M_To_MM) * (K_INCH_To_M * K_M_To_MM));
            _mtxConst[(int)UnitOfMeasure.INCH2, (int)UnitOfMeasure.MM2] = (K_INCH_To_M * K_M_To_MM) * (K_INCH_To_M * K_M_To_MM);
            // SPEED
            // M/Sec <-> MM/Sec
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.MM_SEC] = K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.M_SEC] = 1 / K_M_To_MM;
            // M/Sec <-> FOOT/Sec
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.FT_SEC] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FT_SEC, (int)UnitOfMeasure.M_SEC] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/Sec <-> Inch/Sec
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.INCH_SEC] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.INCH_SEC, (int)UnitOfMeasure.M_SEC] = K_INCH_To_M;
            // M/Sec <-> M/Min
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.M_MIN] = K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.M_SEC] = 1 / K_MI_To_S;
            // M/Sec <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.MM_MIN] = K_MI_To_S * K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.M_SEC] = 1 / (K_MI_To_S * K_M_To_MM);
            // M/Sec <-> FOOT/Min
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.FT_MIN] = K_MI_To_S / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FT_MIN, (int)UnitOfMeasure.M_SEC] = (K_INCH_To_M * K_FOOT_To_INCH) / K_MI_To_S;
            // M/Sec <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.M_SEC, (int)UnitOfMeasure.INCH_MIN] = K_MI_To_S / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.INCH_MIN, (int)UnitOfMeasure.M_SEC] = K_INCH_To_M / K_MI_To_S;
            // M/Min <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.MM_MIN] = K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.M_MIN] = 1 / K_M_To_MM;
            // M/Min <-> FOOT/Min
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.FT_MIN] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FT_MIN, (int)UnitOfMeasure.M_MIN] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/Min <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.INCH_MIN] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.INCH_MIN, (int)UnitOfMeasure.M_MIN] = K_INCH_To_M;
            // M/Min <-> MM/Sec
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.MM_SEC] = K_M_To_MM / K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.M_MIN] = K_MI_To_S / K_M_To_MM;
            // M/Min <-> FOOT/Sec
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.FT_SEC] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.FT_SEC, (int)UnitOfMeasure.M_MIN] = K_INCH_To_M * K_FOOT_To_INCH * K_MI_To_S;
            // M/Min <-> Inch/Sec
            _mtxConst[(int)UnitOfMeasure.M_MIN, (int)UnitOfMeasure.INCH_SEC] = 1 / (K_INCH_To_M * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.INCH_SEC, (int)UnitOfMeasure.M_MIN] = K_INCH_To_M * K_MI_To_S;
            // MM/S <-> FT/S
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.FT_SEC] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FT_SEC, (int)UnitOfMeasure.MM_SEC] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/S <-> Inch/S
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.INCH_SEC] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH_SEC, (int)UnitOfMeasure.MM_SEC] = K_INCH_To_M * K_M_To_MM;
            // MM/S <-> MM/Min
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.MM_MIN] = K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.MM_SEC] = 1 / K_MI_To_S;
            // MM/S <-> FT/Min
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.FT_MIN] = K_MI_To_S / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FT_MIN, (int)UnitOfMeasure.MM_SEC] = (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM) / K_MI_To_S;
            // MM/S <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MM_SEC, (int)UnitOfMeasure.INCH_MIN] = K_MI_To_S / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH_MIN, (int)UnitOfMeasure.MM_SEC] = (K_INCH_To_M * K_M_To_MM) / K_MI_To_S;
            // MM/Min <-> FT/S
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.FT_SEC] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.FT_SEC, (int)UnitOfMeasure.MM_MIN] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM * K_MI_To_S;
            // MM/Min <-> Inch/S
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.INCH_SEC] = 1 / (K_INCH_To_M * K_M_To_MM * K_MI_To_S);
            _mtxConst[(int)UnitOfMeasure.INCH_SEC, (int)UnitOfMeasure.MM_MIN] = K_INCH_To_M * K_M_To_MM * K_MI_To_S;
            // MM/Min <-> FT/Min
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.FT_MIN] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FT_MIN, (int)UnitOfMeasure.MM_MIN] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/Min <-> Inch/Min
            _mtxConst[(int)UnitOfMeasure.MM_MIN, (int)UnitOfMeasure.INCH_MIN] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH_MIN, (int)UnitOfMeasure.MM_MIN] = K_INCH_To_M * K_M_To_MM;
            // ACCELERATION
            // M/S2 <-> MM/S2
            _mtxConst[(int)UnitOfMeasure.M_SEC2, (int)UnitOfMeasure.MM_SEC2] = K_M_To_MM;
            _mtxConst[(int)UnitOfMeasure.MM_SEC2, (int)UnitOfMeasure.M_SEC2] = 1 / K_M_To_MM;
            // M/S2 <-> FT/S2
            _mtxConst[(int)UnitOfMeasure.M_SEC2, (int)UnitOfMeasure.FT_SEC2] = 1 / (K_INCH_To_M * K_FOOT_To_INCH);
            _mtxConst[(int)UnitOfMeasure.FT_SEC2, (int)UnitOfMeasure.M_SEC2] = K_INCH_To_M * K_FOOT_To_INCH;
            // M/S2 <-> Inch/S2
            _mtxConst[(int)UnitOfMeasure.M_SEC2, (int)UnitOfMeasure.INCH_SEC2] = 1 / K_INCH_To_M;
            _mtxConst[(int)UnitOfMeasure.INCH_SEC2, (int)UnitOfMeasure.M_SEC2] = K_INCH_To_M;
            // MM/S2 <-> FT/S2
            _mtxConst[(int)UnitOfMeasure.MM_SEC2, (int)UnitOfMeasure.FT_SEC2] = 1 / (K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.FT_SEC2, (int)UnitOfMeasure.MM_SEC2] = K_INCH_To_M * K_FOOT_To_INCH * K_M_To_MM;
            // MM/S2 <-> Inch/S2
            _mtxConst[(int)UnitOfMeasure.MM_SEC2, (int)UnitOfMeasure.INCH_SEC2] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH_SEC2, (int)UnitOfMeasure.MM_SEC2] = K_INCH_To_M * K_M_To_MM;
            // Degree to Radians
            _mtxConst[(int)UnitOfMeasure.DEGREE, (int)UnitOfMeasure.RAD] = Math.PI / 180.0;
            _mtxConst[(int)UnitOfMeasure.RAD, (int)UnitOfMeasure.DEGREE] = 180.0 / Math.PI;
            // AngleSpeed
            // RPM <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.RPM, (int)UnitOfMeasure.RAD_SEC] = 2 * Math.PI / 60;
            _mtxConst[(int)UnitOfMeasure.RAD_SEC, (int)UnitOfMeasure.RPM] = 60 / (2 * Math.PI);
            // RPM <-> RPS
            _mtxConst[(int)UnitOfMeasure.RPM, (int)UnitOfMeasure.RPS] = 1 / K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.RPS, (int)UnitOfMeasure.RPM] = K_MI_To_S;
            // RPS <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.RPS, (int)UnitOfMeasure.RAD_SEC] = 2 * Math.PI;
            _mtxConst[(int)UnitOfMeasure.RAD_SEC, (int)UnitOfMeasure.RPS] = 1 / (2 * Math.PI);
            // Deg/S <-> RADper/Sec
            _mtxConst[(int)UnitOfMeasure.DEG_SEC, (int)UnitOfMeasure.RAD_SEC] = Math.PI / 180.0;
            _mtxConst[(int)UnitOfMeasure.RAD_SEC, (int)UnitOfMeasure.DEG_SEC] = 180.0 / Math.PI;
            // Rad/S2 <-> Deg/S2
            _mtxConst[(int)UnitOfMeasure.RAD_SEC2, (int)UnitOfMeasure.DEG_SEC2] = 180.0 / Math.PI;
            _mtxConst[(int)UnitOfMeasure.DEG_SEC2, (int)UnitOfMeasure.RAD_SEC2] = Math.PI / 180.0;
            // MM/Rev <-> Inch/Rev
            _mtxConst[(int)UnitOfMeasure.MM_REV, (int)UnitOfMeasure.INCH_REV] = 1 / (K_INCH_To_M * K_M_To_MM);
            _mtxConst[(int)UnitOfMeasure.INCH_REV, (int)UnitOfMeasure.MM_REV] = K_INCH_To_M * K_M_To_MM;
            // Time
            // Min <-> Sec
            _mtxConst[(int)UnitOfMeasure.MIN, (int)UnitOfMeasure.SEC] = K_MI_To_S;
            _mtxConst[(int)UnitOfMeasure.SEC, (int)UnitOfMeasure.MIN] = 1 / K_MI_To_S;
            // Percentage
            _mtxConst[(int)UnitOfMeasure.PERCENTAGE, (int)UnitOfMeasure.PERCPER100] = K_Per_To_PercPer100;
            _mtxConst[(int)UnitOfMeasure.PERCPER100, (int)UnitOfMeasure.PERCENTAGE] = 1 / K_Per_To_PercPer100;
            // Bar <-> mBar
            _mtxConst[(int)UnitOfMeasure.BAR, (int)UnitOfMeasure.MBAR] = 1000.0;
            _mtxConst[(int)UnitOfMeasure.MBAR, (int)UnitOfMeasure.BAR] = 0.001;

            // Weight
            // Kg <-> lb
            _mtxConst[(int)UnitOfMeasure.KG, (int)UnitOfMeasure.LB] = K_KG_To_LB;
            _mtxConst[(int)UnitOfMeasure.LB, (int)UnitOfMeasure.KG] = 1 / K_KG_To_LB;
            // CM3 <-> MM3
            _mtxConst[(int)UnitOfMeasure.CM3, (int)UnitOfMeasure.MM3] = 1000.0;
            _mtxConst[(int)UnitOfMeasure.MM3, (int)UnitOfMeasure.CM3] = 0.001;
            // mTorr <-> Torr
            _mtxConst[(int)UnitOfMeasure.MTORR, (int)UnitOfMeasure.TORR] = 0.001;
            _mtxConst[(int)UnitOfMeasure.TORR, (int)UnitOfMeasure.MTORR] = 1000.0;
        }
    }
}
