/*
 * Bit flags for notification kinds, so several can be combined with | and tested with HasFlag.
 * Each named value is a single bit.
 */
using System;
using Evmelia.ObroBex.Entities.ProductionOrder;

namespace Evmelia.ObroBex.Entities.PubSubService
{
    /// <summary>
    /// Tipi di notify gestibili
    /// </summary>
    [Flags]
    public enum NotifyType
    {
        None = 0,
        BatchConsumed = 1,
        BatchLoaded = 2,
        POChanged = 4,
        StoppageStatusChanged = 8,
        AutoLoadChanged = 16,
        AutoConsumeChanged = 32,
        AutoPrintChanged = 64,
        ProcessIntegrationQueue = 128,
        BatchCreated = 256,
        BatchChanged = 512,
        AlarmChanged = 1024,
        CuttingStatusChanged = 2048,
        WorkcenterLogin = 4096,
        ReadWeight = 8192,
        /// <summary>
        /// int.MinValue sets only the sign bit, bit 31, so any combination that includes this flag
        /// is negative.
        /// </summary>
        BarcodeRead = int.MinValue, //notifica arrivo barcode da automatismo
    }
}
