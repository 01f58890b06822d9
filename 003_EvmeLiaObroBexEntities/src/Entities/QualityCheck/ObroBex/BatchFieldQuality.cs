/*
 * Extends AbstractBatch with a list of samples; a batch starts empty, from a batch code, or from
 * an existing batch passed to the base constructor.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;

namespace Evmelia.ObroBex.Entities.QualityCheck.ObroBex
{
    public class BatchFieldQuality : AbstractBatch
    {
        private IList<SampleBase> _samples;  

        public BatchFieldQuality()
            : base()
        {
        }
        public BatchFieldQuality(string batchCode)
            : base()
        {
            // A null or empty code leaves BatchCode as the base constructor set it.
            if (batchCode != null && batchCode != string.Empty)
            {
                this.BatchCode = batchCode;
            }
        }
        public BatchFieldQuality(AbstractBatch batch)
            : base(batch)
        {
        }
        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        public IList<SampleBase> Samples
        {
            get { return _samples; }
            set { _samples = value; }
        }
    }
}
