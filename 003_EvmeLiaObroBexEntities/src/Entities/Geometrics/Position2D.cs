using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Geometrics
{
	/// <summary>
	/// Classe bidimensionale di posizione.
	/// </summary>
	public class Position2D : BaseEntity, IContainable, IComparable, ICloneable
	{
		#region Private members
		private Point2D _pInit;
		private Size2D _pSize;

		private long? _id;
		private string _locId;
		private string _refId;
		private int? _index;
		private List<Position2D> _leftLinkedPos;
		private List<Position2D> _topLinkedPos;
		private List<Position2D> _rightLinkedPos;
		private List<Position2D> _bottomLinkedPos;
		#endregion

		#region Contructors
		public Position2D()
		{
			_pInit = new Point2D(0, 0);
			_pSize = new Size2D(0, 0);
			_leftLinkedPos = new List<Position2D>();
			_topLinkedPos = new List<Position2D>();
			_rightLinkedPos = new List<Position2D>();
			_bottomLinkedPos = new List<Position2D>();
		}

		/// <summary>
		/// Stores the given point and size objects without copying them.
		/// </summary>
		public Position2D(Point2D pInit, Size2D pSize)
		{
			_pInit = pInit;
			_pSize = pSize;

			_leftLinkedPos = new List<Position2D>();
			_topLinkedPos = new List<Position2D>();
			_rightLinkedPos = new List<Position2D>();
			_bottomLinkedPos = new List<Position2D>();
		}

		public Position2D(Point2D pInit, Size2D pSize,
						  string locId, string refId) : this(pInit, pSize)
		{
			_locId = locId;
			_refId = refId;
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="copy">Position2D da copiare.</param>
		public Position2D(Position2D copy) : this(copy.PInit, copy.PSize) {}

		/// <summary>
		/// Copy constructor 2D.
		/// </summary>
		/// <param name="copy">Position da copiare.</param>
		/// <param name="pt">Coordinate visibili.</param>
		public Position2D(Position copy, Point.ProjectionTypes pt) :
						this(new Point2D(copy.PInit, pt),
							 new Size2D(copy.PSize, pt)) {}

		/// <summary>
		/// Constructor: Position tra 2 punti.
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		public Position2D(Point2D p1, Point2D p2) :
			this(new Point2D((p1.X <= p2.X) ? p1.X : p2.X,
							 (p1.Y <= p2.Y) ? p1.Y : p2.Y),
				 new Size2D(Math.Abs(p1.X - p2.X),
							Math.Abs(p1.Y - p2.Y))) { }
		#endregion
		//Proprietà pubbliche
		/// <summary>
		/// Point2D di inizio.
		/// </summary>
		public Point2D PInit
		{
			get { return _pInit; }
			set { _pInit = value; }
		}

		/// <summary>
		/// Dimensione della base.
		/// </summary>
		public Size2D PSize
		{
			get { return _pSize; }
			set { _pSize = value; }
		}

		/// <summary>
		/// Point2D di fine.
		/// </summary>
		public Point2D PEnd
		{
			// Recomputed on each read from PInit and PSize, so it follows later changes to either.
			get { return new Point2D(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy); }
		}

		//Id della posizioner
		public long? Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string LocId
		{
			get { return _locId; }
			set { _locId = value; }
		}

		public string RefId
		{
			get { return _refId; }
			set { _refId = value; }
		}

		public int? Indexc
		{
			get { return _index; }
			set { _index = value; }
		}

		/// <summary>
		/// Posiziooni concatenate con la presente sul lato sinistro.
		/// </summary>
		public List<Position2D> LeftLinkedPos
		{
			get { return _leftLinkedPos; }
			set { _leftLinkedPos = value; }
		}

		/// <summary>
		/// Posiziooni concatenate con la presente sul lato superiore.
		/// </summary>
		public List<Position2D> TopLinkedPos
		{
			get { return _topLinkedPos; }
			set { _topLinkedPos = value; }
		}

		/// <summary>
		/// Posiziooni concatenate con la presente sul lato destro.
		/// </summary>
		public List<Position2D> RightLinkedPos
		{
			get { return _rightLinkedPos; }
			set { _rightLinkedPos = value; }
		}

		/// <summary>
		/// Posiziooni concatenate con la presente sul lato inferiore.
		/// </summary>
		public List<Position2D> BottomLinkedPos
		{
			get { return _bottomLinkedPos; }
			set { _bottomLinkedPos = value; }
		}

		/// <summary>
		/// Restituisce un'array di Point2D relativi agli angoli della posizione.
		/// </summary>
		/// <returns></returns>
		public Point2D[] GetCorners()
		{
			Point2D[] a = new Point2D[4];

			a[0] = new Point2D(_pInit);
			a[1] = new Point2D(_pInit.X + _pSize.Dx, _pInit.Y);
			a[2] = new Point2D(_pInit.X, _pInit.Y + _pSize.Dy);
			a[3] = new Point2D(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy);

			return a;
		}

		/// <summary>
		/// Restituisce una matrice dei punti caratteristici della posizioner.
		/// </summary>
		/// <returns></returns>
		public PointMatrix2D GetMatrix()
		{
			// Indices follow PointMatrix2D: the first index is along X and the second along Y, so
			// [1, 0] is the corner at PInit.X + Dx.
			PointMatrix2D pm = new PointMatrix2D(2, 2);
			pm[0, 0] = new Point2D(_pInit);
			pm[0, 1] = new Point2D(_pInit.X, _pInit.Y + _pSize.Dy);
			pm[1, 0] = new Point2D(_pInit.X + _pSize.Dx, _pInit.Y);
			pm[1, 1] = new Point2D(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy);

			return pm;
		}

		/// <summary>
		/// Restituisce l'area della posizione.
		/// </summary>
		/// <returns></returns>
		public double GetArea()
		{
			return _pSize.GetArea();
		}

		/// <summary>
		/// Restituisce la distanza orizzontale tra le due posizioni.
		/// </summary>
		/// <param name="other">Posizione da cui calcolare la distanza.</param>
		/// <returns>Distanza orizzontale tra le posizioni. 0 se mons vste in 2D.</returns>
		public double GetXDistance(Position2D other)
		{
			// 0 when the X ranges overlap or touch; otherwise the gap. For example, X spans 0..2
			// and 5..7 give 3.
			double d = 0.0;

			if (this.PInit.X <= other.PInit.X)
			{
				if (this.PEnd.X < other.PInit.X)
				{
					d = other.PInit.X - this.PEnd.X;
				}
			}
			else
			{
				if (other.PEnd.X < this.PInit.X)
				{
					d = this.PInit.X - other.PEnd.X;
				}
			}

			return d;
		}

		/// <summary>
		/// Restituisce la distanza verticale tra le due posizioni.
		/// </summary>
		/// <param name="other">Posizione da cui calcolare la distanza.</param>
		/// <returns>Distanza verticale tra le posizioni. 0 se mons vste in 2D.</returns>
		public double GetYDistance(Position2D other)
		{
			// Same rule as GetXDistance, along Y.
			double d = 0.0;

			if (this.PInit.Y <= other.PInit.Y)
			{
				if (this.PEnd.Y < other.PInit.Y)
				{
					d = other.PInit.Y - this.PEnd.Y;
				}
			}
			else
			{
				if (other.PEnd.Y < this.PInit.Y)
				{
					d = this.PInit.Y - other.PEnd.Y;
				}
			}

			return d;
		}

		/// <summary>
		/// Restituisce la distanza tra 2 posizioni sul piano.
		/// </summary>
		/// <param name="other">Posizione da cui calcolare la distanza.</param>
		/// <returns>Distanza tra le posizioni.</returns>
		public double GetDistance(Position2D other)
		{
			// Distance between the nearest edges, 0 when the rectangles overlap or touch. For
			// example, gaps of 3 in X and 4 in Y give 5.
			double xd = GetXDistance(other);
			double yd = GetYDistance(other);

			return Math.Sqrt(xd * xd + yd * yd);
		}
		#region Metodi
		/// <summary>
		/// Restituisce un valore booleano che indica se la posizione può contenere
		/// l'asse del semilavorato indicato.
		/// </summary>
		/// <param name="inPos">Posizioner inclusa da verificare.</param>
		/// <returns></returns>
		public bool CanContain(Position2D inPos)
		{
			// Compares sizes only; where either position sits is ignored.
			bool contain = false;
			contain = (_pSize.Dx >= inPos.PSize.Dx) &&
					  (_pSize.Dy >= inPos.PSize.Dy);

			return contain;
		}

		public bool Contains(Point2D inPnt)
		{
			// Points on the edges count as inside.
			return inPnt.X >= _pInit.X &&
				   inPnt.Y >= _pInit.Y &&
				   inPnt.X <= (_pInit.X + _pSize.Dx) &&
				   inPnt.Y <= (_pInit.Y + _pSize.Dy);
		}

		public bool Contains(Position2D inPos)
		{
			// Checking two opposite corners is enough because both rectangles are axis-aligned.
			return Contains(inPos.PInit) &&
				   Contains(inPos.PEnd);
		}

		/// <summary>
		/// Precondition: the hole lies inside this position; GetAllSuitableFreePos passes an
		/// intersection. Returns up to four maximal free strips: left and right of the hole at full
		/// height, below and above it at full width. The strips overlap at the corners, and
		/// zero-area strips are dropped. Each strip records the hole on the side where it touches
		/// it.
		/// </summary>
		public List<Position2D> SplitAroundHole(Position2D hole)
		{
			List<Position2D> l = new List<Position2D>();
			Position2D p = null;

			// A Position2D built from two points takes the lower corner and the absolute extents.
			// For example, (5, 1) and (2, 4) give PInit (2, 1) and size (3, 3).
			p = new Position2D(new Point2D(_pInit.X, _pInit.Y),
							   new Point2D(hole.PInit.X, _pInit.Y + _pSize.Dy));
			if (!p.IsEmpty())
			{
				p.RightLinkedPos.Add(hole);
				l.Add(p);
			}

			p = new Position2D(new Point2D(_pInit.X, hole.PInit.Y + hole.PSize.Dy),
							   new Point2D(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy));
			if (!p.IsEmpty())
			{
				p.BottomLinkedPos.Add(hole);
				l.Add(p);
			}

			p = new Position2D(new Point2D(hole.PInit.X + hole.PSize.Dx, _pInit.Y),
							   new Point2D(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy));
			if (!p.IsEmpty())
			{
				p.LeftLinkedPos.Add(hole);
				l.Add(p);
			}

			p = new Position2D(new Point2D(_pInit.X, _pInit.Y),
							   new Point2D(_pInit.X + _pSize.Dx, hole.PInit.Y));
			if (!p.IsEmpty())
			{
				p.TopLinkedPos.Add(hole);
				l.Add(p);
			}

			return l;
		}

		/// <summary>
		/// Same precondition as SplitAroundHole, but the pieces do not overlap. It keeps
		/// full-height strips left and right of the hole and a strip above it only as wide as the
		/// hole. No piece is kept below the hole.
		/// </summary>
		public List<Position2D> VSplitAroundHole(Position2D hole)
		{
			List<Position2D> l = new List<Position2D>();
			Position2D p = null;

			p = new Position2D(this.PInit,
							   new Point2D(hole.PInit.X, this.PEnd.Y));
			if (!p.IsEmpty())
			{
				p.RightLinkedPos.Add(hole);
				l.Add(p);
			}

			p = new Position2D(new Point2D(hole.PInit.X, hole.PEnd.Y),
							   new Point2D(hole.PEnd.X, this.PEnd.Y));
			if (!p.IsEmpty())
			{
				p.BottomLinkedPos.Add(hole);
				l.Add(p);
			}

			p = new Position2D(new Point2D(hole.PEnd.X, this.PInit.Y),
							   this.PEnd);
			if (!p.IsEmpty())
			{
				p.LeftLinkedPos.Add(hole);
				l.Add(p);
			}

			return l;
		}

		public List<Position2D> GetAllFreePos(List<Position2D> holes)
		{
			return GetAllSuitableFreePos(holes, null);
		}
		/// <summary>
		/// Each hole, in queue order, is cut out of every free piece it overlaps. Pieces that miss
		/// a hole, and holes that miss every piece, leave the list unchanged. With no holes, the
		/// result is just this position.
		/// </summary>
		public List<Position2D> GetAllSuitableFreePos(List<Position2D> holes, Position2D newPos)
		{
			FilteredPosList<Position2D> pLst = new FilteredPosList<Position2D>(newPos);
			Queue<Position2D> q = new Queue<Position2D>(holes);

			List<Position2D> tmpLst = new List<Position2D>();

			pLst.Add(this);

			while (q.Count > 0)
			{
				Position2D hole = q.Dequeue();

				// Walks backwards so that RemoveAt does not shift pieces still to be visited.
				for (int i = pLst.Count - 1; i >= 0; i--)
				{
					Position2D p = pLst[i];
					Position2D inter = p.Intersect(hole);

					if (inter != null &&
						!inter.IsEmpty())
					{
						tmpLst.AddRange(p.SplitAroundHole(inter));
						pLst.RemoveAt(i);
					}
				}

				// New pieces are added only after the pass, so they are not tested again against
				// the hole that produced them.
				pLst.AddRange(tmpLst);
				tmpLst.Clear();
			}

			return pLst.InnerList;
		}

		public List<Position2D> GetAllFreeVPos(List<Position2D> holes, double minDx)
		{
			FilteredPosList<Position2D> pLst = new FilteredPosList<Position2D>();
			Queue<Position2D> q = new Queue<Position2D>(holes);

			List<Position2D> tmpLst = new List<Position2D>();

			pLst.Add(this);

			while (q.Count > 0)
			{
				Position2D hole = q.Dequeue();

				for (int i = pLst.Count - 1; i >= 0; i--)
				{
					Position2D p = pLst[i];
					Position2D inter = p.Intersect(hole);

					if (inter != null &&
						!inter.IsEmpty())
					{
						tmpLst.AddRange(p.VSplitAroundHole(inter));
						pLst.RemoveAt(i);
					}
				}

				pLst.AddRange(tmpLst);
				tmpLst.Clear();
			}

			//Ordino per lingh crescente di asse
			pLst.InnerList.Sort(CompareByPInit);

			//Devo poter eliminare un numero variabile elementi
			if (pLst.Count > 0 &&
				 minDx > 0)
			{
				// Merging runs only when minDx > 0. In PInit order, each piece is joined into the
				// previous one when both share the same Y and height and their X gap is at most
				// minDx. Only neighbours in this order are compared. For example, (0, 0) 2x3 and
				// (3, 0) 2x3 with minDx 1 become (0, 0) 5x3.
				Position2D p0 = null, p1 = null;
				int i = 1;

				p0 = pLst[0];

				while (i < pLst.Count)
				{
					p1 = pLst[i];
					if (p1.GetArea() == 0)
					{
						pLst.RemoveAt(i);
					}
					else if (p0.PInit.Y == p1.PInit.Y &&
						p0.PSize.Dy == p1.PSize.Dy &&
						p0.GetXDistance(p1) <= minDx)
					{
						p1 = p1.Join(p0);
						// The merged piece replaces the previous entry and becomes p0, so a run of
						// close pieces collapses into one.
						pLst[i - 1] = p1;
						pLst.RemoveAt(i);
					}
					else
					{
						i++;
					}

					p0 = p1;
				}
			}

			return pLst.InnerList;
		}

		public List<Position2D> GetAllSuitableFreeVPos(List<Position2D> holes, Position2D newPos, double minDx)
		{
			List<Position2D> pLst = GetAllFreeVPos(holes, minDx);
			Position2D p = null;

			// Drops the pieces too small to hold newPos by size, whatever its location.
			for (int i = pLst.Count - 1; i >= 0; i--)
			{
				p = pLst[i];
				if (!p.CanContain(newPos))
				{
					pLst.RemoveAt(i);
				}
			}

			return pLst;
		}

		public Position2D Join(Position2D other)
		{
			PointMatrix2D pm = GetIntersectionMatrix(this, other);
			// Bounding box of both positions. pm[0, 0] is the lowest start and pm[3, 3] the
			// highest end, so any gap between them is covered too.
			Position2D p = new Position2D(pm[0, 0], pm[3, 3]);

			return p;
		}

		public Position2D Intersect(Position2D other)
		{
			PointMatrix2D pm = GetIntersectionMatrix(this, other);
			// Cell [1, 1]-[2, 2] is the overlap when the positions overlap, and the gap between
			// them when they do not. A gap lies outside this position unless it has zero width, so
			// disjoint positions yield null or a zero-area result.
			Position2D p = pm.GetPositionAt(1, 1);

			if (!Contains(p))
			{
				p = null;
			}

			return p;
		}

		public Position2D MergeAlongDirection(Position2D other,
											  Point2D.Axis2D direction)
		{
			// Along X, the result spans both positions in X over the Y band they share; along Y,
			// the reverse. The shared band must overlap or touch, otherwise the result is null.
			// For example, (0, 0)-(2, 2) and (3, 1)-(5, 4) along X give (0, 1)-(5, 2).
			Position2D p = null;
			PointMatrix2D pm = GetIntersectionMatrix(this, other);

			if (direction == Point2D.Axis2D.X)
			{
				//Affiancate sulla x
				if (GetYDistance(other) <= 0)
				{
					p = pm.GetPositionBetween(0, 1, 3, 2);
				}
			}
			else if (direction == Point2D.Axis2D.Y)
			{
				//Affiancate sulla y
				if (GetXDistance(other) <= 0)
				{
					p = pm.GetPositionBetween(1, 0, 2, 3);
				}
			}

			return p;
		}

		/// <summary>
		/// Restituisce la matrice di intersezione delle 2 posizioni.
		/// </summary>
		/// <param name="pos1"></param>
		/// <param name="pos2"></param>
		/// <returns></returns>
		internal PointMatrix2D GetIntersectionMatrix(Position2D pos1, Position2D pos2)
		{
			// Breakpoints per axis: x0 is the lower start and x3 the higher end. x1..x2 is the
			// overlap when the ranges overlap and the gap when they do not. For example, X spans
			// 0..4 and 2..6 give 0, 2, 4, 6; 0..10 and 3..5 give 0, 3, 5, 10; 0..1 and 3..4 give
			// 0, 1, 3, 4. Only the arguments are read, not this.
			PointMatrix2D pm = new PointMatrix2D(4, 4);
			Position2D tmpP = null;

			double x0 = 0, x1 = 0, x2 = 0, x3 = 0;
			double y0 = 0, y1 = 0, y2 = 0, y3 = 0;

			//Asse x
			if (pos1.PInit.X > pos2.PInit.X)
			{
				// Swap delle posizioni
				tmpP = pos1;
				pos1 = pos2;
				pos2 = tmpP;
			}
			x0 = pos1.PInit.X;

			if (pos1.PEnd.X <= pos2.PInit.X)
			{
				//0 Sovrapposizioni, 4 punti.
				x1 = pos1.PEnd.X;
				x2 = pos2.PInit.X;
				x3 = pos2.PEnd.X;
			}
			else
			{
				x1 = pos2.PInit.X;

				if (pos1.PEnd.X <= pos2.PEnd.X)
				{
					//1 Sovrapposizioni, 3 punti.
					x2 = pos1.PEnd.X;
					x3 = pos2.PEnd.X;
				}
				else
				{
					//2 Sovrapposizioni, 2 punti.
					x2 = pos2.PEnd.X;
					x3 = pos1.PEnd.X;
				}
			}

			//Asse y
			if (pos1.PInit.Y > pos2.PInit.Y)
			{
				// Swap delle posizioni
				tmpP = pos1;
				pos1 = pos2;
				pos2 = tmpP;
			}
			// pos1 is now the position starting lower in Y, whatever the X swap did.
			y0 = pos1.PInit.Y;

			if (pos1.PEnd.Y <= pos2.PInit.Y)
			{
				//0 Sovrapposizioni, 4 punti.
				y1 = pos1.PEnd.Y;
				y2 = pos2.PInit.Y;
				y3 = pos2.PEnd.Y;
			}
			else
			{
				y1 = pos2.PInit.Y;

				if (pos1.PEnd.Y <= pos2.PEnd.Y)
				{
					//1 Sovrapposizioni, 3 punti.
					y2 = pos1.PEnd.Y;
					y3 = pos2.PEnd.Y;
				}
				else
				{
					//2 Sovrapposizioni, 2 punti.
					y2 = pos2.PEnd.Y;
					y3 = pos1.PEnd.Y;
				}
			}

			pm[0, 0] = new Point2D(x0, y0);
			pm[0, 1] = new Point2D(x0, y1);
			pm[0, 2] = new Point2D(x0, y2);
			pm[0, 3] = new Point2D(x0, y3);

			pm[1, 0] = new Point2D(x1, y0);
			pm[1, 1] = new Point2D(x1, y1);
			pm[1, 2] = new Point2D(x1, y2);
			pm[1, 3] = new Point2D(x1, y3);

			pm[2, 0] = new Point2D(x2, y0);
			pm[2, 1] = new Point2D(x2, y1);
			pm[2, 2] = new Point2D(x2, y2);
			pm[2, 3] = new Point2D(x2, y3);

			pm[3, 0] = new Point2D(x3, y0);
			pm[3, 1] = new Point2D(x3, y1);
			pm[3, 2] = new Point2D(x3, y2);
			pm[3, 3] = new Point2D(x3, y3);

			return pm;
		}
		#endregion

		/// <summary>
		/// Orders by area only, so positions of equal area compare as 0 wherever they are.
		/// </summary>
		public int CompareTo(object obj)
		{
			int r = 0;

			if (obj is Position2D)
			{
				Position2D p = (Position2D)obj;
				if (this.PSize.GetArea() == p.PSize.GetArea())
				{
					r = 0;
				}
				else if (this.PSize.GetArea() > p.PSize.GetArea())
				{
					r = 1;
				}
				else
				{
					r = -1;
				}
			}

			return r;
		}

		/// <summary>
		/// Orders by start point, X first and then Y. GetAllFreeVPos sorts its pieces with it
		/// before merging.
		/// </summary>
		public static int CompareByPInit(Position2D pos1, Position2D pos2)
		{
			return (pos1.PInit).CompareTo(pos2.PInit);
		}

		#region Override
		public override string ToString()
		{
			return string.Format("[" + _pInit.ToString() + "; " + _pSize.ToString() + "] - " + GetArea().ToString());
		}

		#region IContainable Members
		/// <summary>
		/// Only another Position2D can be contained; any other IContainable gives false.
		/// </summary>
		public bool Contains(IContainable c)
		{
			bool result = false;

			if (c is Position2D)
			{
				Position2D tmp = (Position2D)c;
				result = this.Contains(tmp);
			}

			return result;
		}

		public bool IsEmpty()
		{
			// Zero area, so a position with one zero side counts as empty.
			return (this.GetArea() == 0);
		}

		public bool CanContain(IContainable c)
		{
			bool result = false;

			if (c is Position2D)
			{
				Position2D tmp = (Position2D)c;
				result = this.CanContain(tmp);
			}

			return result;
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// Only PInit and PSize carry over, shared with the source. Id, LocId, RefId, Indexc
			// and the linked lists are not copied, so Equals on the clone compares geometry.
			Position2D p = new Position2D(this);

			return p;
		}

		public override bool Equals(object obj)
		{
			bool r = false;

			if ((obj != null) && (obj is Position2D))
			{
				Position2D p1 = (Position2D)obj;

				// Id decides only when both sides have one; if either lacks an Id, geometry
				// decides.
				if ((this.Id != null) && (p1.Id != null))
				{
					r = (this.Id == p1.Id);
				}
				else
				{
					r = this.PInit.Equals(p1.PInit) && this.PSize.Equals(p1.PSize);
				}
			}

			return r;
		}

		public override int GetHashCode()
		{
			// Equals confronta per Id o per geometria: nessun campo comune garantisce hash coerenti.
			return 0;
		}
		#endregion

		#endregion

		/// <summary>
		/// Restituisce un valore booleano che indica se le posizioni sono uguali.
		/// </summary>
		/// <param name="match"></param>
		public override bool Compare(BaseEntity match)
		{
			// Equal area counts as a match, wherever the positions sit.
			return (CompareTo(match) == 0);
		}
	}
}
