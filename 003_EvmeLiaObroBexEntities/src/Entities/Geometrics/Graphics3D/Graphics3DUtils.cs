using System;

namespace Evmelia.ObroBex.Entities.Geometrics.Graphics3D
{
    /// <summary>
    /// Funzioni di utilità per la grafica 3D.
    /// </summary>
    public static class Graphics3DUtils
    {
        /// <summary>
        /// Converte un angolo da gradi a radianti.
        /// </summary>
        /// <param name="degrees">Angolo in gradi.</param>
        /// <returns>Angolo in radianti.</returns>
        public static double DegToRad(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
