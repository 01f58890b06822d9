/*
 * Holds one storage cell of a bay: its position in the bay grid, its physical size, the height
 * already allocated and the bundles stacked in it. Cells are equal when Code and ParentCode match,
 * and the hash uses those same two values. Both must therefore be set before a cell goes into a
 * hashed collection.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Warehouse.Console
{
  public class Cell : BaseEntity
  {
    private string _code;
    private string _parentCode;
    private int _idRow;
    private int _idColumn;
    private double _width;
    private double _length;
    private double _height;
    private double _allcHeight;
    private Bay _parent;
    protected IList<Bundle> _stockPile;
    protected bool _frozen;

    #region Constructors
    public Cell()
    {
      _frozen = false;
      // Both constructors start with an empty stock pile, since the parameterised one chains here.
      _stockPile = new List<Bundle>();
    }
    public Cell(string code, string parentCode, int idRow, int idColumn, double width, double length, double height)
      : this()
    {
      _frozen = false;
      _code = code;
      _parentCode = parentCode;
      _idRow = idRow;
      _idColumn = idColumn;
      _width= width;
      _length = length;
      _height = height;
    }
    #endregion
    #region Properties

    public Bay Parent
    {
      get
      {
        return _parent;
      }
      set
      {
        _parent = value;
      }
    }
    public string Code
    {
      get
      {
        return _code;
      }
      set
      {
        _code = value;
      }
    }
    public string ParentCode
    {
      get
      {
        return _parentCode;
      }
      set
      {
        _parentCode = value;
      }
    }
    /// <summary>
    /// This 1-based row index is what Bay.AddCell and Bay.RemCell use to locate the grid slot.
    /// </summary>
    public int IdRow
    {
      get
      {
        return _idRow;
      }
      set
      {
        _idRow = value;
      }
    }
    public int IdColumn
    {
      get
      {
        return _idColumn;
      }
      set
      {
        _idColumn = value;
      }
    }
    public double Width
    {
      get
      {
        return _width;
      }
      set
      {
        _width = value;
      }
    }
    public double Length
    {
      get
      {
        return _length;
      }
      set
      {
        _length = value;
      }
    }
    public double Height
    {
      get
      {
        return _height;
      }
      set
      {
        _height = value;
      }
    }
    public double AllocHeight
    {
      get
      {
        return _allcHeight;
      }
      set
      {
        _allcHeight = value;
      }
    }
    public double FillLevel
    {
      get
      {
        // This is the ratio of allocated to total height, so AllocHeight 1.5 and Height 3 give
        // 0.5. A zero or negative Height yields 0 instead of dividing.
        return _height > 0 ? _allcHeight / _height : 0;
      }
    }
    #endregion
    #region Equality and Hash redefinition
    public override bool Equals(object obj)
    {
      bool eq = false;
      Cell b;
      if (obj != null && obj is Cell)
      {
        b = (Cell)obj;
        eq = b.Code == Code && b.ParentCode == ParentCode;
      }
      return eq;
    }

    public override int GetHashCode()
    {
      // Mixes Code and then ParentCode FNV-style, and the multiplication wraps in the default
      // unchecked context. A null Code or ParentCode throws NullReferenceException, so both must
      // be set before hashing.
      int hash = -2128831035 ; // FNV_Offset_basis
      hash = (hash * 16777619) ^ this.Code.GetHashCode(); // * FNV_Prime 
      hash = (hash * 16777619) ^ this.ParentCode.GetHashCode(); // * FNV_Prime 
      return hash; 
    }
    #endregion

    public virtual IList<Bundle> StockPile
    {
      get
      {
        return _stockPile;
      }
      protected set
      {
        _stockPile = value;
      }
    }
    public void Freeze()
    {
      _frozen = true;
    }
  }
}
