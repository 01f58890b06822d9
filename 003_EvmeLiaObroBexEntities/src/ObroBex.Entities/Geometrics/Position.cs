using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Geometrics
{
    /// <summary>
    /// Axis-aligned box given by its starting corner PInit and its extent PSize. Equality is by Id
    /// or by geometry, ordering by volume.
    /// </summary>
    public class Position : BaseEntity, IContainable, IComparable, ICloneable
    {
        private Point _pInit;
        private Size _pSize;
        private long? _id;
        private string _locId;
        private string _refId;
        private int? _index;

        /* to preserve original point of linked position in point
         * matrix of container into positions that a form */
        private List<Position> _leftLinkedPos;
        private List<Position> _topLinkedPos;
        private List<Position> _rightLinkedPos;
        private List<Position> _bottomLinkedPos;
        private List<Position> _foreLinkedPos;
        private List<Position> _backLinkedPos;

        #region SINGLETON CONSTRUCTOR
        /// <summary>
        /// All six link lists start empty; they are null only if set so through a property.
        /// </summary>
        public Position()
        {
            _pInit = new Point(0.0, 0.0, 0.0);
            _pSize = new Size(0.0, 0.0, 0.0);

            _leftLinkedPos = new List<Position>();
            _topLinkedPos = new List<Position>();
            _rightLinkedPos = new List<Position>();
            _bottomLinkedPos = new List<Position>();
            _foreLinkedPos = new List<Position>();
            _backLinkedPos = new List<Position>();
        }

        public Position(Point pInit, Size pSize)
        {
            _pInit = pInit;
            _pSize = pSize;

            _leftLinkedPos = new List<Position>();
            _topLinkedPos = new List<Position>();
            _rightLinkedPos = new List<Position>();
            _bottomLinkedPos = new List<Position>();
            _foreLinkedPos = new List<Position>();
            _backLinkedPos = new List<Position>();
        }

        /// <summary>
        /// Copies geometry into new Point and Size objects, plus LocId and RefId. Id, Index and the
        /// six link lists are not copied. The copy starts with empty lists and no Id, so Equals
        /// compares it by geometry.
        /// </summary>
        public Position(Position copy) : this(new Point(copy.PInit), new Size(copy.PSize))
        {
            _locId = copy.LocId;
            _refId = copy.RefId;
        }

        /// <summary>
        /// Accepts any two opposite corners in any order. The minimum of each coordinate becomes
        /// PInit and the absolute differences become the size. Example: (4,1,0) and (1,3,2) give
        /// PInit (1,1,0) and size (3,2,2).
        /// </summary>
        public Position(Point p1, Point p2)
            : this(new Point((p1.X <= p2.X ? p1.X : p2.X), (p1.Y <= p2.Y ? p1.Y : p2.Y), (p1.Z <= p2.Z ? p1.Z : p2.Z)),
                    new Size(Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y), Math.Abs(p1.Z - p2.Z)))
        {
        }

        /// <summary>
        /// Lifts an XZ projection back to 3D: the 2D X becomes X, the 2D Y becomes Z, and y and dy
        /// supply the height and thickness. Example: 2D (2,0|4,4) with y 5 and dy 2 gives
        /// (2,5,0|4,2,4).
        /// </summary>
        public Position(Position2D xzPos, double y, double dy)
            : this(new Point(xzPos.PInit.X, y, xzPos.PInit.Y), new Size(xzPos.PSize.Dx, dy, xzPos.PSize.Dy))
        {
        }
        #endregion

        #region PROPERTIES
        public Point PInit
        {
            get { return _pInit; }
            set { _pInit = value; }
        }

        public Size PSize
        {
            get { return _pSize; }
            set { _pSize = value; }
        }

        /// <summary>
        /// Recomputed on every read from PInit and PSize, so it follows changes made through their
        /// setters.
        /// </summary>
        public Point PEnd
        {
            get { return new Point(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy, _pInit.Z + _pSize.Dz); }
        }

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

        public int? Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public List<Position> LeftLinkedPos
        {
            get { return _leftLinkedPos; }
            set { _leftLinkedPos = value; }
        }
        
        public List<Position> TopLinkedPos
        {
            get { return _topLinkedPos; }
            set { _topLinkedPos = value; }
        }

        public List<Position> RightLinkedPos
        {
            get { return _rightLinkedPos; }
            set { _rightLinkedPos = value; }
        }

        public List<Position> BottomLinkedPos
        {
            get { return _bottomLinkedPos; }
            set { _bottomLinkedPos = value; }
        }

        public List<Position> ForeLinkedPos
        {
            get { return _foreLinkedPos; }
            set { _foreLinkedPos = value; }
        }

        public List<Position> BackLinkedPos
        {
            get { return _backLinkedPos; }
            set { _backLinkedPos = value; }
        }
        #endregion

        #region FUNCTIONS
        /// <summary>
        /// Index 0 is PInit, 1 to 3 step along X, Y and Z alone, 4 to 6 along XY, XZ and YZ, and 7
        /// is PEnd.
        /// </summary>
        public Point[] GetCorners()
        {
            Point[] outVect = new Point[8];
            outVect[0] = new Point(_pInit);
            outVect[1] = new Point(_pInit.X + _pSize.Dx, _pInit.Y, _pInit.Z);
            outVect[2] = new Point(_pInit.X, _pInit.Y + _pSize.Dy, _pInit.Z);
            outVect[3] = new Point(_pInit.X, _pInit.Y, _pInit.Z + _pSize.Dz);
            outVect[4] = new Point(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy, _pInit.Z);
            outVect[5] = new Point(_pInit.X + _pSize.Dx, _pInit.Y, _pInit.Z + _pSize.Dz);
            outVect[6] = new Point(_pInit.X, _pInit.Y + _pSize.Dy, _pInit.Z + _pSize.Dz);
            outVect[7] = new Point(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy, _pInit.Z + _pSize.Dz);

            return outVect;
        }

        /// <summary>
        /// Index [i, j, k] selects X, Y and Z in that order, 0 meaning the PInit coordinate and 1
        /// the PEnd coordinate, so [1,1,1] is PEnd.
        /// </summary>
        public PointMatrix GetMatrix()
        {
            PointMatrix outVect = new PointMatrix(2, 2, 2);
            outVect[0, 0, 0] = new Point(_pInit);
            outVect[0, 0, 1] = new Point(_pInit.X, _pInit.Y, _pInit.Z + _pSize.Dz);
            outVect[0, 1, 0] = new Point(_pInit.X, _pInit.Y + _pSize.Dy, _pInit.Z);
            outVect[0, 1, 1] = new Point(_pInit.X, _pInit.Y + _pSize.Dy, _pInit.Z + _pSize.Dz);
            outVect[1, 0, 0] = new Point(_pInit.X + _pSize.Dx, _pInit.Y, _pInit.Z);
            outVect[1, 0, 1] = new Point(_pInit.X + _pSize.Dx, _pInit.Y, _pInit.Z + _pSize.Dz);
            outVect[1, 1, 0] = new Point(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy, _pInit.Z);
            outVect[1, 1, 1] = new Point(_pInit.X + _pSize.Dx, _pInit.Y + _pSize.Dy, _pInit.Z + _pSize.Dz);

            return outVect;
        }

        public double GetVolume()
        {
            return _pSize.GetVolume();
        }

        /// <summary>
        /// Restituisce la ditanza fra due posizioni in direziona l'asse X
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public double GetXDistance(Position other)
        {
            // Gap between the two X extents, 0 when they overlap or touch. Example: 0..2 and 5..7
            // give 3. The Y and Z versions follow the same rule.
            double dist = 0.0;

            if(this.PInit.X <= other.PInit.X)
            {
                if(this.PEnd.X < other.PInit.X)
                {
                    dist = other.PInit.X - this.PEnd.X;
                }
            }
            else
            {
                if(other.PEnd.X < this.PInit.X)
                {
                    dist = this.PInit.X - other.PEnd.X;
                }
            }

            return dist;
        }

        /// <summary>
        /// Restituisce la ditanza fra due posizioni in direziona l'asse Y
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public double GetYDistance(Position other)
        {
            double dist = 0.0;

            if(this.PInit.Y <= other.PInit.Y)
            {
                if(this.PEnd.Y < other.PInit.Y)
                {
                    dist = other.PInit.Y - this.PEnd.Y;
                }
            }
            else
            {
                if(other.PEnd.Y < this.PInit.Y)
                {
                    dist = this.PInit.Y - other.PEnd.Y;
                }
            }

            return dist;
        }

        /// <summary>
        /// Restituisce la ditanza fra due posizioni in direziona l'asse Z
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public double GetZDistance(Position other)
        {
            double dist = 0.0;

            if(this.PInit.Z <= other.PInit.Z)
            {
                if(this.PEnd.Z < other.PInit.Z)
                {
                    dist = other.PInit.Z - this.PEnd.Z;
                }
            }
            else
            {
                if(other.PEnd.Z < this.PInit.Z)
                {
                    dist = this.PInit.Z - other.PEnd.Z;
                }
            }

            return dist;
        }

        /// <summary>
        /// Distanza assoluta fra due posizioni
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public double GetDistance(Position other)
        {
            // Euclidean length of the per-axis gaps, so it is 0 whenever the boxes overlap or
            // touch. Example: gaps 3, 4 and 0 give 5.
            double xDist = GetXDistance(other);
            double yDist = GetYDistance(other);
            double zDist = GetZDistance(other);

            return Math.Sqrt(xDist * xDist + yDist * yDist + zDist * zDist);
        }

        /// <summary>
        /// Controllo che la posizione che passo contiene nelle sue dimensioni la posizione inPos
        /// </summary>
        /// <param name="inPos"></param>
        /// <returns></returns>
        public bool CanContain(Position inPos)
        {
            // Compares sizes only, ignoring where either position lies. True means inPos would fit
            // if moved inside; equal sizes fit.
            bool res = false;

            res = this._pSize.Dx >= inPos.PSize.Dx &&
                  this._pSize.Dy >= inPos.PSize.Dy &&
                  this._pSize.Dz >= inPos.PSize.Dz;

            return res;
        }

        /// <summary>
        /// Controllo se inPnt è contenuto nella posizione che chiama questa funzione
        /// </summary>
        /// <param name="inPnt"></param>
        /// <returns></returns>
        public bool Contains(Point inPnt)
        {
            // Bounds are inclusive, so points on a face or corner count as contained.
            bool res = false;

            res = inPnt.X >= this._pInit.X &&
                  inPnt.Y >= this._pInit.Y && 
                  inPnt.Z >= PInit.Z &&
                  inPnt.X <= (this._pInit.X + this._pSize.Dx) &&
                  inPnt.Y <= (this._pInit.Y + this._pSize.Dy) &&
                  inPnt.Z <= (this._pInit.Z + this._pSize.Dz);

            return res;
        }

        /// <summary>
        /// Controllo se la posizione inPos è contenuta nella posizione che chiama questa funzione
        /// </summary>
        /// <param name="inPos"></param>
        /// <returns></returns>
        public bool Contains(Position inPos)
        {
            // For axis-aligned boxes with non-negative sizes, testing only PInit and PEnd is
            // enough.
            return Contains(inPos.PInit) && Contains(inPos.PEnd);
        }

        /// <summary>
        /// <para>Restituisce la proiezione della Posizione 3D (X,Y,Z) che ha come
        /// punto iniziale "PInit" (che ha le coordinate inserite nel costruttore
        /// della classe) corrispondente ad un piano 2D definito dal tipo di
        /// proiezione indicato con "pt" (che può valere: Point.ProjectionTypes.XY/XZ/YZ.</para>
        /// <para>ESEMPIO: la proiezione XZ della posizione 3D (2,5,0|4,2,4)
        /// è (2,0|4,4) mentre la proiezione di (2,5,0|4,2,4) lungo YZ è (5,0|2,4).</para>
        /// </summary>
        /// <param name="pt">
        /// <ul>
        /// <li>Point.ProjectionTypes.XY</li>
        /// <li>Point.ProjectionTypes.XZ</li>
        /// <li>Point.ProjectionTypes.YZ</li>
        /// </ul>
        ///</param>
        /// <returns>la proiezione 2D di una Posizione 3D, con tutti gli attributi copiati,
        /// al TIPO 2D: ad esempio, la proiezione XZ di una posizione 3D (X,Y,Z) è (X,Z).</returns>
        public Position2D GetProjection(Point.ProjectionTypes pt)
        {
            return new Position2D(this, pt);
        }
        #endregion

        #region ALGORITHM FUNCTIONS
        /// <summary>
        /// Splitta una posizione intorno ad un buco generando delle posizioni utilizzabili
        /// </summary>
        /// <param name="hole"></param>
        /// <returns></returns>
        public List<Position> SplitAroundHole(Position hole)
        {
            // Returns up to six slabs, two per axis. Each lies on one side of hole and spans the
            // whole of this position on the other two axes, so the slabs overlap one another at
            // edges and corners. hole is expected to lie inside this position, as Intersect
            // ensures in the callers. A zero-thickness slab, where hole touches a face, is dropped
            // by the IsEmpty test. Example on X: this 0..10 and hole 3..5 give a right slab 5..10
            // and a left slab 0..3.
            List<Position> res = new List<Position>();
            Position temp = null;

            // Riga superiore
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, hole.PEnd.Z),
                                new Size(this._pSize.Dx, this._pSize.Dy, this.PEnd.Z - hole.PEnd.Z));
            // Each slab records hole in the link list of the side that faces it. On Z the slab
            // above links it as Back and the one below as Fore; on Y, Bottom and Top; on X, Left
            // and Right.
            if (!temp.IsEmpty())
            {
                temp.BackLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga inferiore
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, this._pInit.Z),
                                new Size(this._pSize.Dx, this._pSize.Dy, hole.PInit.Z - this._pInit.Z));
            if (!temp.IsEmpty())
            {
                temp.ForeLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga superiore
            temp = new Position(new Point(this._pInit.X, hole.PEnd.Y, this._pInit.Z),
                                new Size(this._pSize.Dx, this.PEnd.Y - hole.PEnd.Y, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.BottomLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga inferiore
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, this._pInit.Z),
                                new Size(this._pSize.Dx, hole.PInit.Y - this._pInit.Y, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.TopLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga destra
            temp = new Position(new Point(hole.PEnd.X, this._pInit.Y, this._pInit.Z),
                                new Size(this.PEnd.X - hole.PEnd.X, this._pSize.Dy, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.LeftLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga sinistra
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, this._pInit.Z),
                                new Size(hole.PInit.X - this._pInit.X, this._pSize.Dy, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.RightLinkedPos.Add(hole);
                res.Add(temp);
            }

            return res;
        }

        /// <summary>
        /// Splitta la posizione intorno ad un buco verticale, liberando spazio sopra e sotto dell'hole
        /// </summary>
        /// <param name="hole"></param>
        /// <returns></returns>
        public List<Position> VSplitAroundHole(Position hole)
        {
            // Same as SplitAroundHole on the Z and X axes. On Y, only the column directly above
            // hole is kept, bounded by the hole's X and Z extent, and no slab is made below it.
            // Space under a placed item is therefore never offered.
            List<Position> res = new List<Position>();
            Position temp = null;

            // Riga superiore
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, hole.PEnd.Z),
                                new Size(this._pSize.Dx, this._pSize.Dy, this.PEnd.Z - hole.PEnd.Z));
            if (!temp.IsEmpty())
            {
                temp.BackLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga inferiore
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, this._pInit.Z),
                                new Size(this._pSize.Dx, this._pSize.Dy, hole.PInit.Z - this._pInit.Z));
            if (!temp.IsEmpty())
            {
                temp.ForeLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga superiore
            temp = new Position(new Point(hole.PInit.X, hole.PEnd.Y, hole.PInit.Z),
                                new Size(hole.PSize.Dx, this.PEnd.Y - hole.PEnd.Y, hole.PSize.Dz));
            // Example: this Y 0..10 with hole X 3..5, Y 0..2 gives a column X 3..5, Y 2..10, over
            // the hole's Z range.
            if (!temp.IsEmpty())
            {
                temp.BottomLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga destra
            temp = new Position(new Point(hole.PEnd.X, this._pInit.Y, this._pInit.Z),
                                new Size(this.PEnd.X - hole.PEnd.X, this._pSize.Dy, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.LeftLinkedPos.Add(hole);
                res.Add(temp);
            }

            // Riga sinistra
            temp = new Position(new Point(this._pInit.X, this._pInit.Y, this._pInit.Z),
                                new Size(hole.PInit.X - this._pInit.X, this._pSize.Dy, this._pSize.Dz));
            if (!temp.IsEmpty())
            {
                temp.RightLinkedPos.Add(hole);
                res.Add(temp);
            }

            return res;
        }

        /// <summary>
        /// Same as GetAllSuitableFreePos with no position to fit.
        /// </summary>
        public List<Position> GetAllFreePos(List<Position> holes)
        {
            return GetAllSuitableFreePos(holes, null);
        }

        /// <summary>
        /// Restituisce la lista di Posizioni libere nella Posizione attuale estraendo gli spazi occupati da holes
        /// </summary>
        /// <param name="holes">Posizioni occupate nella posizione attuale</param>
        /// <returns>Lista di posizioni libere</returns>
        public List<Position> GetAllSuitableFreePos(List<Position> holes, Position newPos)
        {
            // l'unico fatto importante è che la prima posizione inserita è quella globalmente
            // più grande, quindi l'algortimo deve produrre degli spazi ancora più piccoli
            // gli spazi prodotti possono intersecarsi tra loro senza essere considerati buchi
            FilteredPosList<Position> freePosList = new FilteredPosList<Position>(newPos);

            // Per ogni buco occupato inserito verifico se interseca le posizioni libere
            Queue<Position> holesQ = new Queue<Position>(holes);
            // The list starts with this instance itself, not a copy. Each hole is cut out of every
            // free position it overlaps, and the pieces replace that position; an entry no hole
            // overlaps stays the same object.
            List<Position> _tempFreePos = new List<Position>();
            Position hole = null;

            freePosList.Add(this);
            while (holesQ.Count > 0)
            {
                hole = holesQ.Dequeue();
                // Walks backwards so RemoveAt does not shift entries not yet visited.
                for (int i = freePosList.Count - 1; i >= 0; --i)
                {
                    Position pos = freePosList[i];
                    Position intersection = pos.Intersect(hole);
                    if (intersection != null && !intersection.IsEmpty())
                    {
                        _tempFreePos.AddRange(pos.SplitAroundHole(intersection));
                        freePosList.RemoveAt(i);
                    }
                }
                // Pieces are appended only after the pass, so the list is not changed under the
                // loop and the current hole is not tested again against its own pieces. Holes
                // later in the queue are still tested against them.
                freePosList.AddRange(_tempFreePos);
                _tempFreePos.Clear();
            }

            return freePosList.InnerList;
        }

        /// <summary>
        /// Restituisce le posizioni vuote tra le persone poste in questa posizione. Posizioni piane XY
        /// </summary>
        /// <param name="holes">Buchi occupati dagli elementi</param>
        /// <returns>Posizioni libere</returns>
        public List<Position> GetAllFreeVPos(List<Position> holes, double minDistance, Point.Axis direction)
        {
            // la prima posizione inserita è quella globalmente più grande, quindi l'algortimo deve produrre
            // posizioni libere più piccole, gli spazi prodotti possono intersecarsi tra loro senza essere 
            // considerati buchi
            FilteredPosList<Position> freePosList = new FilteredPosList<Position>();

            // Same cutting loop as GetAllSuitableFreePos, but with VSplitAroundHole, and no
            // position to fit is given to the list.
            Queue<Position> holesQ = new Queue<Position>(holes);
            List<Position> _tempFreePos = new List<Position>();
            Position hole = null;

            freePosList.Add(this);
            while (holesQ.Count > 0)
            {
                hole = holesQ.Dequeue();
                for (int i = freePosList.Count - 1; i >= 0; --i)
                {
                    Position pos = freePosList[i];
                    Position intersection = pos.Intersect(hole);
                    if (intersection != null && !intersection.IsEmpty())
                    {
                        _tempFreePos.AddRange(pos.VSplitAroundHole(intersection));
                        freePosList.RemoveAt(i);
                    }
                }
                freePosList.AddRange(_tempFreePos);
                _tempFreePos.Clear();
            }

            // merge delle posisioni piane vicine tra loro che siano della stessa altezza
            if (freePosList.Count > 0)
            {
                // Merged positions are appended after the unmerged ones, so the result holds both,
                // overlapping. GetMergedVerticalPos also sorts this list in place by PInit.Y,
                // which sets the order of the returned pieces.
                freePosList.AddRange(GetMergedVerticalPos(freePosList.InnerList, minDistance, direction));
            }

            return freePosList.InnerList;
        }

        /// <summary>
        /// Restituisce le posizioni libere tra le persone poste in questa posizione. La posizione filtra le
        /// posizioni libere in modo da offrire solo quelle in cui può contenere il newPos.
        /// </summary>
        /// <param name="holes">Buchi occupati dagli elementi</param>
        /// <returns>Posizioni libere</returns>
        public List<Position> GetAllSuitableFreeVPos(List<Position> holes, Position newPos, double minDistance, Point.Axis direction)
        {
            // Removes every free position too small on any axis to hold newPos. Only sizes are
            // compared, not where newPos lies. Walks backwards so RemoveAt does not skip entries.
            List<Position> freeOutPos = GetAllFreeVPos(holes, minDistance, direction);
            for (int i = freeOutPos.Count - 1; i >= 0; --i)
            {
                Position p1 = freeOutPos[i];
                if (!p1.CanContain(newPos))
                {
                    freeOutPos.RemoveAt(i);
                }
            }

            return freeOutPos;
        }

        /// <summary>
        /// Effettua il merge tra le posizioni di una lista quelle che sono piane (direzioni X e Z) e vicine
        /// tra loro in direzione Y, e hanno la stessa altezza. Questo risulta utile poichè le posizioni generate
        /// del SplitAroundHole² generano delle posizioni che possono combaciare in altezza a vari livelli.
        /// Dopo il merge posso ottenere delle posizioni più grandi dove poi posizionare le mie sere.
        /// </summary>
        private List<Position> GetMergedVerticalPos(List<Position> simplePosList, double minDistance, Point.Axis direction)
        {
            // Groups the sorted list into runs of exactly equal PInit.Y and merges each run on its
            // own. Example: starting heights 0, 0, 2, 2, 5 skip the two at 0 and form the runs [2,
            // 2] and [5].
            List<Position> outPosList = new List<Position>();
            List<Position> tempPosList;

            /* ordino in base a pInit.Y per poter prendere solo posizioni che abbiano la stessa altezza,
             * quindi minor numero di controlli per effettuare l'operazione di merge */
            simplePosList.Sort(CompareByPInitByY);
            double _tempHeight;
            for (int i = 0; i < simplePosList.Count;)
            {
                _tempHeight = simplePosList[i].PInit.Y;
                // Positions starting at height 0 or below are skipped one by one and never merged.
                if (_tempHeight > 0)
                {
                    tempPosList = new List<Position>();

                    // prendo tutti quelli alla stassa altezza, che è iniziale, quindi viene implicitamente settata la 
                    // posizione delle posizioni
                    while (i < simplePosList.Count && _tempHeight == simplePosList[i].PInit.Y)
                    {
                        tempPosList.Add(simplePosList[i++]);
                    }
                    outPosList.AddRange(GetMergedYEqVPos(tempPosList, minDistance, direction));
                }
                else
                {
                    ++i;
                }
            }

            return outPosList;
        }

        /// <summary>
        /// Funzione che effettua il merge delle posizioni libere, lungo l'asse scelto nei parametri, in caso
        /// di merge le posizioni che sono definite sulla faccia non hanno posizione definita.
        /// </summary>
        /// <param name="simplePosList"></param>
        /// <returns></returns>
        private List<Position> GetMergedYEqVPos(List<Position> simplePosList, double minDistance, Point.Axis direction)
        {
            // Only X and Z are handled; any other direction leaves the result null.
            List<Position> outPosList = null;
            switch (direction)
            {
                case Point.Axis.X:
                     outPosList = GetMergedYEqVPosAlongX(simplePosList, minDistance);
                     break;
                case Point.Axis.Z:
                     outPosList = GetMergedYEqVPosAlongZ(simplePosList, minDistance);
                     break;
            }

            return outPosList;
        }

        /// <summary>
        /// Every pair (i &lt; j) whose X gap is under minDistance is merged on its own. Three
        /// neighbouring pieces give up to three pair merges, not one merged piece. A run of fewer
        /// than two positions gives an empty list. Overlapping or touching pieces have a gap of 0,
        /// so with minDistance 0 nothing merges.
        /// </summary>
        private List<Position> GetMergedYEqVPosAlongX(List<Position> simplePosList, double minDistance)
        {
            List<Position> outPosList = new List<Position>();
            List<Position2D> _tempPosList = new List<Position2D>();

            // queste due variabili contengono le informazioni relative al piano di appartenenza della posizione
            // poichè il controllo effettuato qua riguarda i piani xz, tutte le posizioni verticali hanno lo
            // stesso piano in altezza (Y). Non posso estrarre la proiezione xz poichè il piano di coordinate
            // altezza potrebbe coincidere con il piano dell'asse z
            double initHeight = 0.0;
            // Height and thickness come from the first position of the run and are applied to
            // every merged result. The run shares PInit.Y but its entries may differ in Dy.
            double posHeight = 0.0;
            if (simplePosList.Count > 0)
            {
                initHeight = simplePosList[0].PInit.Y;
                posHeight = simplePosList[0].PSize.Dy;
            }

            foreach (var pos in simplePosList)
            {
                _tempPosList.Add(pos.GetProjection(Point.ProjectionTypes.XZ));
            }

            Position2D firstPos;
            Position2D secondPos;
            Position2D newPos;
            Position posToBeAdded;
            for (int i = 0; i < _tempPosList.Count - 1; ++i)
            {
                firstPos = _tempPosList[i];
                for (int j = i + 1; j < _tempPosList.Count; ++j)
                {
                    secondPos = _tempPosList[j];
                    if (firstPos.GetXDistance(secondPos) < minDistance)
                    {
                        newPos = firstPos.MergeAlongDirection(secondPos, Point2D.Axis2D.X);
                        if (newPos != null && !newPos.IsEmpty())
                        {
                            posToBeAdded = new Position(newPos, initHeight, posHeight);
                            outPosList.Add(posToBeAdded);
                        }
                    }
                }
            }

            return outPosList;
        }

        /// <summary>
        /// Same as the X version, but along Z: in the XZ projection the 2D Y axis is the 3D Z axis.
        /// GetYDistance and Axis2D.Y therefore measure and merge along Z.
        /// </summary>
        private List<Position> GetMergedYEqVPosAlongZ(List<Position> simplePosList, double minDistance)
        {
            List<Position> outPosList = new List<Position>();
            List<Position2D> _tempPosList = new List<Position2D>();

            /*
             * La posizione al costruttore ha ancora le coordinate 3d, solo per avere una posizione iniziale,
             * poi nel ciclo di conversione in 2D, si ottiene la corretta posizione
             */
            double initHeight = 0.0;
            double posHeight = 0.0;
            if (simplePosList.Count > 0)
            {
                initHeight = simplePosList[0].PInit.Y;
                posHeight = simplePosList[0].PSize.Dy;
            }

            foreach (var pos in simplePosList)
            {
                _tempPosList.Add(pos.GetProjection(Point.ProjectionTypes.XZ));
            }

            Position2D firstPos;
            Position2D secondPos;
            Position2D newPos;
            Position posToBeAdded;
            for (int i = 0; i < _tempPosList.Count - 1; ++i)
            {
                firstPos = _tempPosList[i];
                for (int j = i + 1; j < _tempPosList.Count; ++j)
                {
                    secondPos = _tempPosList[j];
                    if (firstPos.GetYDistance(secondPos) < minDistance)
                    {
                        newPos = firstPos.MergeAlongDirection(secondPos, Point2D.Axis2D.Y);
                        if (newPos != null && !newPos.IsEmpty())
                        {
                            posToBeAdded = new Position(newPos, initHeight, posHeight);
                            outPosList.Add(posToBeAdded);
                        }
                    }
                }
            }

            return outPosList;
        }

        /// <summary>
        /// Funzione che effettua l'operazione di join tra due posizioni, creando l'insieme minimo
        /// di posizioni che può contenere le due posizioni da unire
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public Position Join(Position other)
        {
            // Corner [0,0,0] holds the smallest coordinate and [3,3,3] the largest on every axis.
            // The result is therefore the bounding box of both positions, even when they do not
            // overlap: 0..2 and 5..7 on X join to 0..7. Only geometry is set; Id, LocId, RefId and
            // the link lists stay empty.
            PointMatrix firstIntMat = GetIntersectionMatrix(this, other);
            Position outPos = new Position(firstIntMat[0, 0, 0], firstIntMat[3, 3, 3]);
            return outPos;
        }

        /// <summary>
        /// Restituisce la posizione definita dall'intersezione di due posizioni
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public Position Intersect(Position other)
        {
            // The box at grid index (1,1,1) starts from entry 1 on every axis, so it covers the
            // overlap only where the boxes overlap, and the gap where they are apart. In the apart
            // case the far end of the gap lies outside this box, the containment test fails, and
            // null is returned. Boxes that only touch give a zero-size result that is not null,
            // which is why callers also test IsEmpty.
            PointMatrix firstIntMat = GetIntersectionMatrix(this, other);
            Position outPos = firstIntMat.GetPositionAt(1, 1, 1);
            if (!this.Contains(outPos))
            {
                outPos = null;
            }

            return outPos;
        }

        /// <summary>
        /// *Algoritmo per matrice di punti intersezione*
        /// Restituisce la matrice di punti che rappresenta l'intersezione delle due posizioni passate come
        /// parametri, tanto le posizioni si intersecano allora la matrice 3D che restituisce questa funzione
        /// contiene posizioni intersezione.
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        /// <returns></returns>
        internal PointMatrix GetIntersectionMatrix(Position pos1, Position pos2)
        {
            // Builds a 4x4x4 grid from the four sorted coordinates on each axis. When both sizes
            // are non-negative, each axis comes out ascending. Entries 1 and 2 bound the overlap
            // if the boxes overlap on that axis, or the gap between them if they do not. Example
            // on X: 0..4 with 2..6 gives {0, 2, 4, 6}, overlap 2..4; 0..2 with 5..7 gives {0, 2,
            // 5, 7}, where 2..5 is the gap. Entries 0 and 3 are always the overall minimum and
            // maximum.
            PointMatrix outMat = new PointMatrix(4, 4, 4);
            Position tempPos = null;
            double[] xVec = new double[4];
            double[] yVec = new double[4];
            double[] zVec = new double[4];
            #region Calcolo le tre posizioni lungo le tre direzioni ordinando i punti
            // Direzione X
            if (pos1.PInit.X > pos2.PInit.X)
            {
                // pos1 and pos2 are reassigned here and again on the other axes, so past this
                // point they no longer mean the caller's first and second argument. Each axis only
                // relies on pos1 starting no later than pos2.
                tempPos = pos1;
                pos1 = pos2;
                pos2 = tempPos;
            }
            xVec[0] = pos1.PInit.X;
            if (pos1.PEnd.X <= pos2.PInit.X)
            {
                xVec[1] = pos1.PEnd.X;
                xVec[2] = pos2.PInit.X;
                xVec[3] = pos2.PEnd.X;
            }
            else
            {
                xVec[1] = pos2.PInit.X;
                if (pos1.PEnd.X <= pos2.PEnd.X)
                {
                    xVec[2] = pos1.PEnd.X;
                    xVec[3] = pos2.PEnd.X;
                }
                else
                {
                    xVec[2] = pos2.PEnd.X;
                    xVec[3] = pos1.PEnd.X;
                }
            }

            // Direzione Y
            if (pos1.PInit.Y > pos2.PInit.Y)
            {
                tempPos = pos1;
                pos1 = pos2;
                pos2 = tempPos;
            }
            yVec[0] = pos1.PInit.Y;
            if (pos1.PEnd.Y <= pos2.PInit.Y)
            {
                yVec[1] = pos1.PEnd.Y;
                yVec[2] = pos2.PInit.Y;
                yVec[3] = pos2.PEnd.Y;
            }
            else
            {
                yVec[1] = pos2.PInit.Y;
                if (pos1.PEnd.Y <= pos2.PEnd.Y)
                {
                    yVec[2] = pos1.PEnd.Y;
                    yVec[3] = pos2.PEnd.Y;
                }
                else
                {
                    yVec[2] = pos2.PEnd.Y;
                    yVec[3] = pos1.PEnd.Y;
                }
            }

            // Direzione Z
            if (pos1.PInit.Z > pos2.PInit.Z)
            {
                tempPos = pos1;
                pos1 = pos2;
                pos2 = tempPos;
            }
            zVec[0] = pos1.PInit.Z;
            if (pos1.PEnd.Z <= pos2.PInit.Z)
            {
                zVec[1] = pos1.PEnd.Z;
                zVec[2] = pos2.PInit.Z;
                zVec[3] = pos2.PEnd.Z;
            }
            else
            {
                zVec[1] = pos2.PInit.Z;
                if (pos1.PEnd.Z <= pos2.PEnd.Z)
                {
                    zVec[2] = pos1.PEnd.Z;
                    zVec[3] = pos2.PEnd.Z;
                }
                else
                {
                    zVec[2] = pos2.PEnd.Z;
                    zVec[3] = pos1.PEnd.Z;
                }
            }
            #endregion

            #region Creazione della matrice dei punti
            outMat[0, 0, 0] = new Point(xVec[0], yVec[0], zVec[0]);
            outMat[0, 0, 1] = new Point(xVec[0], yVec[0], zVec[1]);
            outMat[0, 0, 2] = new Point(xVec[0], yVec[0], zVec[2]);
            outMat[0, 0, 3] = new Point(xVec[0], yVec[0], zVec[3]);

            outMat[0, 1, 0] = new Point(xVec[0], yVec[1], zVec[0]);
            outMat[0, 1, 1] = new Point(xVec[0], yVec[1], zVec[1]);
            outMat[0, 1, 2] = new Point(xVec[0], yVec[1], zVec[2]);
            outMat[0, 1, 3] = new Point(xVec[0], yVec[1], zVec[3]);

            outMat[0, 2, 0] = new Point(xVec[0], yVec[2], zVec[0]);
            outMat[0, 2, 1] = new Point(xVec[0], yVec[2], zVec[1]);
            outMat[0, 2, 2] = new Point(xVec[0], yVec[2], zVec[2]);
            outMat[0, 2, 3] = new Point(xVec[0], yVec[2], zVec[3]);

            outMat[0, 3, 0] = new Point(xVec[0], yVec[3], zVec[0]);
            outMat[0, 3, 1] = new Point(xVec[0], yVec[3], zVec[1]);
            outMat[0, 3, 2] = new Point(xVec[0], yVec[3], zVec[2]);
            outMat[0, 3, 3] = new Point(xVec[0], yVec[3], zVec[3]);

            outMat[1, 0, 0] = new Point(xVec[1], yVec[0], zVec[0]);
            outMat[1, 0, 1] = new Point(xVec[1], yVec[0], zVec[1]);
            outMat[1, 0, 2] = new Point(xVec[1], yVec[0], zVec[2]);
            outMat[1, 0, 3] = new Point(xVec[1], yVec[0], zVec[3]);

            outMat[1, 1, 0] = new Point(xVec[1], yVec[1], zVec[0]);
            outMat[1, 1, 1] = new Point(xVec[1], yVec[1], zVec[1]);
            outMat[1, 1, 2] = new Point(xVec[1], yVec[1], zVec[2]);
            outMat[1, 1, 3] = new Point(xVec[1], yVec[1], zVec[3]);

            outMat[1, 2, 0] = new Point(xVec[1], yVec[2], zVec[0]);
            outMat[1, 2, 1] = new Point(xVec[1], yVec[2], zVec[1]);
            outMat[1, 2, 2] = new Point(xVec[1], yVec[2], zVec[2]);
            outMat[1, 2, 3] = new Point(xVec[1], yVec[2], zVec[3]);

            outMat[1, 3, 0] = new Point(xVec[1], yVec[3], zVec[0]);
            outMat[1, 3, 1] = new Point(xVec[1], yVec[3], zVec[1]);
            outMat[1, 3, 2] = new Point(xVec[1], yVec[3], zVec[2]);
            outMat[1, 3, 3] = new Point(xVec[1], yVec[3], zVec[3]);

            outMat[2, 0, 0] = new Point(xVec[2], yVec[0], zVec[0]);
            outMat[2, 0, 1] = new Point(xVec[2], yVec[0], zVec[1]);
            outMat[2, 0, 2] = new Point(xVec[2], yVec[0], zVec[2]);
            outMat[2, 0, 3] = new Point(xVec[2], yVec[0], zVec[3]);

            outMat[2, 1, 0] = new Point(xVec[2], yVec[1], zVec[0]);
            outMat[2, 1, 1] = new Point(xVec[2], yVec[1], zVec[1]);
            outMat[2, 1, 2] = new Point(xVec[2], yVec[1], zVec[2]);
            outMat[2, 1, 3] = new Point(xVec[2], yVec[1], zVec[3]);

            outMat[2, 2, 0] = new Point(xVec[2], yVec[2], zVec[0]);
            outMat[2, 2, 1] = new Point(xVec[2], yVec[2], zVec[1]);
            outMat[2, 2, 2] = new Point(xVec[2], yVec[2], zVec[2]);
            outMat[2, 2, 3] = new Point(xVec[2], yVec[2], zVec[3]);

            outMat[2, 3, 0] = new Point(xVec[2], yVec[3], zVec[0]);
            outMat[2, 3, 1] = new Point(xVec[2], yVec[3], zVec[1]);
            outMat[2, 3, 2] = new Point(xVec[2], yVec[3], zVec[2]);
            outMat[2, 3, 3] = new Point(xVec[2], yVec[3], zVec[3]);

            outMat[3, 0, 0] = new Point(xVec[3], yVec[0], zVec[0]);
            outMat[3, 0, 1] = new Point(xVec[3], yVec[0], zVec[1]);
            outMat[3, 0, 2] = new Point(xVec[3], yVec[0], zVec[2]);
            outMat[3, 0, 3] = new Point(xVec[3], yVec[0], zVec[3]);

            outMat[3, 1, 0] = new Point(xVec[3], yVec[1], zVec[0]);
            outMat[3, 1, 1] = new Point(xVec[3], yVec[1], zVec[1]);
            outMat[3, 1, 2] = new Point(xVec[3], yVec[1], zVec[2]);
            outMat[3, 1, 3] = new Point(xVec[3], yVec[1], zVec[3]);

            outMat[3, 2, 0] = new Point(xVec[3], yVec[2], zVec[0]);
            outMat[3, 2, 1] = new Point(xVec[3], yVec[2], zVec[1]);
            outMat[3, 2, 2] = new Point(xVec[3], yVec[2], zVec[2]);
            outMat[3, 2, 3] = new Point(xVec[3], yVec[2], zVec[3]);

            outMat[3, 3, 0] = new Point(xVec[3], yVec[3], zVec[0]);
            outMat[3, 3, 1] = new Point(xVec[3], yVec[3], zVec[1]);
            outMat[3, 3, 2] = new Point(xVec[3], yVec[3], zVec[2]);
            outMat[3, 3, 3] = new Point(xVec[3], yVec[3], zVec[3]);
            #endregion

            return outMat;
        }
        #endregion

        #region COMPARE FUNCTIONS
        /// <summary>
        /// Orders by volume only, and returns 0 for any object that is not a Position. Two
        /// different boxes of equal volume compare as 0 here, while Equals may report them as
        /// different.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;

            if (obj is Position)
            {
                Position pos = (Position)obj;
                if (this.PSize.GetVolume() == pos.PSize.GetVolume())
                {
                    result = 0;
                }
                else if (this.PSize.GetVolume() > pos.PSize.GetVolume())
                {
                    result = 1;
                }
                else
                {
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Funzione di compare che confronta due posizioni secondo il pInit
        /// </summary>
        /// <param name="pos1"></param>
        /// <param name="pos2"></param>
        /// <returns></returns>
        public static int CompareByPInit(Position pos1, Position pos2)
        {
            return pos1.PInit.CompareTo(pos2.PInit);
        }

        /// <summary>
        /// GetMergedVerticalPos relies on this comparer placing positions with equal PInit.Y next
        /// to each other. Its grouping loop only collects consecutive runs.
        /// </summary>
        public static int CompareByPInitByY(Position pos1, Position pos2)
        {
            return Point.CompareByY(pos1.PInit, pos2.PInit);
        }
        #endregion

        #region CONVERSION FUNCTIONS
        public override string ToString()
        {
            return string.Format("[" + _pInit.ToString() + "; " + _pSize.ToString() + "] - " + GetVolume().ToString());
        }
        #endregion

        #region INTERFACES METHODS
        /// <summary>
        /// Any containable that is not a Position gives false.
        /// </summary>
        public bool Contains(IContainable c)
        {
            bool res = false;

            if (c is Position)
            {
                res = this.Contains((Position)c);
            }

            return res;
        }

        /// <summary>
        /// Exact comparison with 0.0, so a slab left very thin by rounding is not treated as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return (GetVolume() == 0.0);
        }

        /// <summary>
        /// Any containable that is not a Position gives false.
        /// </summary>
        public bool CanContain(IContainable c)
        {
            bool res = false;

            if (c is Position)
            {
                res = this.CanContain((Position)c);
            }

            return res;
        }

        /// <summary>
        /// Built with the copy constructor, so a clone has no Id, Index or links.
        /// </summary>
        public Object Clone()
        {
            Position t;

            t = new Position(this);

            return t;
        }
        #endregion

        /// <summary>
        /// Ids are compared only when both sides have one. If either Id is null, the positions are
        /// compared by PInit and PSize, so a saved and an unsaved position with the same geometry
        /// are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;

            if (obj != null && obj is Position)
            {
                Position p = ((Position)obj);
                if (this.Id != null && p.Id != null) // se hanno id significa che sono già state salvate sul database e posso non controllare nient'altro
                {
                    retVal = (this.Id == p.Id);
                }
                else
                {
                    retVal = (this.PInit.Equals(p.PInit) && this.PSize.Equals(p.PSize));
                }
            }

            return retVal;
        }

        public override int GetHashCode()
        {
            // Equals può confrontare per Id oppure per geometria, quindi l'hash deve essere costante
            return 0;
        }
    }
}
