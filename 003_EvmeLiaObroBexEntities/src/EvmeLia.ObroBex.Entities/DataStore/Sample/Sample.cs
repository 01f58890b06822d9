/*
 * Adds the stored reading of a sample to the DPSampleType identity: id, position and value with
 * their units, insertion date, processing status and a date flag.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.DataStore.Application;
using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;
using System;

namespace Evmelia.ObroBex.Entities.DataStore.Sample
{
    public class Sample : DPSampleType
    {
        public long Id
        {
            get;
            set;
        }
        public double Position
        {
            get;
            set;
        }
        public UnitOfMeasure PositionUm
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
        public UnitOfMeasure ValueUm
        {
            get;
            set;
        }
        public DateTime InsDate
        {
            get;
            set;
        }
        public SampleDStoreStatusEnum Status
        {
            get;
            set;
        }
        public bool IsDateTime
        {
            get;
            set;
        }

        public double ValueDouble
        {
            get
            {
                return Convert.ToDouble(this.Value);
            }
        }

        public Sample()
        {
        }

        /// <summary>
        /// Copies only the DPSampleType fields through the base copy constructor. Id, position,
        /// value, units, date, status and flag stay at their defaults.
        /// </summary>
        public Sample(DPSampleType src)
            : base(src)
        {
        }
    }
}
