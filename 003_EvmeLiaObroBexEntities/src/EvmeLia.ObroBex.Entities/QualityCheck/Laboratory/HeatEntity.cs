/*
 * Groups the lab samples of one heat and derives chemistry indices from their features.
 * GetFeatureValue searches the samples for an element's first positive value, and SiE and CE
 * combine those values into rounded indices. The remaining methods look samples up by feature
 * group or id, change a feature value on a given sample, and append samples.
 */
using Evmelia.ObroBex.Entities.Features;
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.QualityCheck.Laboratory
{
    [Serializable]
    /// <summary>
    /// L'Oggetto gestisce gli AbstractBatch ma sulla base del Heat del CPT
    /// </summary>
    public class HeatEntity : BaseEntity
    {
        private string _heat;
        /// <summary>
        /// Property Heat contiene i dati dal CPT di ingresso dal RollingMill
        /// </summary>
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        public List<HeatAbstractBatch> AbstractBatches
        {
            get; 
            set;
        }
        public EntityCollection<LabSample> LabSamples
        {
            get;
            set;
        }

        private double? _sie;
        public double? SiE
        {
            get
            {
                // Si plus 2.5 times P, rounded to three decimals: Si 0.20 and P 0.02 give 0.25.
                // The getter never returns null.
                _sie = Math.Round(
                    Convert.ToDouble(
                        GetFeatureValue(FeatureCode.ChemicalElementSilicon) +
                        2.5 * GetFeatureValue(FeatureCode.ChemicalElementPhosphorus)),3);
                return _sie;
            }
        }

        private double? _ce;
        public double? CE
        {
            get
            {
                // C + Mn/6 + (Cr+Mo+V)/5 + (Ni+Cu)/15, rounded to three decimals: C 0.20 and Mn
                // 0.90 with the others at 0 give 0.20 + 0.15 = 0.35.
                _ce = Math.Round(
                    Convert.ToDouble(
                        GetFeatureValue(FeatureCode.ChemicalElementCarbon) +
                        (GetFeatureValue(FeatureCode.ChemicalElementManganese) / 6.0) +
                        ((GetFeatureValue(FeatureCode.ChemicalElementChromium) + GetFeatureValue(FeatureCode.ChemicalElementMolybdenum) 
                        + GetFeatureValue(FeatureCode.ChemicalElementVanadium)) / 5.0) +
                        ((GetFeatureValue(FeatureCode.ChemicalElementNickel) + GetFeatureValue(FeatureCode.ChemicalElementCopper)) / 15.0))
                    ,3);
                return _ce;
            }
        }

        public HeatEntity()
        {
            AbstractBatches = new List<HeatAbstractBatch>();
            LabSamples = new EntityCollection<LabSample>();
        }

        /// <summary>
        /// Exact, case-sensitive match on FeatureGroup; returns an empty list, never null.
        /// </summary>
        public List<LabSample> GetLabSamplesByFeatureGroup(string featureGroup)
        {
            List<LabSample> ret = new List<LabSample>();
            if (LabSamples != null)
            {
                foreach (LabSample labSample in LabSamples)
                {
                    if (labSample.FeatureGroup == featureGroup)
                    {
                        ret.Add(labSample);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Scans samples in collection order and stops at the first positive value. If none is
        /// positive, the result is whatever the last sample with features returned, or 0 when no
        /// sample has features.
        /// </summary>
        public double GetFeatureValue(FeatureCode feature)
        {
            double ret = 0;
            if(LabSamples != null)
            {
                foreach (LabSample labSample in LabSamples)
                {
                    if(labSample.Features != null)
                    {
                        ret = labSample.Features.GetItemToDouble(feature);
                        if (ret > 0) break;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Updates every sample with this id, not just the first, and only a feature that already
        /// exists; a missing sample or feature leaves everything unchanged.
        /// </summary>
        public void SetCalculateFeatureValue(long idSample, FeatureCode feature, object value)
        {
            if(LabSamples != null)
            {
                foreach (LabSample labSample in LabSamples)
                {
                    if (labSample.Id == idSample)
                    {
                        if (labSample.Features != null)
                        {
                            Feature<FeatureCode> lf = labSample.Features.GetItem(feature);
                            if (lf != null)
                            {
                                lf.DataValue = value;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// First sample with the id, or null.
        /// </summary>
        public LabSample GetLabSamplesById(long id)
        {
            LabSample ret = null;
            if (LabSamples != null)
            {
                foreach (LabSample labSample in LabSamples)
                {
                    if (labSample.Id == id)
                    {
                        ret = labSample;
                        break;
                    }
                        
                }
            }
            return ret;
        }

        /// <summary>
        /// Relies on LabSamples being non-null, as the constructor leaves it; assigning null
        /// through the setter makes this throw NullReferenceException.
        /// </summary>
        public void AddLabSample(LabSample newLabSample)
        {
            LabSamples.Add(newLabSample);
        }
    }
}
