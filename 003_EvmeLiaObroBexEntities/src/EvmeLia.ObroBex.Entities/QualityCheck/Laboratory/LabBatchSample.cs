/*
 * Holds one batch sample record: the batch code, the originating batch, and the production context
 * such as work center, order, shift and operator. BatchInfo assembles a translated one-line
 * summary from the father code, the order and the heat feature of BatchFather. BatchFather and
 * LabSample have no setters, so only this class or a subclass can fill their protected fields.
 */
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Features;
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Laboratory
{
    /// <summary>
    /// L'Oggetto gestisce i dati dei BatchSample che vengono salvati nel DB
    /// </summary>
    [Serializable]
    public class LabBatchSample:BaseEntity
    {
        private string _batchCode;
        protected Evmelia.ObroBex.Entities.ProductionOrder.CPT.BatchField _batchFather;
        protected EntityCollection<LabSample> _labSample;

        #region Properties

        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        /// <summary>
        /// Virtual, so a subclass can supply the father batch another way.
        /// </summary>
        public virtual Entities.ProductionOrder.CPT.BatchField BatchFather
        {
            get { return _batchFather; }
        }
        public virtual EntityCollection<LabSample> LabSample
        {
            get
            {
                return _labSample;
            }
        }
        #endregion

        /// <summary>
        /// Property BatchFatherCode, contiene il Codice del Lotto Padre
        /// nella vita del lotto lavorato dal RollingMill:
        /// il lotto CPT originale lavorato dal RollingMill ottiene un nuovo codice
        /// usato per i Report, il codice originale sarà il batchFatherCode
        /// </summary>
        #region Property
        private string _batchFatherCode;
        public string BatchFatherCode
        {
            get { return _batchFatherCode; }
            set { _batchFatherCode = value; }
        }

        private string _batchInfo;
        /// <summary>
        /// contiene la stringa con il lotto Padre etc.
        /// </summary>
        public string BatchInfo
        {
            get
            {
                // Rebuilt on every read; each part that is present adds a translated label, " : "
                // and the value. With BatchFatherCode B1 and Po P9 but no BatchFather, the text is
                // the ORIGIN_BATCH label, " : B1 ", the PO label and " : P9 ", ending in a space.
                // The heat part, when present, adds no trailing space.
                _batchInfo = String.Empty;
                if (!String.IsNullOrEmpty(BatchFatherCode))
                    _batchInfo += QuickTranslator.Translate("ORIGIN_BATCH") + " : " + BatchFatherCode + " ";
                if (!String.IsNullOrEmpty(Po))
                    _batchInfo += QuickTranslator.Translate("PO") + " : " + Po + " ";
                if (BatchFather != null)
                {
                    // A father whose Heat feature text is null or empty adds nothing.
                    string heat = BatchFather.Features.GetItemToString(FeatureCode.Heat);
                    if (!string.IsNullOrEmpty(heat))
                        _batchInfo += QuickTranslator.Translate("HEAT") + " : " + heat;
                }


                    return _batchInfo;
            }
        }

        #endregion

        private string _workcenter;
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        private string _po;
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        private string _opr;
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        private string _shift;
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        /// <summary>
        /// Shift and Operator carry display text, while ShiftId and OperatorId carry optional
        /// identifiers that stay null when not set.
        /// </summary>
        private Guid? _shiftId;
        public Guid? ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        private string _operator;
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        private Guid? _operatorId;
        public Guid? OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        public DateTime InsDate { get; set; }
        public string Lacre { get; set; }
        public string ProductCode { get; set; }
    }

}
