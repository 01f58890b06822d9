using System;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// stringa visualizzata all'usr
    /// </summary>
    public class LocalTextAttribute: System.Attribute
    {

        private string _localKey = string.Empty;
        
        /// <summary>
        /// Key passed to QuickTranslator.Translate by BaseEnum.LocalText. It is used only if the
        /// member also has DbTextAttribute.
        /// </summary>
        public LocalTextAttribute(string localKey)
        {
            _localKey = localKey;
        }
        
        public string LocalKey
        {
            get{return _localKey;}
        }


    }
}
