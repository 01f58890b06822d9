/*
 * Collects bays in insertion order and, on Freeze, freezes each bay and derives the plant
 * dimensions from them. After that, AddBay and RemBay do nothing.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Warehouse.Console
{
  public class Plant : BaseEntity
  {
    private string _code;
    private IList<Bay> _bayList;
    private double _width;
    private double _length;
    private double _height;

    protected bool _frozen;
    #region Constructors and methods

    public Plant()
    {
      _code = string.Empty;
      _frozen = false;
      _bayList = new List<Bay>();
    }

    public Plant(string code)
      : this()
    {
      _code = code;
    }

    public void AddBay(Bay b)
    {
      if (!_frozen)
      {
        _bayList.Add(b);
        b.Parent = this;
      }
    }

    public void RemBay(Bay b)
    {
      if (!_frozen)
      {
        _bayList.Remove(b);
      }
    }

    #endregion
    #region Properties
    public Bay GetBay(int idBay)
    {
      // Positions are 1-based over insertion order, so after RemBay every later bay shifts down by
      // one.
      return _bayList[idBay - 1];
    }

    public int BayCount
    {
      get
      {
        return _bayList.Count;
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

    public double Width
    {
      get
      {
        return _width;
      }
      protected set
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
      protected set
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
      protected set
      {
        _height = value;
      }
    }
    #endregion
    #region Global calculations
    // per creare il plant : tutti gli elementi devono essere inseriti 
    public void Freeze()
    {
      if (_frozen) return;
      foreach (Bay c in _bayList)
      {
        // Each bay is frozen first so that its Width, Length and Height are computed before they
        // are read. Plant width is the sum of bay widths, so 5 and 7 give 12, while Length and
        // Height take the largest bay value.
        c.Freeze();
        _width += c.Width;
        if (_length < c.Length)
        {
          _length = c.Length;
        }
        if (_height < c.Height)
        {
          _height = c.Height;
        }
      }
      _frozen = true;
    }
    #endregion

    #region IEnumerable implementation
    public IEnumerable<Bay> Bays
    {
      get
      {
        // Exposes the internal list itself rather than a copy.
        return _bayList;
      }
    }
    #endregion
  }
}
