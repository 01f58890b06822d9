using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
    /// <summary>
    /// Punto nello spazio 3D (X, Y, Z).
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Piani su cui proiettare un punto o una posizione 3D.
        /// </summary>
        public enum ProjectionTypes
        {
            XY,
            XZ,
            YZ
        }

        /// <summary>
        /// Assi dello spazio 3D.
        /// </summary>
        public enum Axis
        {
            X,
            Y,
            Z
        }

        #region PRIVATE MEMBERS
        private double _x;
        private double _y;
        private double _z;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="x">Coordinata x.</param>
        /// <param name="y">Coordinata y.</param>
        /// <param name="z">Coordinata z.</param>
        public Point(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Costruttore copia.
        /// </summary>
        /// <param name="copy">Punto da copiare.</param>
        public Point(Point copy) : this(copy.X, copy.Y, copy.Z)
        {
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Coordinata x.
        /// </summary>
        public double X
        {
            get { return _x; }
        }

        /// <summary>
        /// Coordinata y.
        /// </summary>
        public double Y
        {
            get { return _y; }
        }

        /// <summary>
        /// Coordinata z.
        /// </summary>
        public double Z
        {
            get { return _z; }
        }
        #endregion

        #region COMPARE FUNCTIONS
        /// <summary>
        /// Ordina i punti per X, a parità di X per Y, a parità di Y per Z.
        /// </summary>
        /// <param name="other">Punto da confrontare.</param>
        /// <returns>Negativo, zero o positivo se il punto precede, coincide o segue other.</returns>
        public int CompareTo(Point other)
        {
            int result = _x.CompareTo(other.X);
            if (result == 0)
            {
                result = _y.CompareTo(other.Y);
            }
            if (result == 0)
            {
                result = _z.CompareTo(other.Z);
            }

            return result;
        }

        /// <summary>
        /// Funzione di compare che ordina i punti per altezza (Y), a parità di Y come CompareTo.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static int CompareByY(Point p1, Point p2)
        {
            int result = p1.Y.CompareTo(p2.Y);
            if (result == 0)
            {
                result = p1.CompareTo(p2);
            }

            return result;
        }
        #endregion

        #region OVERRIDE
        /// <summary>
        /// Due punti sono uguali se hanno le stesse coordinate.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            bool r = false;

            if ((obj != null) && (obj is Point))
            {
                Point p1 = (Point)obj;
                r = (this.X == p1.X) && (this.Y == p1.Y) && (this.Z == p1.Z);
            }

            return r;
        }

        /// <summary>
        /// Hash delle coordinate.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            int hash = -2128831035;

            hash = (hash * 16777619) ^ X.GetHashCode();
            hash = (hash * 16777619) ^ Y.GetHashCode();
            hash = (hash * 16777619) ^ Z.GetHashCode();

            return hash;
        }

        /// <summary>
        /// Coordinate del punto, nel formato di Size.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("({0:N}, {1:N}, {2:N})", this._x, this._y, this._z);
        }
        #endregion
    }
}
