/*
 * Engine states: Idle explicitly 0, then Executing 1 and Suspended 2 by position.
 */
namespace Evmelia.ObroBex.Entities.DWH.ApplicationEnums
{
    public enum DWHEngineStatus
    {
        Idle = 0,
        Executing,
        Suspended
    }
}
