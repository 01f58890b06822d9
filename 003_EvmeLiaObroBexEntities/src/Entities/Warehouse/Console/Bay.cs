/*
 * Models a bay as a fixed grid of cells addressed by 1-based row and column, which can be edited
 * until Freeze derives the bay dimensions from its cells and locks it. The expected order is to
 * set Rows and Columns, add a cell for every position, then call Freeze, often through
 * Plant.Freeze. Once frozen, AddCell, RemCell and the Rows and Columns setters silently do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Warehouse.Console
{
  public class Bay : BaseEntity
  {
    private string _code;
    private string _parentCode;
    private double _width;
    private double _length;
    private double _height;
    private int _index;
    private int _rows;
    private int _columns;
    private Cell[,] _cells;
    private Plant _parent;

    protected bool _frozen;
    #region Constructors and methods
    public Bay()
    {
      _code = string.Empty;
      _parentCode = string.Empty;
      _rows = 0;
      _columns = 0;
      _frozen = false;
      _index = 0;
      _cells = new Cell[_rows, _columns];
    }

    public Bay(string code, string parentCode, int index, int rows, int columns)
      : this()
    {
      _code = code;
      _parentCode = parentCode;
      _index = index;
      _rows = rows;
      _columns = columns;
      _frozen = false;
      _cells = new Cell[_rows, _columns];
    }

    public void AddCell(Cell c)
    {
      if (!_frozen)
      {
        // IdRow and IdColumn are 1-based, so row 1, column 1 lands in slot [0, 0]. Values outside
        // 1..Rows or 1..Columns throw IndexOutOfRangeException, and a cell at an occupied position
        // replaces the old one.
        _cells[c.IdRow - 1, c.IdColumn - 1] = c;
        _cells[c.IdRow - 1, c.IdColumn - 1].Parent = this;
      }
    }

    public void RemCell(Cell c)
    {
      if (!_frozen)
      {
        _cells[c.IdRow - 1, c.IdColumn - 1] = null;
      }
    }

    #endregion
    #region Properties
    public Cell GetCell(int idRow, int idColumn)
    {
      return _cells[idRow - 1, idColumn - 1];
    }
    public int Rows
    {
      get
      {
        return _rows;
      }
      set
      {
        if (!_frozen)
        {
          _rows = value;
          // Reallocating the grid discards every cell added so far, so set both dimensions before
          // adding cells.
          _cells = new Cell[_rows, _columns];
        }
      }
    }
    public int Columns
    {
      get
      {
        return _columns;
      }
      set
      {
        if (!_frozen)
        {
          _columns = value;
          _cells = new Cell[_rows, _columns];
        }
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
    public Plant Parent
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
    public int Index
    {
      get
      {
        return _index;
      }
      set
      {
        _index = value;
      }
    }
    #endregion
    #region Global calculations
    // per creare la baia : tutti gli elementi devono essere inseriti 
    public void Freeze()
    {
      double colWidth = 0;
      double rowLength = 0;
      double cellHeight = 0;
      if (_frozen) return;
      // Every slot must hold a cell by now, since a null slot throws NullReferenceException here.
      // Width becomes the largest per-column sum of cell Length: column sums of 3 + 4 and 2 + 2
      // give 7 and 4, so Width is 7.
      for (int c = 0; c < _columns; c++)
      {
        colWidth = 0;
        for (int r = 0; r < _rows; r++)
        {
          colWidth += _cells[r, c].Length;
        }
        if (_width < colWidth)
        {
          _width = colWidth;
        }
      }
      // Length is the largest per-row sum of cell Width, and Height is the tallest single cell.
      // All three values can only grow from their current values.
      for (int r = 0; r < _rows; r++)
      {
        rowLength = 0;
        for (int c = 0; c < _columns; c++)
        {
          rowLength += _cells[r, c].Width;
        }
        if (_length < rowLength)
        {
          _length = rowLength;
        }
      }
      for (int r = 0; r < _rows; r++)
      {
        for (int c = 0; c < _columns; c++)
        {
          cellHeight = _cells[r, c].Height;
          if (_height < cellHeight)
          {
            _height = cellHeight;
          }
        }
      }
      _frozen = true;
    }
    #endregion

    #region IEnumerable implementation
    public IEnumerable<Cell> Cells
    {
      get
      {
        // Yields the grid in row-major order, all columns of row 1 before row 2, and includes any
        // null slots.
        return _cells.Cast<Cell>();
      }
    }
    #endregion
  }
}
