using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Melrato
{
    public class LabelChange : BaseEntity
    {

        /// <summary>
        /// Most fields come in From/To pairs. Nothing here copies one side to the other or checks
        /// that they differ. Every member is stored exactly as set, and strings start null.
        /// </summary>
        private Single _thicknessTo;

        private Single _thicknessFrom;

        private String _Config3To;

        private String _Config3From;

        private String _Config2To;

        private String _Config2From;

        private String _Config1To;

        private String _Config1From;

        /// <summary>
        /// TransDate stays at DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _TransDate;

        /// <summary>
        /// Type is a plain Int32 with no range check, so any value is accepted.
        /// </summary>
        private Int32 _Type;

        private String _ItemIdFrom;

        private String _WareHouseFrom;

        private String _LocationFrom;

        private String _SpekFrom;

        /// <summary>
        /// Minimum and maximum lengths are separate fields, and no check keeps a minimum at or
        /// below its maximum on either side.
        /// </summary>
        private Single _LengthMinFrom;

        private Single _LengthMinTo;

        private Single _LengthMaxFrom;

        private Single _RealLenghtFrom;

        private Single _WidthFrom;

        private String _QualityFrom;

        /// <summary>
        /// QuantityUM defaults to Kg for objects created with new, and changing the unit does not
        /// convert Quantity.
        /// </summary>
        private Single _Quantity;

        private UnitOfMeasure _QuantityUM = UnitOfMeasure.Kg;

        /// <summary>
        /// Status is free text here rather than an enum, so its values are not restricted.
        /// </summary>
        private String _status;

        private String _inventTransId;

        private String _journalId;

        private String _itemIdTo;

        private String _wareHouseTo;

        private String _locationTo;

        private String _spekTo;

        private Single _lenghtMaxTo;

        private Single _realLenghtTo;

        private Single _widthTo;

        private String _qualityTo;

        /// <summary>
        /// The sales units are strings with no link to QuantityUM.
        /// </summary>
        private String _salesUnitFrom;

        private String _salesUnitTo;

        private String _LabelFormat;

        private String _LabelDetail;

        /// <summary>
        /// Hide_flag is stored apart from CanHide: setting it does not consult CanHide, and CanHide
        /// never reads it.
        /// </summary>
        private Boolean _Hide_flag;

        /// <summary>
        /// Null means no changed quantity has been recorded, and CanHide then returns false
        /// whatever Quantity holds.
        /// </summary>
        private Nullable<Single> _ChangedQty;

        /// <summary>
        /// Stored as given; CanHide does not look at it.
        /// </summary>
        private String _lastChangedBatch;

        /// <summary>
        /// 
        /// True -> si può nascondere l'etichetta.
        /// False -> non si può nasconderla perché non è stata cambiata la qty della stessa
        /// </summary>
        /// 

        public Boolean CanHide
        {
            // Computed on every read from ChangedQty and Quantity; there is no setter and nothing
            // is cached.
            get
            {
                Boolean retVal = false;
                // The lifted comparison already gives false when ChangedQty is null, so HasValue
                // only makes that case explicit. With Quantity 100, a ChangedQty of 100 or 120
                // gives true, and 99.5 or null gives false. Both values are Single, compared
                // exactly and with no unit conversion, so ChangedQty must use QuantityUM. A
                // rounding shortfall such as 99.99998 gives false, and so does NaN on either side.
                if (this._ChangedQty >= this._Quantity
                    && _ChangedQty.HasValue)
                {
                    retVal = true;
                }
                return retVal;
            }
        }

        /// <summary>
        /// 
        /// /// 
        /// Property su campo _ChangedQty.
        /// /// </summary>
        /// 

        public Nullable<Single> ChangedQty
        {
            get { return _ChangedQty; }
            set { _ChangedQty = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LastChangedBatch
        /// </summary>
        /// 

        public String LastChangedBatch
        {
            get { return _lastChangedBatch; }
            set { _lastChangedBatch = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LabelFormat.
        /// /// </summary>
        /// 

        public String LabelFormat
        {
            get { return _LabelFormat; }
            set { _LabelFormat = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LabelDetail.
        /// /// </summary>
        /// 

        public String LabelDetail
        {
            get { return _LabelDetail; }
            set { _LabelDetail = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _SalesUnitTo.
        /// /// </summary>
        /// 

        public String SalesUnitTo
        {
            get { return _salesUnitTo; }
            set { _salesUnitTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _SalesUnitFrom.
        /// /// </summary>
        /// 

        public String SalesUnitFrom
        {
            get { return _salesUnitFrom; }
            set { _salesUnitFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Status.
        /// /// </summary>
        /// 

        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _ThicknessTo.
        /// /// </summary>
        /// 

        public Single ThicknessTo
        {
            get { return _thicknessTo; }
            set { _thicknessTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _ThicknessFrom.
        /// /// </summary>
        /// 

        public Single ThicknessFrom
        {
            get { return _thicknessFrom; }
            set { _thicknessFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config3To.
        /// /// </summary>
        /// 

        public String Config3To
        {
            get { return _Config3To; }
            set { _Config3To = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config3From.
        /// /// </summary>
        /// 

        public String Config3From
        {
            get { return _Config3From; }
            set { _Config3From = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config2To.
        /// /// </summary>
        /// 

        public String Config2To
        {
            get { return _Config2To; }
            set { _Config2To = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config2From.
        /// /// </summary>
        /// 

        public String Config2From
        {
            get { return _Config2From; }
            set { _Config2From = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config1To.
        /// /// </summary>
        /// 

        public String Config1To
        {
            get { return _Config1To; }
            set { _Config1To = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Config1From.
        /// /// </summary>
        /// 

        public String Config1From
        {
            get { return _Config1From; }
            set { _Config1From = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _InventTransId.
        /// /// </summary>
        /// 

        public String InventTransId
        {
            get { return _inventTransId; }
            set { _inventTransId = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _JournalId.
        /// /// </summary>
        /// 

        public String JournalId
        {
            get { return _journalId; }
            set { _journalId = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _TransDate.
        /// /// </summary>
        /// 

        public DateTime TransDate
        {
            get { return _TransDate; }
            set { _TransDate = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Type.
        /// /// </summary>
        /// 

        public Int32 Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _ItemIdFrom.
        /// /// </summary>
        /// 

        public String ItemIdFrom
        {
            get { return _ItemIdFrom; }
            set { _ItemIdFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _ItemIdTo.
        /// /// </summary>
        /// 

        public String ItemIdTo
        {
            get { return _itemIdTo; }
            set { _itemIdTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _WareHouseFrom.
        /// /// </summary>
        /// 

        public String WareHouseFrom
        {
            get { return _WareHouseFrom; }
            set { _WareHouseFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _WareHouseTo.
        /// /// </summary>
        /// 

        public String WareHouseTo
        {
            get { return _wareHouseTo; }
            set { _wareHouseTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LocationFrom.
        /// /// </summary>
        /// 

        public String LocationFrom
        {
            get { return _LocationFrom; }
            set { _LocationFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LocationTo.
        /// /// </summary>
        /// 

        public String LocationTo
        {
            get { return _locationTo; }
            set { _locationTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _SpekFrom.
        /// /// </summary>
        /// 

        public String SpekFrom
        {
            get { return _SpekFrom; }
            set { _SpekFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _SpekTo.
        /// /// </summary>
        /// 

        public String SpekTo
        {
            get { return _spekTo; }
            set { _spekTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LengthMinFrom.
        /// /// </summary>
        /// 

        public Single LenghtMinFrom
        {
            get { return _LengthMinFrom; }
            set { _LengthMinFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LengthMinTo.
        /// /// </summary>
        /// 

        public Single LenghtMinTo
        {
            get { return _LengthMinTo; }
            set { _LengthMinTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LengthMaxFrom.
        /// /// </summary>
        /// 

        public Single LenghtMaxFrom
        {
            get { return _LengthMaxFrom; }
            set { _LengthMaxFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _LengthMaxTo.
        /// /// </summary>
        /// 

        public Single LenghtMaxTo
        {
            get { return _lenghtMaxTo; }
            set { _lenghtMaxTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _RealLengthFrom.
        /// /// </summary>
        /// 

        public Single RealLenghtFrom
        {
            get { return _RealLenghtFrom; }
            set { _RealLenghtFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _RealLengthTo.
        /// /// </summary>
        /// 

        public Single RealLenghtTo
        {
            get { return _realLenghtTo; }
            set { _realLenghtTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _WidthFrom.
        /// /// </summary>
        /// 

        public Single WidthFrom
        {
            get { return _WidthFrom; }
            set { _WidthFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _WidthTo.
        /// /// </summary>
        /// 

        public Single WidthTo
        {
            get { return _widthTo; }
            set { _widthTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _QualityFrom.
        /// /// </summary>
        /// 

        public String QualityFrom
        {
            get { return _QualityFrom; }
            set { _QualityFrom = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _QualityTo.
        /// /// </summary>
        /// 

        public String QualityTo
        {
            get { return _qualityTo; }
            set { _qualityTo = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Quantity.
        /// /// </summary>
        /// 

        public Single Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _QuantityUM.
        /// /// </summary>
        /// 

        public UnitOfMeasure QuantityUM
        {
            get { return _QuantityUM; }
            set { _QuantityUM = value; }
        }

        /// <summary>
        /// 
        /// Property su campo _Hide_flag.
        /// /// </summary>
        /// 

        public Boolean Hide_flag
        {
            get { return _Hide_flag; }
            set { _Hide_flag = value; }
        }

    }
}
