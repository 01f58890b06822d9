/*
 * Holds two strings in a BaseEntity. Both are null unless passed to the two-argument constructor,
 * and each can be replaced separately afterwards.
 */
namespace Evmelia.ObroBex.Entities.Base.Application
  {
  public class dstring : BaseEntity
    {
    private string _first = null;
    private string _second = null;
    public string First
      {
      get { return _first; }
      set { _first = value; }
      }
    public string Second
      {
      get { return _second; }
      set { _second = value; }
      }
    public dstring()
      { }
    //
    public dstring(string first, string second)
      { 
      _first = first;
      _second = second;
      }
    }
  }
