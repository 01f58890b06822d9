/*
 * Contract exposing a current date and time through a read-only Now property.
 */
using System;

namespace Evmelia.ObroBex.Entities.Application
{
    public interface IServerDateTime
    {
        System.DateTime Now
        {
            get;
        }
    }
}
