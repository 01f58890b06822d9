/*
 * Models a slitting cut: a coil of given width, thickness and quantity, divided into numbered
 * positions and fed by a picking list of raw-material rows. Both collections are created lazily.
 * They stay null until first needed and go back to null when RemovePosition or RemovePickingRow
 * empties them, so members that read the fields directly either guard against null or rely on a
 * prior add. AddPositions and UpdatePosition check new widths against AvailableWidth and match
 * poWidth and poThick to the position and the cut, while AddPickingRow runs CanAddPickingRow under
 * the current PickingType before adding a row. ValidatingMaster checks the master values
 * separately, and CalculateProductionOrderQuantity shares Quantity out in proportion to position
 * width.
 */
using System;
using System.Collections;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Slitter.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.Products;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCut : BaseEntity
    {
        private string _assemblingCutName = string.Empty;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        /// <summary>
        /// Default picking mode; it decides which rows CanAddPickingRow accepts and which
        /// PickingTypeValiding rejects.
        /// </summary>
        private PickingMode _pickingType = PickingMode.Assigned;
        private uint _quantity;
        private float _rightScrap;
        private float _leftScrap;
        private float _width;
        private float _thickness;
        private string _workcenter;
        private uint _sequence;
        private string _note;
        /// <summary>
        /// Starts as Temp, and RemovePosition only works while the status is still Temp.
        /// </summary>
        private AssemblingCutStatus _status = AssemblingCutStatus.Temp;
        private DateTime? _scheduledDate;
        private DateTime _statusDate;

        /// <summary>
        /// Null until AddPosition, AddPositions or the Positions getter creates it, and reset to
        /// null when RemovePosition empties it; WidthPositionSum and PoEntityRefresh treat null as
        /// having no positions.
        /// </summary>
        private EntityCollection<AssemblingCutPosition> _positions = null;
        /// <summary>
        /// Null until a picking row is added or PickingList is read; RemovePickingRow sets it back
        /// to null once the last row goes.
        /// </summary>
        private EntityCollection<AssemblingCutPicking> _pickingList = null;
        /// <summary>
        /// Pushed to every existing position by the setter, and to new positions only by the
        /// AddPositions overload that takes a secondaryCoil flag.
        /// </summary>
        private byte _slittingProcess;

        #region | Property Get Accessor |

        /// <summary>
        /// First picking row, or null when the list is null or empty; unlike PickingList it never
        /// creates the collection.
        /// </summary>
        public AssemblingCutPicking RawMaterial
        {
            get
            {
                if (_pickingList != null && _pickingList.Count > 0)
                    return _pickingList[0];
                else
                    return null;
            }
        }
        public byte SlittingProcess
        {
            get { return _slittingProcess; }
            // Copies the new value onto each existing position so they stay in step with the cut.
            set 
            {
                _slittingProcess = value;

                if (_positions != null)
                {
                    foreach (AssemblingCutPosition pos in _positions)
                        pos.SlittingProcess = _slittingProcess;
                }
            }
        }
        public EntityCollection<AssemblingCutPicking> PickingList
        {
            get
            {
                // Creating on read lets callers enumerate or add without a null check, though the
                // setter can still store null.
                if (_pickingList == null)
                    _pickingList = new EntityCollection<AssemblingCutPicking>();
                return _pickingList;
            }
            set { _pickingList = value; }
        }
        public EntityCollection<AssemblingCutPosition> Positions
        {
            get
            {
                if (_positions == null) 
                    _positions = new EntityCollection<AssemblingCutPosition>();
                return _positions;
            }
        }
        /// <summary>
        /// Builds a new collection on each read, holding the positions whose SecondaryCoil is true
        /// in Positions order; the items are the same objects, so edits to them show in Positions
        /// too.
        /// </summary>
        public EntityCollection<AssemblingCutPosition> PositionsSecondary
        {
            get
            {                
                EntityCollection<AssemblingCutPosition> entColl = new EntityCollection<AssemblingCutPosition>();
                
                foreach (AssemblingCutPosition pos in Positions)
                {
                    if (pos.SecondaryCoil) entColl.Add(pos);
                }

                return entColl ;
            }
        }
        /// <summary>
        /// Complement of PositionsSecondary: a new collection on each read, holding the positions
        /// whose SecondaryCoil is false.
        /// </summary>
        public EntityCollection<AssemblingCutPosition> PositionsByOpr
        {
            get
            {
                EntityCollection<AssemblingCutPosition> entColl = new EntityCollection<AssemblingCutPosition>();

                foreach (AssemblingCutPosition pos in Positions)
                {
                    if (!pos.SecondaryCoil) entColl.Add(pos);
                }

                return entColl;
            }
        }
        public DateTime? ScheduledDate
        {
            get { return _scheduledDate; }
            set { _scheduledDate = value; }
        }
        public DateTime StatusDate
        {
            get { return _statusDate; }
            set { _statusDate = value; }
        }     
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public AssemblingCutStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public PickingMode PickingType
        {
            get { return _pickingType; }
            set { _pickingType = value; }
        }
        public uint Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public float Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public float LeftScrap
        {
            get { return _leftScrap; }
            set { _leftScrap = value; }
        }
        public float RightScrap
        {
            get { return _rightScrap; }
            set { _rightScrap = value; }
        }     
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }
        public uint Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public string AssemblingCutName
        {
            get { return _assemblingCutName; }
            set { _assemblingCutName = value; }
        }
        public float AvailableWidth
        {
            // Width still free for new positions: coil width minus both scraps minus the widths
            // already placed. Example: Width 1250, LeftScrap 5, RightScrap 5 and positions of 400
            // and 300 give 1250 - 5 - 5 - 700 = 540. The value goes negative if positions exceed
            // the coil.
            get { return (float)(_width - _leftScrap - _rightScrap - WidthPositionSum); }
        }
        public float WidthPositionSum
        {
            get
            {
                float width = 0f;
                // Reads the field rather than Positions, so a cut with no positions sums to 0
                // without creating the collection.
                if (_positions != null)
                {
                    foreach (AssemblingCutPosition pos in _positions)
                    {
                        width += pos.Width;
                    }
                }
                return width;
            }
        }
        /// <summary>
        /// Distinct Po values of the secondary positions, returned as an array sorted in ascending
        /// order.
        /// </summary>
        public string[] SecondaryPo
        {
            get
            {
                ArrayList list = new ArrayList();

                if (this.Positions != null)
                {
                    int index;
                    for (int i = 0; i < this.Positions.Count; i++)
                    {
                        if (this.Positions[i].SecondaryCoil)
                        {
                            index = list.BinarySearch(this.Positions[i].Po); //Serve uma lista ordenada
                            // A negative result is the bitwise complement of the insertion point,
                            // so ~index inserts the value in order and an existing match is
                            // skipped; Po values "B", "A", "B" yield ["A", "B"].
                            if (index < 0)
                                list.Insert(~index, this.Positions[i].Po);
                        }
                    }
                    return (string[])list.ToArray(typeof(string));
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Plain flag that the copy constructor does not carry over; CoilIsReadyString renders it
        /// as text.
        /// </summary>
        public bool CoilIsReady { get; set; }

        /// <summary>
        /// Passes the key "YES" or "NO" to Language.QuickTranslator.Translate and returns what it
        /// gives back.
        /// </summary>
        public string CoilIsReadyString
        {
            get
            {
                if (this.CoilIsReady)
                    return Language.QuickTranslator.Translate("YES");
                else
                    return Language.QuickTranslator.Translate("NO"); 
            }        
        }

        #endregion

        #region | Constructors |

        public AssemblingCut() {}

        /// <summary>
        /// Copies the scalar settings of another cut, SlittingProcess included, but not its
        /// positions, picking list or CoilIsReady; the copy starts with both collections null.
        /// </summary>
        public AssemblingCut(AssemblingCut ac)
        {
            _assemblingCutName = ac.AssemblingCutName;
            _leftScrap = ac.LeftScrap;
            _note = ac.Note;
            _pickingType = ac.PickingType;
            _quantity = ac.Quantity;
            _quantityUM = ac.QuantityUM;
            _rightScrap = ac.RightScrap;
            _scheduledDate = ac.ScheduledDate;
            _sequence = ac.Sequence;
            _slittingProcess = ac.SlittingProcess;
            _status = ac.Status;
            _statusDate = ac.StatusDate;
            _thickness = ac.Thickness;
            _width = ac.Width;
            _workcenter = ac.Workcenter;
        }

        #endregion

        /// <summary>
        /// Appends with no width or status check, keeping whatever Position number the caller set.
        /// </summary>
        public void AddPosition(AssemblingCutPosition assCutPos)
        {
            if (_positions == null)
                _positions = new EntityCollection<AssemblingCutPosition>();

            _positions.Add(assCutPos);
        }
        /// <summary>
        /// Removes the first position whose Position number matches and renumbers the rest 1..n
        /// through Reorder; an unknown number removes nothing. Only allowed while Status is Temp,
        /// otherwise it throws EntityException 10001.
        /// </summary>
        public void RemovePosition(byte position)
        {
            if (_status == AssemblingCutStatus.Temp)
            {
                foreach (AssemblingCutPosition pos in _positions)
                {
                    if (pos.Position == position)
                    {
                        _positions.Remove(pos);
                        Reorder();
                        // Leaves the loop at once, because the collection was just modified.
                        break;
                    }
                }
                // An emptied collection is set back to null, the same state as a cut that never
                // had positions.
                if (_positions.Count == 0)
                {
                    _positions.Clear();
                    _positions = null;
                }
            }
            else
                throw new EntityException("10001", "RemovePosition", "Status is not temp");
        }
        /// <summary>
        /// A cut is complete when it has a width, its positions fill it exactly to two decimals,
        /// and every non-secondary position carries a Po. Example: Width 1250 with scraps 5 and 5
        /// and positions summing 1240.004 leaves AvailableWidth 0.004, which rounds to 0 and
        /// passes.
        /// </summary>
        public bool IsCompleted()
        {
            if (_width == 0f)
                return false;
            else if (Math.Round(AvailableWidth, 2) != 0)
                return false;
            
            // Secondary positions may have an empty Po; only the others need one.
            foreach (AssemblingCutPosition pos in _positions)
            {
                if (!pos.SecondaryCoil && string.IsNullOrEmpty(pos.Po))
                    return false;
            }
        
            return true;
        }
        /// <summary>
        /// Rechecks the whole picking list against the current PickingType: Batch needs a batch
        /// code on every row, while Quantity and Assigned forbid one. Any other mode passes
        /// unchecked.
        /// </summary>
        public void PickingTypeValiding()
        {
            switch (_pickingType)
            {
                case PickingMode.Batch:
                    foreach (AssemblingCutPicking picking in PickingList)
                    {
                        if (string.IsNullOrEmpty(picking.BatchCode))
                            throw new EntityException("10002", "PickingTypeValiding", "Incompatible picking type");
                    }
                    break;
                case PickingMode.Quantity:
                case PickingMode.Assigned: 
                    foreach (AssemblingCutPicking picking in PickingList)
                    {
                        if (!string.IsNullOrEmpty(picking.BatchCode))
                            throw new EntityException("10002", "PickingTypeValiding", "Incompatible picking type");
                    }
                    break;
            }
        }
        /// <summary>
        /// Validates one new row before AddPickingRow adds it, throwing EntityException on failure.
        /// Batch rows need a batch code not yet in the list. Quantity rows need a positive
        /// quantity, no batch code and a new product code. Assigned rows need no batch code and a
        /// new product code. It enumerates _pickingList directly, so the list must already exist.
        /// </summary>
        private void CanAddPickingRow(AssemblingCutPicking pickingRow)
        {
            switch (_pickingType)
            {
                case PickingMode.Batch:
                    // Only an empty string counts as no batch code here, while PickingTypeValiding
                    // also counts null.
                    if (pickingRow.BatchCode == string.Empty)
                        throw new EntityException("10002", "CanAddBomRow", "Incompatible bom type");
                    foreach (AssemblingCutPicking bomRow in _pickingList)
                    {
                        if (bomRow.BatchCode == pickingRow.BatchCode)
                            throw new EntityException("10003", "CanAddBomRow", "Batch already exists");
                    }
                    break;
                case PickingMode.Quantity:
                    if (pickingRow.Quantity <= 0)
                        throw new EntityException("10007", "CanAddBomRow", "Invalid Quantity");
                    else if (pickingRow.BatchCode != string.Empty)
                        throw new EntityException("10002", "CanAddBomRow", "Incompatible bom type");
                    foreach (AssemblingCutPicking bomRow in _pickingList)
                    {
                        if (bomRow.ProductCode == pickingRow.ProductCode)
                            throw new EntityException("10004", "CanAddBomRow", "Product already exists");
                    }
                    break;
                case PickingMode.Assigned:
                    if (pickingRow.BatchCode != string.Empty)
                        throw new EntityException("10002", "CanAddBomRow", "Incompatible bom type");
                    foreach (AssemblingCutPicking bomRow in _pickingList)
                    {
                        if(bomRow.ProductCode == pickingRow.ProductCode)
                            throw new EntityException("10004", "CanAddBomRow", "Product already exists");
                    }
                    break;
            }
        }
        public void AddPickingRow(AssemblingCutPicking pickingRow)
        {
            // The list is created before CanAddPickingRow runs, because that check enumerates
            // _pickingList.
            if (_pickingList == null)
                _pickingList = new EntityCollection<AssemblingCutPicking>();
            CanAddPickingRow(pickingRow);
            
            _pickingList.Add(pickingRow);
        }
        /// <summary>
        /// Builds a picking row from a product only if its RealThickness equals Thickness exactly
        /// and its RealWidth is within 10 of Width; otherwise it throws EntityException 10501.
        /// Example: RealWidth 1250 accepts a cut Width from 1240 to 1260.
        /// </summary>
        public AssemblingCutPicking AddPickingRow(Product product, decimal quantity)
        {
            AssemblingCutPicking picking = null;
            bool ok = product.Features.GetItemToSingle(FeatureCode.RealThickness) == _thickness;
            ok &= _width >= product.Features.GetItemToUInt16(FeatureCode.RealWidth) - 10;
            ok &= _width <= product.Features.GetItemToUInt16(FeatureCode.RealWidth) + 10;

            if (ok)
            {
                picking = new AssemblingCutPicking();

                // A fresh Guid identifies the row for RemovePickingRow.
                picking.PickingId = Guid.NewGuid();
                picking.ProductCode = product.ProductCode;
                picking.ProductDesc = product.ProductDescription;
                picking.ProductGroup = product.ProductGroup;
                picking.ProductVersion = product.Version;
                picking.Quantity = quantity;
                picking.QuantityUM = product.MeasUnit;
                // Shares the product's Features instance, unlike the AssemblingCutPicking
                // constructor that wraps features in a new AbstractFeatures.
                picking.Features = product.Features;

                // BatchCode stays at its empty default, so CanAddPickingRow rejects this row in
                // Batch mode and applies the duplicate product check in the other modes.
                AddPickingRow(picking);
            }
            else
                throw new EntityException("10501", "CanAddBomRow", "Incompatible width or thickness");

            return picking;
        }
        /// <summary>
        /// Removes the first row with the given PickingId and sets the list to null once it is
        /// empty; an unknown id changes nothing.
        /// </summary>
        public void RemovePickingRow(Guid rowId)
        {
            foreach (AssemblingCutPicking pick in _pickingList)
            {
                if (pick.PickingId == rowId)
                {
                    _pickingList.Remove(pick);
                    break;
                }
            }
            if (_pickingList.Count == 0)
            {
                _pickingList.Clear();
                _pickingList = null;
            }
        }
        /// <summary>
        /// Stores the caller's collection itself, with no width check or renumbering, so later
        /// changes through either reference affect both.
        /// </summary>
        public void AddPositions(EntityCollection<AssemblingCutPosition> entColl)
        {
            _positions = entColl;
        }
        /// <summary>
        /// Appends numPositions positions of the given width, numbered on from the current count.
        /// When po is given, poThick must equal Thickness and poWidth must equal width (ERR_0020,
        /// ERR_0021). Positions without a po become secondary, and this overload leaves each
        /// position's SlittingProcess at its default of 1.
        /// </summary>
        public void AddPositions(byte numPositions, float width, string po, string opr, float poWidth, float poThick)
        {
            if (width <= 0 || width > 2000)
                throw new EntityException("10501", "AddPositions", "ERR_0001", new string[] { "WIDTH", "(0 - " + 2000 + "]" });
            if (!string.IsNullOrEmpty(po))
            {
                if (poThick != this._thickness)
                    throw new EntityException("10006", "AddPositions", "ERR_0020", new[] { po });
                if (poWidth != width)
                    throw new EntityException("10006", "AddPositions", "ERR_0021", new[] { po });
            }
            // All new positions together must fit: with AvailableWidth 540, three positions of 200
            // (600) are rejected while two (400) fit.
            if (width * numPositions > AvailableWidth)
                throw new EntityException("10005", "AddPositions", "ERR_0022");

            // Numbering continues after the existing positions, so with two already present three
            // new ones get 3, 4 and 5.
            int index = Positions.Count;
            for (int i = 0; i < numPositions; i++)
            {
                AssemblingCutPosition ace = new AssemblingCutPosition((byte)(index + i + 1), width);
                ace.Po = po;
                ace.Opr = opr;
                ace.SecondaryCoil = string.IsNullOrEmpty(po);
                AddPosition(ace);
            }
        }
        /// <summary>
        /// Same width checks as the po overload, but positions start with empty Po and Opr, take
        /// the cut's SlittingProcess and use secondaryCoil exactly as given.
        /// </summary>
        public void AddPositions(byte numPositions, float width, float poWidth, float poThick, bool secondaryCoil)
        {
            if (width <= 0 || width > 2000)
                throw new EntityException("10501", "AddPositions", "ERR_0001", new string[] { "WIDTH", "(0 - " + 2000 + "]" });
            if (width * numPositions > AvailableWidth)
                throw new EntityException("10005", "AddPositions", "ERR_0022");
    
            int index = Positions.Count;
            for (int i = 0; i < numPositions; i++)
            {
                AssemblingCutPosition ace = new AssemblingCutPosition((byte)(index + i + 1), width);
                ace.Po = string.Empty;
                ace.Opr = string.Empty;
                ace.SlittingProcess = SlittingProcess;
                ace.SecondaryCoil = secondaryCoil;
                AddPosition(ace);
            }
        }
        /// <summary>
        /// Reassigns a position's Po, Opr and secondary flag, applying the same poThick and poWidth
        /// match as AddPositions when po is given; the position's width stays the same and
        /// AvailableWidth is not rechecked.
        /// </summary>
        public void UpdatePosition(AssemblingCutPosition assCutPos, bool secondary, string po, string opr, float poWidth, float poThick)
        {
            if (!string.IsNullOrEmpty(po))
            {
                if (poThick != this._thickness)
                    throw new EntityException("10006", "UpdatePosition", "ERR_0020", new[] { po });
                if (poWidth != assCutPos.Width)
                    throw new EntityException("10006", "UpdatePosition", "ERR_0021", new[] { po });
            }            

            assCutPos.Po = po;
            assCutPos.Opr = opr;
            assCutPos.SecondaryCoil = secondary;
        }
        /// <summary>
        /// Stores the caller's collection itself, without running CanAddPickingRow on its rows.
        /// </summary>
        public void AddPickingList(EntityCollection<AssemblingCutPicking> entColl)
        {
            _pickingList = entColl;
        }
        /// <summary>
        /// Total width of positions with this Po and Opr; by string equality, null arguments match
        /// positions where both values are null.
        /// </summary>
        public float OprTotalWidth(string po, string opr)
        {
            float width = 0f;
            foreach (AssemblingCutPosition pos in _positions)
            {
                if (pos.Po == po && pos.Opr == opr)
                    width += pos.Width;
            }

            return width;
        }
        /// <summary>
        /// Sums only positions of exactly this width, grouping and slitting process, so the result
        /// is width times the number of matches: three 300 positions in grouping 1 and process 1
        /// give 900.
        /// </summary>
        public float OprTotalWidth(float width, ushort posGrouping, byte slittingProcess)
        {
            float acumWidth = 0f;
            foreach (AssemblingCutPosition pos in _positions)
            {
                if (pos.Width == width && pos.PosGrouping == posGrouping && pos.SlittingProcess == slittingProcess)
                    acumWidth += pos.Width;
            }

            return acumWidth;
        }
        /// <summary>
        /// Share of Quantity for the matching positions, in proportion to their width: Quantity
        /// 10000, Width 1250 and a matching total of 900 give 10000 / 1250 * 900 = 7200. A zero
        /// Width returns 0 instead of dividing.
        /// </summary>
        public float CalculateProductionOrderQuantity(float posWidth, ushort posGrouping, byte slittingProcess)
        {
            if (Width > 0)
                return Convert.ToSingle(Quantity) / Width * Convert.ToSingle(OprTotalWidth(posWidth, posGrouping, slittingProcess));
            else
                return 0f;
        }
        /// <summary>
        /// First secondary position with this width, grouping and process that already has a
        /// non-empty Po, or null when there is none.
        /// </summary>
        public AssemblingCutPosition SearchSecondaryCoilPositionNotNull(float width, ushort posGrouping, byte slittingProcess)
        {
            foreach (AssemblingCutPosition pos in _positions)
            {
                if (pos.Width == width && pos.SecondaryCoil && !string.IsNullOrEmpty(pos.Po) && pos.PosGrouping == posGrouping && pos.SlittingProcess == slittingProcess)
                {
                    return pos;
                }
            }

            return null;
        }
        /// <summary>
        /// Numbers positions 1, 2, 3... in collection order, so after removing position 2 of three
        /// the old position 3 becomes 2.
        /// </summary>
        private void Reorder()
        {
            byte index = 1;
            foreach (AssemblingCutPosition pos in Positions)
            {
                pos.Position = index++;
            }
        }
        /// <summary>
        /// Checks the master values: Quantity in (0, 1500000], Thickness in (0, 10], Width in (0,
        /// 2000] and a non-empty Workcenter. It throws EntityException with the field name and
        /// range on the first failure. Quantity is unsigned, so its lower test only catches zero.
        /// </summary>
        public void ValidatingMaster()
        {
            if (_quantity <= 0 || _quantity > 1500000)
                throw new EntityException("10007", "ValidatingMaster", "ERR_0001", new string[] { "QUANTITY", "(0 - " + 1500000 + "]" });
            if (_thickness <= 0 || _thickness > 10)
                throw new EntityException("10008", "ValidatingMaster", "ERR_0001", new string[] { "THICKNESS", "(0 - " + 10 + "]" });
            if (_width <= 0 || _width > 2000)
                throw new EntityException("10501", "ValidatingMaster", "ERR_0001", new string[] { "WIDTH", "(0 - " + 2000 + "]" });
            if (string.IsNullOrEmpty(_workcenter))
                throw new EntityException("10009", "ValidatingMaster", "ERR_0002", new[] { "WORKCENTER" });
        }
        /// <summary>
        /// First position whose Po equals the argument, or null; it reads Positions, so it creates
        /// an empty collection if none existed.
        /// </summary>
        public AssemblingCutPosition GetPositionByProductionOrder(string po)
        {
            foreach (AssemblingCutPosition pos in Positions)
            {
                if (pos.Po == po)
                    return pos;
            }
            return null;
        }
        /// <summary>
        /// Clears PoEntity on every position, so their ProductCodeDesc reads empty until an entity
        /// is assigned again.
        /// </summary>
        public void PoEntityRefresh()
        {
            if (this._positions != null)
            {
                foreach (AssemblingCutPosition position in this._positions)
                {
                    position.PoEntity = null;
                }
            }
        }        
    }
}
