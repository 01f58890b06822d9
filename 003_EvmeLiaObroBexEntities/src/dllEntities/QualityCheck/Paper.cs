/*
 * Declares only the paper frequency enum. Its values are implicit, from Day = 0 to Hour = 7, so
 * appending a member keeps the existing numbers.
 */
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.QualityCheck.Validators;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.Tracking;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.QualityCheck
{
    public enum PaperFrequencyType { Day, Week, Month, Batch, ProductionOrder, Shift, Other, Hour };
}
