/*
 * Adds only a Pattern string to AssemblingCut, null until assigned; every cut member and rule is
 * inherited unchanged, and the constructor does nothing beyond the base one.
 */
namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutForLoadTemplate : AssemblingCut
    {
        #region |  Variables  |

        private string _pattern = null;

        #endregion

        #region | Property Get Accessor |

        public string Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        #endregion

        #region | Constructor |

        public AssemblingCutForLoadTemplate() 
        {
        
        }

        #endregion

        
    }
}
