/*
 * Stores a reusable cut layout: master width, scraps, thickness, quantity and the width and
 * secondary flag of each position, without Po values or picking rows. One constructor captures a
 * layout from an existing AssemblingCut, and CreateAssemblingCut builds a fresh cut back from it.
 * As in the cut, positions are created lazily, set back to null when RemovePosition empties them
 * and renumbered 1..n by Reorder after a removal. AddPositions rejects new positions whose total
 * width no longer fits AvailableWidth.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Slitter.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutTemplate : BaseEntity
    {
        private string _templateName = string.Empty;
        private string _Description;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private uint _quantity;
        private float _rightScrap;
        private float _leftScrap;
        private float _width;
        private float _thickness;
        private string _note;
        private AssemblingCutTemplateStatus _status = AssemblingCutTemplateStatus.Temp;
        private DateTime _statusDate;

        /// <summary>
        /// Null until a position is added or Positions is read; AvailableWidth treats null as
        /// having no positions.
        /// </summary>
        private EntityCollection<AssemblingCutTemplatePosition> _positions = null;

        #region | Property Get Accessor |

        public EntityCollection<AssemblingCutTemplatePosition> Positions
        {
            get
            {
                if (_positions == null)
                    _positions = new EntityCollection<AssemblingCutTemplatePosition>();
                return _positions;
            }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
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
        public AssemblingCutTemplateStatus Status
        {
            get { return _status; }
            set { _status = value; }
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
        public string TemplateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }
        /// <summary>
        /// Same formula as AssemblingCut.AvailableWidth: Width 1000 with scraps 10 and 10 and two
        /// positions of 300 leaves 380.
        /// </summary>
        public float AvailableWidth
        {
            get  
            {
                float width = (float)(_width - _leftScrap - _rightScrap);
                if (_positions != null)
                {
                    foreach (AssemblingCutTemplatePosition pos in _positions)
                    {
                        width -= pos.Width;
                    }
                }
                return width; 
            }
        }

        #endregion

        #region | Constructors |

        public AssemblingCutTemplate() { }
        /// <summary>
        /// Copies the cut's master values and, for each of its positions, the number, width and
        /// secondary flag; Po, Opr, Workcenter, Status and picking rows are not kept. Reading
        /// assCut.Positions creates an empty collection on the cut if it had none.
        /// </summary>
        public AssemblingCutTemplate(string templateName, AssemblingCut assCut)
        {
            _templateName = templateName;
            _Description = string.Empty;
            _quantity = assCut.Quantity;
            _quantityUM = assCut.QuantityUM;
            _rightScrap = assCut.RightScrap;
            _leftScrap = assCut.LeftScrap;
            _width = assCut.Width;
            _thickness = assCut.Thickness;
            _note = assCut.Note;
            
            foreach (AssemblingCutPosition position in assCut.Positions)
            {
                AssemblingCutTemplatePosition position_ = new AssemblingCutTemplatePosition(position);
                AddPosition(position_);
            }
        }

        #endregion

        public void AddPosition(AssemblingCutTemplatePosition templatePos)
        {
            if (_positions == null)
                _positions = new EntityCollection<AssemblingCutTemplatePosition>();

            _positions.Add(templatePos);
        }
        /// <summary>
        /// Unlike AssemblingCut.RemovePosition there is no status check: a matching number is
        /// removed, the rest are renumbered and an emptied collection is set back to null.
        /// </summary>
        public void RemovePosition(byte position)
        {
            foreach (AssemblingCutTemplatePosition pos in _positions)
            {
                if (pos.Position == position)
                {
                    _positions.Remove(pos);
                    Reorder();
                    break;
                }
            }
            if (_positions.Count == 0)
            {
                _positions.Clear();
                _positions = null;
            }
        }
        /// <summary>
        /// Builds a new cut with this template's master values and one position per template
        /// position, carrying only number, width and secondary flag. The cut's Workcenter is left
        /// unset and its Status stays at the default Temp, so RemovePosition works on it.
        /// </summary>
        public AssemblingCut CreateAssemblingCut()
        {
            AssemblingCut assCut = new AssemblingCut();

            assCut.LeftScrap = _leftScrap;
            assCut.Note = _note;
            assCut.Quantity = _quantity;
            assCut.QuantityUM = _quantityUM;
            assCut.RightScrap = _rightScrap;
            assCut.Thickness = _thickness;
            assCut.Width = _width;

            if (_positions != null)
            {
                assCut.Positions.Clear();
                foreach (AssemblingCutTemplatePosition ts_pos in _positions)
                {
                    AssemblingCutPosition pos = new AssemblingCutPosition();
                    pos.SecondaryCoil = ts_pos.SecondaryCoil;
                    pos.Position = ts_pos.Position;
                    pos.Width = ts_pos.Width;

                    assCut.AddPosition(pos);
                }
            }

            return assCut;
        }
        /// <summary>
        /// Stores the caller's collection itself, with no width check or renumbering.
        /// </summary>
        public void AddPositions(EntityCollection<AssemblingCutTemplatePosition> entityCollection)
        {
            _positions = entityCollection;
        }
        /// <summary>
        /// Appends positions numbered after the current count, provided their total width fits
        /// AvailableWidth (SLI_0002); unlike the cut's overloads it does not check each width
        /// against a range.
        /// </summary>
        public void AddPositions(byte numPositions, float width, bool secondary)
        {
            if (width * numPositions > AvailableWidth)
                throw new EntityException("10005", "AddPositions", "SLI_0002");
            
            int index = Positions.Count;
            for (int i = 0; i < numPositions; i++)
            {
                AssemblingCutTemplatePosition pos = new AssemblingCutTemplatePosition((byte)(index + i + 1), width);
                pos.SecondaryCoil = secondary;
                AddPosition(pos);
            }
        }
        /// <summary>
        /// Public, so callers can renumber after their own edits; the int counter is cast to byte
        /// for each number.
        /// </summary>
        public void Reorder()
        {
            int index = 1;
            foreach (AssemblingCutTemplatePosition pos in Positions)
            {
                pos.Position = (byte)index++;
            }
        }
    }
}
