/*
 * Largeness kinds with explicit values; because Null is -1, the zero default is Boolean.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Largeness type
    /// </summary>
    public enum LargenessType
    {
        Null = -1,
        Boolean = 0,
        Numeric = 1,
        Text = 2,
        Generic = 3
    }
}
