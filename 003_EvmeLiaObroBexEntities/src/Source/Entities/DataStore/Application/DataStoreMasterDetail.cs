/*
 * A flat row that holds the header fields also found on DataStoreMaster (except Opr) together with
 * one feature's name, value and description, so one instance stands for one feature of one record.
 * It has only plain get/set properties and no reference to a DataStoreMaster or DataStoreFeature
 * object.
 */
using System;

namespace Evmelia.ObroBex.Entities.DataStore.Application
{
    /// <summary>
    /// Rappresente una caratteristica di qualità relativa ad uno scarto
    /// </summary>
    public class DataStoreMasterDetail : BaseEntity
    {
        private long _id;
        private String _feature;
        private String _value;
        private string _wc;
        private string _valueDescription;
        private DateTime _insDate;
        private string _featureGroup;
        private string _po;
        private string _batch;
        private string _entity;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String Feature
        {
            get { return _feature; }
            set { _feature = value; }
        }

        /// <summary>
        /// Stored exactly as given. DataStoreFeature.Value can be filled through SetObjValue with a
        /// fixed decimal point, but here any number formatting must happen before assignment.
        /// </summary>
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }

        public String ValueDescription
        {
            get { return _valueDescription; }
            set { _valueDescription = value; }
        }

        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>
        /// All fields start at their defaults; for example, InsDate starts as DateTime.MinValue.
        /// </summary>
        public DataStoreMasterDetail()
        {
        }
    }
}
