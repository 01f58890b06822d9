/*
 * Holds two untyped values in a BaseEntity. Both are null unless passed to the two-argument
 * constructor, and each can be replaced separately afterwards.
 */
namespace Evmelia.ObroBex.Entities.Base.Application
  {
  public class dobject: BaseEntity
    {
    private object _first = null;
    private object _second = null;
    public object First
      {
      get { return _first; }
      set { _first = value; }
      }
    public object Second
      {
      get { return _second; }
      set { _second = value; }
      }
    public dobject()
      { }
    //
    public dobject(object first, object second)
      { 
      _first = first;
      _second = second;
      }
    }
  }
