/*
 * Holds the optional criteria for a search: a date range, text codes such as batch, heat, order,
 * product and location, lists of names and statuses to match, a product-group Guid and two flags.
 * The constructor sets every string to empty, every array and both dates to null, the Guid to
 * Guid.Empty and both flags to false; these are the unset states a reader has to test for. Each
 * property is a plain get/set over its field, with no checks or conversions.
 */
using System;

namespace Evmelia.ObroBex.Entities.Search
{
    /// <summary>
    /// Set dates and filters for searching indata
    /// </summary>
    public class DateForSearch : BaseEntity
    {
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private string _oprType;
        private string _area;
        private string[] _wrkNames;
        private bool _allowNullWorkcenter;
        /// <summary>
        /// Five status arrays follow, each of a different enum type, and all of them start null.
        /// </summary>
        private ProductionOrder.ApplicationEnums.OprStatus[] _status;
        private string[] _shiftsNames;
        private Users.Shift[] _shifts;
        private string _heat;
        private string _po;
        private string _batch;
        private string _originBatch;
        private string _location;
        private string _warehouse;
        private string _productGroup;
        private Guid _productGroupId;
        private string _productCode;
        private string _productVersion;
        private string _opr;
        private string _workcenter;
        private string _assemblyCut;
        private string _shipmentOrder;
        private string _shipmentOrderRow;
        private string _text;
        private string _program;
        private string _programRow;
        private ProductionOrder.ApplicationEnums.PPLStatus[] _programStatus;
        private Slitter.ApplicationEnums.AssemblingCutStatus[] _assemblyCutStatus;
        private Warehouse.ApplicationEnums.RowStatus[] _shiprowStatus;
        private Maintenance.ApplicationEnums.GrindingStatus[] _grindStatus;
        private bool _softDeleted;

        public DateForSearch()
        {
            // Strings start empty while arrays start null; the setters also accept null strings,
            // so a string criterion can later read as null as well as empty.
            _dateFrom = null;
            _dateTo = null;
            _oprType = string.Empty;
            _area = string.Empty;
            _wrkNames = null;
            _allowNullWorkcenter = false;
            _status = null;
            _shiftsNames = null;
            _shifts = null;
            _heat = string.Empty;
            _po = string.Empty;
            _batch = string.Empty;
            _originBatch = string.Empty;
            _location = string.Empty;
            _warehouse = string.Empty;
            _productGroup = string.Empty;
            _productGroupId = Guid.Empty;
            _productCode = string.Empty;
            _productVersion = string.Empty;
            _opr = string.Empty;
            _workcenter = string.Empty;
            _assemblyCut = string.Empty;
            _shipmentOrder = string.Empty;
            _shipmentOrderRow = string.Empty;
            _text = string.Empty;
            _program = string.Empty;
            _programRow = string.Empty;
            _programStatus = null;
            _assemblyCutStatus = null;
            _shiprowStatus = null;
            _grindStatus = null;
            _softDeleted = false;
        }
        
         public DateTime? DateFrom
         {
             get
             {
                 // Either bound may be null, and DateFrom is not checked against DateTo, so an
                 // inverted range is stored as given.
                 return _dateFrom;
             }
             set
             {
                 _dateFrom = value;
             }
         }

         public DateTime? DateTo
         {
             get
             {
                 return _dateTo;
             }
             set
             {
                 _dateTo = value;
             }
         }

         public string OprType
         {
             get
             {
                 return _oprType;
             }
             set
             {
                 _oprType = value;
             }
         }

         public string Area
         {
             get
             {
                 return _area;
             }
             set
             {
                 _area = value;
             }
         }

         public string[] WrkNames
         {
             get
             {
                 return _wrkNames;
             }
             set
             {
                 // Stores the caller's array itself, so later changes to that array's elements
                 // show through this property; the same holds for every array property here.
                 _wrkNames = value;
             }
         }

         public bool AllowNullWorkcenter
         {
             get
             {
                 // Stored on its own; no setter touches WrkNames or Workcenter when this flag
                 // changes.
                 return _allowNullWorkcenter;
             }
             set
             {
                 _allowNullWorkcenter = value;
             }
         }
         public ProductionOrder.ApplicationEnums.OprStatus[] Status
         {
             get
             {
                 // Null by default; null and an empty array are distinct values here, and nothing
                 // converts one into the other.
                 return _status;
             }
             set
             {
                 _status = value;
             }
         }

         public string[] ShiftsNames
         {
             get
             {
                 // ShiftsNames and Shifts are separate fields; setting one leaves the other
                 // unchanged, so the two can disagree.
                 return _shiftsNames;
             }
             set
             {
                 _shiftsNames = value;
             }
         }

         public Users.Shift[] Shifts
         {
             get
             {
                 return _shifts;
             }
             set
             {
                 _shifts = value;
             }
         }

         public string Heat
         {
             get
             {
                 return _heat;
             }
             set
             {
                 _heat = value;
             }

         }

         public string Po
         {
             get
             {
                 return _po;
             }
             set
             {
                 _po = value;
             }
         }

         public string Batch
         {
             get
             {
                 // Batch and OriginBatch are separate strings; neither setter touches the other.
                 return _batch;
             }
             set
             {
                 _batch = value;
             }
         }

         public string OriginBatch
         {
             get
             {
                 return _originBatch;
             }
             set
             {
                 _originBatch = value;
             }
         }

         public string LocationCode
         {
             get
             {
                 // Wraps the _location field under the name LocationCode; WarehouseCode likewise
                 // wraps _warehouse.
                 return _location;
             }
             set
             {
                 _location = value;
             }
         }

         public string WarehouseCode
         {
             get
             {
                 return _warehouse;
             }
             set
             {
                 _warehouse = value;
             }
         }

         public string ProductGroup
         {
             get
             {
                 // ProductGroup and ProductGroupId are kept apart: setting the name does not
                 // update the Guid, which stays Guid.Empty until it is set.
                 return _productGroup;
             }
             set
             {
                 _productGroup = value;
             }
         }

         public Guid ProductGroupId
         {
             get
             {
                 return _productGroupId;
             }
             set
             {
                 _productGroupId = value;
             }
         }

         public string ProductCode
         {
             get
             {
                 return _productCode;
             }
             set
             {
                 _productCode = value;
             }
         }

         public string ProductVersion
         {
             get
             {
                 return _productVersion;
             }
             set
             {
                 _productVersion = value;
             }
         }

         public string Opr
         {
             get
             {
                 return _opr;
             }
             set
             {
                 _opr = value;
             }
         }

         public string Workcenter
         {
             get
             {
                 // A single work-center name, held separately from the WrkNames array.
                 return _workcenter;
             }
             set
             {
                 _workcenter = value;
             }
         }

        public string AssemblyCut
        {
            get
            {
                return _assemblyCut;
            }
            set
            {
                _assemblyCut = value;
            }
        }

        public string ShipmentOrder
        {
            get
            {
                // ShipmentOrder and ShipmentOrderRow are independent strings; the row is not
                // checked against the order, and Program and ProgramRow behave the same way.
                return _shipmentOrder;
            }
            set
            {
                _shipmentOrder = value;
            }
        }

        public string ShipmentOrderRow
        {
            get
            {
                return _shipmentOrderRow;
            }
            set
            {
                _shipmentOrderRow = value;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public string Program
        {
            get
            {
                return _program;
            }
            set
            {
                _program = value;
            }
        }

        public string ProgramRow
        {
            get
            {
                return _programRow;
            }
            set
            {
                _programRow = value;
            }
        }

        public ProductionOrder.ApplicationEnums.PPLStatus[] ProgramStatus
        {
            get
            {
                return _programStatus;
            }
            set
            {
                _programStatus = value;
            }
        }

        public Slitter.ApplicationEnums.AssemblingCutStatus[] AssemblingCutStatus
        {
            get
            {
                // The property is named AssemblingCutStatus while its field is _assemblyCutStatus.
                return _assemblyCutStatus;
            }
            set
            {
                _assemblyCutStatus = value;
            }
        }

        public Warehouse.ApplicationEnums.RowStatus[] ShipRowStatus
        {
            get
            {
                return _shiprowStatus;
            }
            set
            {
                _shiprowStatus = value;
            }
        }

        public Maintenance.ApplicationEnums.GrindingStatus[] GrindStatus
        {
            get
            {
                return _grindStatus;
            }
            set
            {
                _grindStatus = value;
            }
        }

        public bool SoftDeleted
        {
            get
            {
                // False after construction, so soft-deleted entries are off unless the flag is
                // set.
                return this._softDeleted;
            }
            set
            {
                this._softDeleted = value;
            }
        }
    }
}
