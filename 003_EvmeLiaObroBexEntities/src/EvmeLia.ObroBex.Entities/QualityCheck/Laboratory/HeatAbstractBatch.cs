/*
 * Exposes the heat-level feature values of one AbstractBatch (thickness, diameter, length, bundle
 * number, side, standard and quality), along with the lab samples tied to it. Every feature getter
 * reads through AbstractBatch.Features, so the batch passed to the constructor must be non-null
 * before any of them is read.
 */
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.Features;
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Laboratory
{
    [Serializable]
    /// <summary>
    /// L'Oggetto gestisce gli AbstractBatch ma sulla base del Heat del CPT
    /// </summary>
    public class HeatAbstractBatch : BaseEntity
    {
        private float _diameterHeat;

        #region Properties

        public AbstractBatch AbstractBatch
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public EntityCollection<LabSample> LabSamples
        {
            get;
            set;
        }

        public HeatAbstractBatch(AbstractBatch abstractBatch)
        {
            AbstractBatch = abstractBatch;
        }
        #endregion

        /// <summary>
        /// Oprata per le Features del Heat
        /// </summary>
        #region TestFeatures

        public float ThicknessHeat
        {
            get
            {
                return AbstractBatch.Features.GetItemToSingle(FeatureCode.Thickness);
            }
        }

        public float DiameterHeat
        {
            get
            {
                // Falls back to Side1 when the diameter feature is zero or negative: a Diameter of
                // 0 with Side1 35 returns 35.
                _diameterHeat = AbstractBatch.Features.GetItemToSingle(FeatureCode.Diameter);
                if (_diameterHeat <= 0)
                    _diameterHeat = AbstractBatch.Features.GetItemToSingle(FeatureCode.Side1);
                return _diameterHeat;
            }
            set { _diameterHeat = value; }
        }

        public float LenghtHeat
        {
            get
            {
                return AbstractBatch.Features.GetItemToSingle(FeatureCode.Length);
            }
        }

        /// <summary>
        /// Read as a float like the dimensional values, not as an integer.
        /// </summary>
        public float BundleNumber
        {
            get
            {
                return AbstractBatch.Features.GetItemToSingle(FeatureCode.BundleNumber);
            }
        }

        public float Side2Heat
        {
            get
            {
                return AbstractBatch.Features.GetItemToSingle(FeatureCode.Side2);
            }
        }

        public string StandardHeat
        {
            get
            {
                return AbstractBatch.Features.GetItemToString(FeatureCode.Standard);
            }
        }
        public string QualityHeat
        {
            get
            {
                return AbstractBatch.Features.GetItemToString(FeatureCode.Quality);
            }
        }

        #endregion
    }
}
