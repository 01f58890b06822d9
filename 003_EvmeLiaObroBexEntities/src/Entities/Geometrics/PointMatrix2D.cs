using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
	/// <summary>
	/// Griglia 2D di punti: l'elemento [i, j] è il punto con la i-esima X e la j-esima Y
	/// della griglia (come la riempiono Position2D.GetMatrix e GetIntersectionMatrix).
	/// </summary>
	public class PointMatrix2D
	{
		#region Private members
		private Point2D[,] _points;
		#endregion

		#region Costruttori
		/// <summary>
		/// Costruttore: griglia vuota.
		/// </summary>
		/// <param name="xCount">Numero di punti lungo X.</param>
		/// <param name="yCount">Numero di punti lungo Y.</param>
		public PointMatrix2D(int xCount, int yCount)
		{
			// Cells start null until filled. Indices outside xCount by yCount throw
			// IndexOutOfRangeException.
			_points = new Point2D[xCount, yCount];
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Punto della griglia con indice i lungo X e j lungo Y.
		/// </summary>
		public Point2D this[int i, int j]
		{
			get { return _points[i, j]; }
			set { _points[i, j] = value; }
		}
		#endregion

		#region Metodi
		/// <summary>
		/// Restituisce la posizione (cella della griglia) compresa tra il punto [i, j] e il punto [i + 1, j + 1].
		/// </summary>
		/// <param name="i">Indice lungo X.</param>
		/// <param name="j">Indice lungo Y.</param>
		/// <returns></returns>
		public Position2D GetPositionAt(int i, int j)
		{
			// Needs i + 1 and j + 1 inside the grid. For example, a 2x2 grid has only the cell (0,
			// 0).
			return GetPositionBetween(i, j, i + 1, j + 1);
		}

		/// <summary>
		/// Restituisce la posizione che ha per vertici opposti il punto [i1, j1] e il punto [i2, j2].
		/// </summary>
		/// <param name="i1">Indice lungo X del primo punto.</param>
		/// <param name="j1">Indice lungo Y del primo punto.</param>
		/// <param name="i2">Indice lungo X del secondo punto.</param>
		/// <param name="j2">Indice lungo Y del secondo punto.</param>
		/// <returns></returns>
		public Position2D GetPositionBetween(int i1, int j1, int i2, int j2)
		{
			// The two-point Position2D constructor orders the corners itself, so the points may
			// come in any order. An unfilled cell throws when its coordinates are read.
			return new Position2D(this[i1, j1], this[i2, j2]);
		}
		#endregion
	}
}
