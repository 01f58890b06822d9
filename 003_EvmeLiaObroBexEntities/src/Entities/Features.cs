/*
 * Keyed collection of Feature values for one FeatureGroup. Features are found by linear search on
 * FeatureKey and read through typed getters that fall back to zero, false or empty. SetItem writes
 * through Feature.DataValue, so the value is converted by the feature's type, and then raises
 * FeatureChanged. SetItems copies values from another collection feature by feature, and
 * ClearFeatures exposes only the features that carry a meaningful value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;


using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Features {
    [DataContract(Namespace = "http://schemas.evmelia.it/AbstractFeatures/")]
    public class AbstractFeatures<TFeatureCode> : EntityCollection<Feature<TFeatureCode>> {
        
        /// <summary>
        /// Evento generato al cambiamento del valore di una
        /// feature
        /// </summary>
        public event EntityEventHandler<Feature<TFeatureCode>> FeatureChanged;

        private FeatureGroup _group;
        private AbstractFeatures<TFeatureCode> _clearFeatures;
        [DataMember]
        public FeatureGroup Group {
            get { return _group; }
            set { _group = value; }
        }

        public AbstractFeatures() {
        }
        public AbstractFeatures(FeatureGroup fgrp) {
            _group = fgrp;
        }

        /// <summary>
        /// Builds one empty Feature per definition, in the definitions' order; a null collection
        /// gives an empty set.
        /// </summary>
        public AbstractFeatures(FeatureGroup fgrp, EntityCollection<FeatureDefinition<TFeatureCode>> fdColl) {
            _group = fgrp;
            if (fdColl != null) {
                foreach (FeatureDefinition<TFeatureCode> fd in fdColl) {
                    this.Add(new Feature<TFeatureCode>(fd));
                }
            }
        }
        /// <summary>
        /// Copies the group and each Feature, so assigning values here leaves the source's features
        /// unchanged; a null source gives an empty collection with no group.
        /// </summary>
        public AbstractFeatures(AbstractFeatures<TFeatureCode> scr) {
            if (scr == null) return;
            _group = scr.Group == null ? null : new FeatureGroup(scr.Group);
            foreach (Feature<TFeatureCode> ftr in scr) {
                this.Add(new Feature<TFeatureCode>(ftr));
            }
        }
        /// <summary>
        /// Unlike the copy constructor, this adds the given Feature instances themselves, so both
        /// collections see later value changes.
        /// </summary>
        public AbstractFeatures(FeatureGroup fgrp, EntityCollection<Feature<TFeatureCode>> fColl) {
            _group = fgrp;
            this.AddRange(fColl);
        }

        /// <summary>
        /// estrae un valore specifico
        /// </summary>
        public Feature<TFeatureCode> GetItem(TFeatureCode featureCode) {
            // Object.Equals tolerates a null code, and the first match is returned, so with
            // duplicate keys later entries are never reached.
            for (int i = 0; i < Count; ++i) {
                Feature<TFeatureCode> temp = this[i];
                if (Object.Equals(featureCode, temp.FeatureKey)) {
                    return temp;
                }
            }
            return null;
        }
        /// <summary>
        /// estrae il valore del DataValue come stringa
        /// </summary>
        public String GetItemToString(TFeatureCode featureCode) {
            try {
                Feature<TFeatureCode> f = GetItem(featureCode);
                if (f != null)
                    return Convert.ToString(f.DataValue);
                else
                    return String.Empty;
            }
            catch (NullReferenceException ) {
                return String.Empty;
            }

        }
        /// <summary>
        /// estrae il valore come float
        /// </summary>
        public float GetItemToSingle(TFeatureCode featureCode) {
            // Returns 0 when the feature is missing, and a null DataValue also converts to 0, so
            // the two cases look the same. A value of the wrong kind, such as non-numeric
            // DoubleValue text, throws from Convert.
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return 0;
            return Convert.ToSingle(f.DataValue);

        }
        /// <summary>
        /// estrae il valore come double
        /// </summary>
        public double GetItemToDouble(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return 0;
            return Convert.ToDouble(f.DataValue);

        }
        /// <summary>
        /// estrae il valore come decimal
        /// </summary>
        public decimal GetItemToDecimal(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return decimal.Zero;
            return Convert.ToDecimal(f.DataValue);

        }
        /// <summary>
        /// estrae il valore come intero s32
        /// </summary>
        public int GetItemToInt32(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return 0;
            return Convert.ToInt32(f.DataValue);

        }
        public ushort GetItemToUInt16(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return 0;
            return Convert.ToUInt16(f.DataValue);

        }
        /// <summary>
        /// A missing feature and a null value both give false.
        /// </summary>
        public bool GetItemToBool(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return false;
            return Convert.ToBoolean(f.DataValue);

        }
        public String GetItemDesc(TFeatureCode featureCode) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f == null)
                return String.Empty;
            return f.DataValueDesc;

        }
        /// <summary>
        /// Does nothing, and raises no event, when the key is absent.
        /// </summary>
        public void SetItem(TFeatureCode featureCode, object value) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f != null) {
                f.DataValue = value;              
                OnFeatureChanged(f);
            }
        }
        public void SetItem(TFeatureCode featureCode, object value, string valueDesc) {
            Feature<TFeatureCode> f = GetItem(featureCode);
            if (f != null) {
                f.DataValue = value;
                f.DataValueDesc = valueDesc;
                OnFeatureChanged(f);
            }
        }
        /// <summary>
        /// The description is copied only for DoubleValue features, the only type that keeps one.
        /// </summary>
        public void SetItem(Feature<TFeatureCode> src) {
            if (src == null)
                return;
            if (src.Type == FeatureType.DoubleValue)
                SetItem(src.FeatureKey, src.DataValue, src.DataValueDesc);
            else
                SetItem(src.FeatureKey, src.DataValue);
        }
        /// <summary>
        /// Codes absent from src yield null, which SetItem(Feature) ignores, so only features
        /// present in both collections change.
        /// </summary>
        public void SetItems(TFeatureCode[] featureList, AbstractFeatures<TFeatureCode> src) {
            if (featureList == null)
                return;
            for (int i = 0; i < featureList.Length; ++i) {
                SetItem(src.GetItem(featureList[i]));
            }
        }
        /// <summary>
        /// Set items where required
        /// </summary>
        public void SetItems(AbstractFeatures<TFeatureCode> src) {
            // The copy is driven by this collection's keys: extra features in src are ignored, and
            // each copied feature raises its own FeatureChanged.
            if (src == null)
                return;
            foreach (Feature<TFeatureCode> thisFtr in this) {
                Feature<TFeatureCode> srcFtr = src.GetItem(thisFtr.FeatureKey);
                SetItem(srcFtr);
            }
        }
        /// <summary>
        /// Estrae solo le Features che hanno un valore significativo
        /// </summary>
        public AbstractFeatures<TFeatureCode> GetClearFeatures() {
            // The result holds the same Feature instances, not copies, and drops features whose
            // value is null, empty text or '-'. False and 0 are kept because their text is not
            // empty.
            AbstractFeatures<TFeatureCode> features = new AbstractFeatures<TFeatureCode>();
            foreach (Feature<TFeatureCode> Ft in this) {
                if (Ft.DataValue != null &&
                    Ft.DataValue.ToString() != String.Empty &&
                    Ft.DataValue.ToString() != "-")
                    features.Add(Ft);
            }
            return features;
        }
        [DataMember]
        public AbstractFeatures<TFeatureCode> ClearFeatures {
            // Recomputed from the current values through GetClearFeatures on every read.
            get {
                return GetClearFeatures();
            }
            set{
                _clearFeatures = value;
            }
        }
        private void OnFeatureChanged(Feature<TFeatureCode> feat) {
            // The null check covers the case where nothing has subscribed.
            if (FeatureChanged != null) {
                FeatureChanged(this, new EntityEventArgs<Feature<TFeatureCode>>(feat));
            }
        }
    }
}
