/*
 * Represents one slice of a cut: its number, width, Po and Opr, secondary flag, slitting process
 * and grouping, plus an optional ProductionOrder entity used only for display text. A new position
 * starts as secondary with slitting process 1, and AssemblingCut overwrites these values as it
 * adds positions. The copy constructor carries the plain values but not the entity.
 */
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutPosition : BaseEntity    
    {
        private float _width = 0f;
        /// <summary>
        /// Kept apart from Width and never derived from it; the copy constructor does not carry it
        /// over.
        /// </summary>
        private float _originalWidth = 0f;
        private byte _position;
        private string _po = null;
        private string _opr = null;
        /// <summary>
        /// Defaults to true, whereas AssemblingCutTemplatePosition defaults to false.
        /// </summary>
        private bool _secondaryCoil = true;
        /// <summary>
        /// Starts at 1; the SlittingProcess setter of AssemblingCut and its secondaryCoil
        /// AddPositions overload overwrite it.
        /// </summary>
        private byte _slittingProcess = 1;
        private string _dutyCycleTemplate;
        private ushort _posGrouping = new ushort();
        /// <summary>
        /// Protected and exposed through a virtual property, so a subclass can override how the
        /// entity is read or stored.
        /// </summary>
        protected ProductionOrder.PO.ProductionOrder _poEntity;
        private string _nextStep;
        private string _productCodeDesc;
        private string _note;

        #region | Property Get Accessor |

        /// <summary>
        /// Rebuilt from PoEntity on every read as "ProductCode : ProductDesc", or empty when there
        /// is no entity, so the next read replaces any value assigned through the setter.
        /// </summary>
        public string ProductCodeDesc
        {
            get
            {
                if (PoEntity != null)
                    _productCodeDesc = PoEntity.ProductCode + " : " + PoEntity.ProductDesc;
                else
                    _productCodeDesc = string.Empty;

                return _productCodeDesc;
            }
            set { _productCodeDesc = value; }
        }
        public virtual ProductionOrder.PO.ProductionOrder PoEntity
        {
            get { return _poEntity; }
            set { _poEntity = value; }
        }
        public byte SlittingProcess
        {
            get { return _slittingProcess; }
            set { _slittingProcess = value; }
        }
        public ushort PosGrouping
        {
            get { return _posGrouping; }
            set { _posGrouping = value; }
        }
        public string DutyCycleTemplate
        {
            get { return _dutyCycleTemplate; }
            set { _dutyCycleTemplate = value; }
        }
        public bool SecondaryCoil
        {
            get{ return _secondaryCoil; }
            set{ _secondaryCoil = value; }
        }
        public string Opr
        {
            get{ return _opr; }
            set{ _opr = value; }
        }
        public string Po
        {
            get{ return _po; }
            set{ _po = value; }
        }
        public float Width
        {
            get{ return _width; }
            set{ _width = value; }
        }
        public byte Position
        {
            get{ return _position; }
            set{ _position = value; }
        }
        public float OriginalWidth
        {
            get { return _originalWidth; }
            set { _originalWidth = value; }
        }
        public string NextStep
        {
            get { return _nextStep; }
            set { _nextStep = value; }
        }
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        #endregion

        #region | Constructors |

        public AssemblingCutPosition() {}

        public AssemblingCutPosition(byte position, float width)
        {
            _position = position;
            _width = width;
        }

        /// <summary>
        /// Copies all fields except OriginalWidth, PoEntity and ProductCodeDesc, so the copy has no
        /// entity until one is assigned.
        /// </summary>
        public AssemblingCutPosition(AssemblingCutPosition acp)
        {
            _dutyCycleTemplate = acp.DutyCycleTemplate;
            _opr = acp.Opr;
            _po = acp.Po;
            _posGrouping = acp.PosGrouping;
            _position = acp.Position;
            _secondaryCoil = acp.SecondaryCoil;
            _slittingProcess = acp.SlittingProcess;
            _width = acp.Width;
            _nextStep = acp.NextStep;
            _note = acp.Note;
        }

        #endregion
    }
}
