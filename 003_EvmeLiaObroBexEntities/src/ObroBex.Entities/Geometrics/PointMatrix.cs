using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
    /// <summary>
    /// Griglia 3D di punti: l'elemento [i, j, k] è il punto con la i-esima X, la j-esima Y
    /// e la k-esima Z della griglia (come la riempiono Position.GetMatrix e GetIntersectionMatrix).
    /// </summary>
    public class PointMatrix
    {
        private Point[,,] _points;

        #region CONSTRUCTORS
        /// <summary>
        /// Costruttore: griglia vuota.
        /// </summary>
        /// <param name="xCount">Numero di punti lungo X.</param>
        /// <param name="yCount">Numero di punti lungo Y.</param>
        /// <param name="zCount">Numero di punti lungo Z.</param>
        public PointMatrix(int xCount, int yCount, int zCount)
        {
            _points = new Point[xCount, yCount, zCount];
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Punto della griglia con indice i lungo X, j lungo Y, k lungo Z.
        /// </summary>
        public Point this[int i, int j, int k]
        {
            get { return _points[i, j, k]; }
            set { _points[i, j, k] = value; }
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Restituisce la posizione (cella della griglia) compresa tra il punto [i, j, k] e il punto [i + 1, j + 1, k + 1].
        /// </summary>
        /// <param name="i">Indice lungo X.</param>
        /// <param name="j">Indice lungo Y.</param>
        /// <param name="k">Indice lungo Z.</param>
        /// <returns></returns>
        public Position GetPositionAt(int i, int j, int k)
        {
            return new Position(this[i, j, k], this[i + 1, j + 1, k + 1]);
        }
        #endregion
    }
}
