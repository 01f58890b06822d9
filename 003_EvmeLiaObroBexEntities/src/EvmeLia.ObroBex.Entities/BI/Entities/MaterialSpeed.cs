/*
 * Carries one row of speed figures for an order and work center, with three drill-down lists of
 * MaterialSpeedDati grouped by product code, product group and order. Most members are plain
 * DataMember auto-properties; KgPerMinute and PiecesPerMinute are worked out from Kg, pcs and
 * NetMin on every read rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/MaterialSpeed/")]
    public class MaterialSpeed:BaseEntity
    {
        [DataMember]
        public string PO { get; set; }

        [DataMember]
        public string Opr { get; set; }

        [DataMember]
        public string Workcenter { get; set; }

        [DataMember]
        public string ProductionGroup { get; set; }

        [DataMember]
        public string ProductionCode { get; set; }

        [DataMember]
        public string ProductionVersion { get; set; }

        [DataMember]
        public string ProductionDesc { get; set; }

        [DataMember]
        public decimal stpMin { get; set; }

        [DataMember]
        public decimal NetMin { get; set; }

        [DataMember]
        public decimal mm { get; set; }

        [DataMember]
        public decimal pcs { get; set; }

        [DataMember]
        public decimal Kg { get; set; }

        [DataMember]
        public decimal mm_min { get; set; }

        [DataMember]
        public decimal pcs_min { get; set; }

        [DataMember]
        public decimal Kg_min { get; set; }

        [DataMember]
        public int Anno { get; set; }

        [DataMember]
        public string Mese { get; set; }

        [DataMember]
        public DateTime Fromdate{ get; set; }

        [DataMember]
        public DateTime ToDate { get; set; }


        [DataMember]
        public IList<MaterialSpeedDati> DatiPerProductCode { get; set; }

        [DataMember]
        public IList<MaterialSpeedDati> DatiPerProductGroup { get; set; }

        [DataMember]
        public IList<MaterialSpeedDati> DatiPerPO { get; set; }

        private double _kgPerMinute = 0d;
        /// <summary>
        /// Kg divided by NetMin, converted from decimal to double and rounded to a whole number
        /// with the default to-even rule of Math.Round: Kg 125 and NetMin 10 give 12.5, which
        /// rounds to 12. A NetMin of zero or less returns 0 instead of dividing.
        /// </summary>
        [DataMember]
        public double KgPerMinute 
        {
            get
            {
                if(NetMin > 0)
                    return Math.Round(Convert.ToDouble(Kg / NetMin),0);
                else
                    return 0d;
            }
            set{_kgPerMinute = value;}
        }

        private double _piecesPerMinute = 0d;
        /// <summary>
        /// Same rule as KgPerMinute but with pcs: pcs 37 and NetMin 2 give 18.5, which rounds to
        /// even 18; a NetMin that is not positive gives 0.
        /// </summary>
        [DataMember]
        public double PiecesPerMinute
        {
            get
            {
                if (NetMin > 0)
                    return Math.Round(Convert.ToDouble(pcs / NetMin), 0);
                else
                    return 0d;
            }
            set { _piecesPerMinute = value; }
        
        }
    }
}
