/*
 * Declares geometric contracts: containment and emptiness checks, with ordering inherited from
 * IComparable, and a read-write Position.
 */
using System;
using System.Diagnostics.Contracts;

namespace Evmelia.ObroBex.Entities.Geometrics
{
    public interface IContainable : IComparable
    {
        bool Contains(IContainable c);
        bool IsEmpty();
        bool CanContain(IContainable c);
    }

    public interface IPositionable
    {
        Position Position { get; set; }
    }

}
