/*
 * A marker attribute with no data, allowed once per method and visible on overrides through
 * inherited lookups.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Application
  {
  [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = false)]
  public class VER14Attribute : Attribute
    {
    public VER14Attribute() 
      {
      }
    }
  }
