/*
 * Data-contract types carry produced, consumed and scrap totals, each in weight, meters, pieces
 * and bundles. They exist for a year, a month, and a month split by diameter, Lenght, norma or
 * shape. The month type derives from the year type and the split types shown derive from the month
 * type, so each record holds the same twelve figures plus its period. The year holds a list of
 * month records and the month holds lists of split records. Copy constructors build a finer record
 * from a coarser one by copying the figures and period; the new key and child lists are left for
 * the caller. The Ton properties are unserialized views over the stored weights.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    /// <summary>
    /// Defines a balance between produced and consumed for given year
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceY/")]
    public class BalanceY : BaseEntity
    {
        /// <summary>
        /// Year of the totals; month records inherit it and the copy constructors carry it down.
        /// </summary>
        private short _year;

        /// <summary>
        /// Produced totals in four measures. The consumed and scrap groups below repeat the same
        /// four, giving the twelve figures that every copy constructor in this file transfers.
        /// </summary>
        private decimal _prodWeight;
        private decimal _prodMeters;
        private int _prodPieces;
        private int _prodBundles;

        private decimal _cnsWeight;
        private decimal _cnsMeters;
        private int _cnsPieces;
        private int _cnsBundles;

        private decimal _scrWeight;
        private decimal _scrMeters;
        private int _scrPieces;
        private int _scrBundles;

        /// <summary>
        /// No constructor assigns this list, so it is null until a caller sets it, and readers must
        /// check before iterating.
        /// </summary>
        private IList<BalanceYM> _balanceYM;

        /// <summary>
        /// balance year
        /// </summary>
        [DataMember]
        public short Year
        {
            get { return _year; }
            set { _year = value; }
        }

        /// <summary>
        /// produced weight
        /// </summary>
        [DataMember]
        public decimal ProducedWeight
        {
            get { return _prodWeight; }
            set { _prodWeight = value; }
        }

        /// <summary>
        /// Not a DataMember, so the serializer skips it; it only converts the stored weight.
        /// </summary>
        public decimal ProducedWeightTon
        {
            get
            {
                // Divides by 1000 and rounds to two decimals with midpoint-to-even: a stored 12346
                // reads as 12.35.
                return System.Math.Round(_prodWeight / 1000, 2);
            }
            // Writes the underlying weight, so ProducedWeight changes too. A round trip through
            // this property loses precision: reading 12.35 and writing it back stores 12350
            // instead of 12346.
            set { _prodWeight = value * 1000; }
        }

        /// <summary>
        /// produced meters
        /// </summary>
        [DataMember]
        public decimal ProducedMeters
        {
            get { return _prodMeters; }
            set { _prodMeters = value; }
        }

        /// <summary>
        /// produced pieces
        /// </summary>
        [DataMember]
        public int ProducedPieces
        {
            get { return _prodPieces; }
            set { _prodPieces = value; }
        }

        /// <summary>
        /// produced bundles
        /// </summary>
        [DataMember]
        public int ProducedBundles
        {
            get { return _prodBundles; }
            set { _prodBundles = value; }
        }

        /// <summary>
        /// consumed weight
        /// </summary>
        [DataMember]
        public decimal ConsumedWeight
        {
            get { return _cnsWeight; }
            set { _cnsWeight = value; }
        }

        /// <summary>
        /// Same divide-by-1000 view and multiply-back setter as ProducedWeightTon, applied to the
        /// consumed weight; not serialized.
        /// </summary>
        public decimal ConsumedWeightTon
        {
            get
            {
                return System.Math.Round(_cnsWeight / 1000, 2);
            }
            set { _cnsWeight = value * 1000; }
        }

        /// <summary>
        /// consumed meters
        /// </summary>
        [DataMember]
        public decimal ConsumedMeters
        {
            get { return _cnsMeters; }
            set { _cnsMeters = value; }
        }

        /// <summary>
        /// consumed pieces
        /// </summary>
        [DataMember]
        public int ConsumedPieces
        {
            get { return _cnsPieces; }
            set { _cnsPieces = value; }
        }

        /// <summary>
        /// consumed bundles
        /// </summary>
        [DataMember]
        public int ConsumedBundles
        {
            get { return _cnsBundles; }
            set { _cnsBundles = value; }
        }

        /// <summary>
        /// The scrap members have no summaries but are serialized like the produced and consumed
        /// ones.
        /// </summary>
        [DataMember]
        public decimal ScrapWeight
        {
            get { return _scrWeight; }
            set { _scrWeight = value; }
        }

        /// <summary>
        /// Same conversion as the other Ton properties, over the scrap weight; not serialized.
        /// </summary>
        public decimal ScrapWeightTon
        {
            get
            {
                return System.Math.Round(_scrWeight / 1000, 2);
            }
            set { _scrWeight = value * 1000; }
        }

        [DataMember]
        public decimal ScrapMeters
        {
            get { return _scrMeters; }
            set { _scrMeters = value; }
        }

        [DataMember]
        public int ScrapPieces
        {
            get { return _scrPieces; }
            set { _scrPieces = value; }
        }

        [DataMember]
        public int ScrapBundles
        {
            get { return _scrBundles; }
            set { _scrBundles = value; }
        }

        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing. No field in this
        /// class has an initializer, so a deserialized instance starts in the same state as one
        /// built here.
        /// </summary>
        public BalanceY() : base() { }

        /// <summary>
        /// balances grouped by month
        /// </summary>
        [DataMember]
        public IList<BalanceYM> BalanceYM
        {
            // Month breakdown of this year; the BalanceYM copy constructor does not fill it.
            get { return _balanceYM; }
            set { _balanceYM = value; }
        }
    }

    /// <summary>
    /// Defines a balance between produced and consumed for given month
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceYM/")]
    public class BalanceYM : BalanceY
    {
        /// <summary>
        /// Month number; nothing range-checks it, so any short is accepted.
        /// </summary>
        private short _month;

        /// <summary>
        /// All six breakdown lists stay null unless assigned, and the copy constructors of the
        /// split types leave them null as well.
        /// </summary>
        private IList<BalanceYM_W> _balanceYM_W;
        private IList<BalanceYM_Diameter> _balanceYM_D;
        private IList<BalanceYM_Thickness> _balanceYM_T;
        private IList<BalanceYM_Lenght> _balanceYM_L;
        private IList<BalanceYM_Shape> _balanceYM_S;
        private IList<BalanceYM_Norma> _balanceYM_N;

        /// <summary>
        /// Balance month
        /// </summary>
        [DataMember]
        public short Month
        {
            get { return _month; }
            set { _month = value; }
        }

        /// <summary>
        /// Chains to BalanceY's constructor, so Month is 0 and every list is null.
        /// </summary>
        public BalanceYM() : base() { }

        /// <summary>
        /// Builds a month record from a year record by copying the twelve figures and Year. Month
        /// stays 0 for the caller to set, and the year's own month list is not copied. A null
        /// entity throws NullReferenceException on the first read.
        /// </summary>
        public BalanceYM(BalanceY entity)
        {
            this.ConsumedBundles = entity.ConsumedBundles;
            this.ConsumedMeters = entity.ConsumedMeters;
            this.ConsumedPieces = entity.ConsumedPieces;
            this.ConsumedWeight = entity.ConsumedWeight;
            this.ProducedBundles = entity.ProducedBundles;
            this.ProducedMeters = entity.ProducedMeters;
            this.ProducedPieces = entity.ProducedPieces;
            this.ProducedWeight = entity.ProducedWeight;
            this.ScrapBundles = entity.ScrapBundles;
            this.ScrapMeters = entity.ScrapMeters;
            this.ScrapPieces = entity.ScrapPieces;
            this.ScrapWeight = entity.ScrapWeight;
            // Because this type derives from BalanceY, the new record also has its own inherited
            // month list, which stays null here.
            this.Year = entity.Year;
        }

        /// <summary>
        /// balances grouped by workcenter
        /// </summary>
        [DataMember]
        public IList<BalanceYM_W> BalanceYM_Workcenter
        {
            get { return _balanceYM_W; }
            set { _balanceYM_W = value; }
        }

        /// <summary>
        /// balances grouped by diameter
        /// </summary>
        [DataMember]
        public IList<BalanceYM_Diameter> BalanceYM_Diameter
        {
            get { return _balanceYM_D; }
            set { _balanceYM_D = value; }
        }

        /// <summary>
        /// balances grouped by thickness
        /// </summary>
        [DataMember]
        public IList<BalanceYM_Thickness> BalanceYM_Thickness
        {
            get { return _balanceYM_T; }
            set { _balanceYM_T = value; }
        }

        /// <summary>
        /// balances grouped by lenght
        /// </summary>
        [DataMember]
        public IList<BalanceYM_Lenght> BalanceYM_Lenght
        {
            get { return _balanceYM_L; }
            set { _balanceYM_L = value; }
        }

        /// <summary>
        /// balances grouped by shape
        /// </summary>
        [DataMember]
        public IList<BalanceYM_Shape> BalanceYM_Shape
        {
            get { return _balanceYM_S; }
            set { _balanceYM_S = value; }
        }

        /// <summary>
        /// balances grouped by norma
        /// </summary>
        [DataMember]
        public IList<BalanceYM_Norma> BalanceYM_Norma
        {
            get { return _balanceYM_N; }
            set { _balanceYM_N = value; }
        }
    }

    /// <summary>
    /// Defines a balance between produced and consumed for given month and diameter
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceYM_Diameter/")]
    public class BalanceYM_Diameter : BalanceYM
    {
        /// <summary>
        /// Key of this split row; the copy constructor does not set it, so it stays 0 until
        /// assigned.
        /// </summary>
        private decimal _diameter;

        /// <summary>
        /// Diameter
        /// </summary>
        [DataMember]
        public decimal Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        public BalanceYM_Diameter() : base() { }
        
        /// <summary>
        /// Turns a month record into a diameter row by copying the twelve figures plus Month and
        /// Year. Diameter and all inherited lists keep their defaults for the caller to fill.
        /// </summary>
        public BalanceYM_Diameter(BalanceYM entity)
        {
            this.ConsumedBundles = entity.ConsumedBundles;
            this.ConsumedMeters = entity.ConsumedMeters;
            this.ConsumedPieces = entity.ConsumedPieces;
            this.ConsumedWeight = entity.ConsumedWeight;
            this.ProducedBundles = entity.ProducedBundles;
            this.ProducedMeters = entity.ProducedMeters;
            this.ProducedPieces = entity.ProducedPieces;
            this.ProducedWeight = entity.ProducedWeight;
            this.ScrapBundles = entity.ScrapBundles;
            this.ScrapMeters = entity.ScrapMeters;
            this.ScrapPieces = entity.ScrapPieces;
            this.ScrapWeight = entity.ScrapWeight;
            // Month is copied here, unlike in BalanceYM(BalanceY), because the source is already a
            // month record.
            this.Month = entity.Month;
            this.Year = entity.Year;
        }
    }

    /// <summary>
    /// Defines a balance between produced and consumed for given month and lenght
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceYM_Lenght/")]
    public class BalanceYM_Lenght : BalanceYM
    {
        /// <summary>
        /// Key of the Lenght split; starts at 0 and is not set by the copy constructor.
        /// </summary>
        private decimal _lenght;

        /// <summary>
        /// Lenght
        /// </summary>
        [DataMember]
        public decimal Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
        }

        public BalanceYM_Lenght() : base() { }

        /// <summary>
        /// Same copy as the diameter constructor: figures, Month and Year. Lenght stays 0 and the
        /// inherited lists stay null.
        /// </summary>
        public BalanceYM_Lenght(BalanceYM entity)
        {
            this.ConsumedBundles = entity.ConsumedBundles;
            this.ConsumedMeters = entity.ConsumedMeters;
            this.ConsumedPieces = entity.ConsumedPieces;
            this.ConsumedWeight = entity.ConsumedWeight;
            this.ProducedBundles = entity.ProducedBundles;
            this.ProducedMeters = entity.ProducedMeters;
            this.ProducedPieces = entity.ProducedPieces;
            this.ProducedWeight = entity.ProducedWeight;
            this.ScrapBundles = entity.ScrapBundles;
            this.ScrapMeters = entity.ScrapMeters;
            this.ScrapPieces = entity.ScrapPieces;
            this.ScrapWeight = entity.ScrapWeight;
            this.Month = entity.Month;
            this.Year = entity.Year;
        }
    }

    /// <summary>
    /// Defines a balance between produced and consumed for given month and norma
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceYM_Norma/")]
    public class BalanceYM_Norma : BalanceYM
    {
        /// <summary>
        /// String key of this split; null until set, and the copy constructor leaves it null.
        /// </summary>
        private string _norma;

        /// <summary>
        /// Norma
        /// </summary>
        [DataMember]
        public string Norma
        {
            get { return _norma; }
            set { _norma = value; }
        }

        public BalanceYM_Norma() : base() { }

        /// <summary>
        /// Same copy of figures and period as the other split constructors; Norma is not assigned
        /// here.
        /// </summary>
        public BalanceYM_Norma(BalanceYM entity)
        {
            this.ConsumedBundles = entity.ConsumedBundles;
            this.ConsumedMeters = entity.ConsumedMeters;
            this.ConsumedPieces = entity.ConsumedPieces;
            this.ConsumedWeight = entity.ConsumedWeight;
            this.ProducedBundles = entity.ProducedBundles;
            this.ProducedMeters = entity.ProducedMeters;
            this.ProducedPieces = entity.ProducedPieces;
            this.ProducedWeight = entity.ProducedWeight;
            this.ScrapBundles = entity.ScrapBundles;
            this.ScrapMeters = entity.ScrapMeters;
            this.ScrapPieces = entity.ScrapPieces;
            this.ScrapWeight = entity.ScrapWeight;
            this.Month = entity.Month;
            this.Year = entity.Year;
        }
    }

    /// <summary>
    /// Defines a balance between produced and consumed for given month and shape
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/BalanceYM_Shape/")]
    public class BalanceYM_Shape : BalanceYM
    {
        /// <summary>
        /// String key of the shape split; null until a caller sets it.
        /// </summary>
        private string _shape;

        /// <summary>
        /// Shape
        /// </summary>
        [DataMember]
        public string Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        public BalanceYM_Shape() : base() { }

        /// <summary>
        /// Same copy of figures and period; Shape and every inherited list are left null.
        /// </summary>
        public BalanceYM_Shape(BalanceYM entity)
        {
            this.ConsumedBundles = entity.ConsumedBundles;
            this.ConsumedMeters = entity.ConsumedMeters;
            this.ConsumedPieces = entity.ConsumedPieces;
            this.ConsumedWeight = entity.ConsumedWeight;
            this.ProducedBundles = entity.ProducedBundles;
            this.ProducedMeters = entity.ProducedMeters;
            this.ProducedPieces = entity.ProducedPieces;
            this.ProducedWeight = entity.ProducedWeight;
            this.ScrapBundles = entity.ScrapBundles;
            this.ScrapMeters = entity.ScrapMeters;
            this.ScrapPieces = entity.ScrapPieces;
            this.ScrapWeight = entity.ScrapWeight;
            this.Month = entity.Month;
            this.Year = entity.Year;
        }
    }
} 
