/*
 * Holds the number, width and secondary flag of one template position, the only values a template
 * takes from an AssemblingCutPosition and gives back in AssemblingCutTemplate.CreateAssemblingCut.
 */
namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutTemplatePosition : BaseEntity
    {
        private float _width = 0f;
        /// <summary>
        /// Defaults to false, the opposite of AssemblingCutPosition's default.
        /// </summary>
        private bool _secondaryCoil = false;
        private byte _position;

        #region | Property Get Accessor |

        public bool SecondaryCoil
        {
            get { return _secondaryCoil; }
            set { _secondaryCoil = value; }
        }
        public float Width
        {
            get { return _width; }
            set { _width = value;}
        }
        public byte Position
        {
            get { return _position; }
            set { _position = value; }
        }

        #endregion

        #region | Constructors |

        public AssemblingCutTemplatePosition() { }
        public AssemblingCutTemplatePosition(byte position, float width)
        {
            _position = position;
            _width = width;
        }
        /// <summary>
        /// Takes Position, Width and SecondaryCoil from a cut position and leaves its other values
        /// behind.
        /// </summary>
        public AssemblingCutTemplatePosition(AssemblingCutPosition assCutPos)
        {
            _position = assCutPos.Position;
            _width = assCutPos.Width;
            _secondaryCoil = assCutPos.SecondaryCoil;
        }

        #endregion
    }
}
