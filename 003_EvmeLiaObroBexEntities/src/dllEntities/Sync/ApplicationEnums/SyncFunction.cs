/*
 * Sync functions with explicit numbers grouped by hundreds: production order codes below 200,
 * batch codes in the 200s, stoppage codes in the 300s and QlcNew at 400.
 */
namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Elenca le funzioni principali di sync,
    /// rappresentate dai valori possibili del campo IN53 di IN/OUTBOX
    /// </summary>
    public enum SyncFunction
    {
        None = 0,

        NewPo = 1,
        UpdatePo = 2,
        /// <summary>
        /// Codes from 10 to 100 step by ten, which leaves gaps for new values without renumbering.
        /// </summary>
        UpdateOprWorkcenter = 10,
        UpdatePoToReleased = 20,
        UpdatePoToInProc = 30,
        UpdatePoToSuspend = 40,
        UpdatePoToClosed = 50,
        UpdatePoToWaiting = 60,
        UpdatePoToSequencing = 70,
        UpdatePoToReady = 80,
        UpdatePoToDelete = 90,
        UpdatePoToFinished = 100,

        BatchNew = 200,
        BatchConsumption = 210,
        BatchVerification = 220,
        BatchVerificationDelete = 230,
        BatchWmsExit = 240,
        BatchWmsEnter = 250,
        BatchHeatChanged = 260,
        BatchIssueChanged = 270,

        StoppageStart = 300,
        StoppageUpdate = 310,

        QlcNew = 400
    }
}
