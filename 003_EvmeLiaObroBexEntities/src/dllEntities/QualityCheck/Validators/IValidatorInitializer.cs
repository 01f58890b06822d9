/*
 * Supplies what IValidator.Init consumes: an order, a numeric largeness, the tolerance lookup
 * delegate, the samples and an IsReinit flag. GetInstance yields an initializer for another
 * LargenessNumeric.
 */
using System.Collections.Generic;

using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.QualityCheck.Tollerance;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.QualityCheck.Validators
{
    /// <summary>
    /// Classe generica di inizializzazione di validatori
    /// </summary>
    public interface IValidatorInitializer
    {
        OperationSaleOrder Order { get; }
        LargenessNumeric Largeness { get; }
        TolTableLookUp TolTableLookUpProc { get; }
        IList<SampleBase> Samples { get; }
        bool IsReinit { get; }

        IValidatorInitializer GetInstance(LargenessNumeric Largeness);
    }
}
