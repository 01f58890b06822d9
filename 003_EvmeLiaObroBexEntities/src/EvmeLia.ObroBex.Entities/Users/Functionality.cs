/*
 * Describes one entry in the functional-area tree: its FunctionalArea key, parent area,
 * description key, backslash-separated path, and enabled, help and audit settings. Its position in
 * the tree comes from comparing area with parent (IsRoot) and from path depth (IsModule).
 * IsNotInherited tests one flag bit of an operation mask supplied by the caller. Identity is the
 * FunctionalArea alone.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Users
{
    [DataContract(Namespace = "http://schemas.evmelia.it/Functionality/")]
    public class Functionality : BaseEntity
    {
        #region Private Attribs

        /// <summary>
        /// Bit 30 of an operation mask.
        /// </summary>
        public const int NotInheritedFlag = 0x40000000;

        private FunctionalArea _functionalArea;
        private FunctionalArea _functionalAreaParent;
        private String _descKey;
        private String _path;
        private Boolean _enabled;
        private String _helpKeyword;
        private Boolean _auditEnabled;

        #endregion

        #region Constructor
        public Functionality(FunctionalArea functionalArea, String descKey, String path)
        {
            _functionalArea = functionalArea;
            _descKey = descKey;
            _path = path;
        }

        /// <summary>
        /// Copies all seven fields from the source; GroupPermission's copy constructor relies on
        /// this to duplicate its Functionality.
        /// </summary>
        public Functionality(Functionality copy)
        {
            _functionalArea = copy.FunctionalArea;
            _functionalAreaParent = copy.FunctionalAreaParent;
            _descKey = copy.DescKey;
            _path = copy.Path;
            _enabled = copy.Enabled;
            _helpKeyword = copy.HelpKeyword;
            _auditEnabled = copy.AuditEnabled;
        }
        #endregion

        #region Data Members
        [DataMember]
        public FunctionalArea FunctionalArea
        {
            get { return _functionalArea; }
            set { _functionalArea = value; }
        }

        [DataMember]
        public FunctionalArea FunctionalAreaParent
        {
            get { return _functionalAreaParent; }
            set { _functionalAreaParent = value; }
        }

        [DataMember]
        public String DescKey
        {
            get { return _descKey; }
            set { _descKey = value; }
        }

        public String Description
        {
            // Runs _descKey through Formatter on every read. It is not serialized.
            get { return Formatter.Invoke(_descKey); }
        }

        [DataMember]
        public String Path
        {
            get { return _path; }
            set { _path = value; }
        }

        [DataMember]
        public Boolean Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// HelpKeyword and AuditEnabled lack DataMember, so they do not survive data-contract
        /// serialization.
        /// </summary>
        public String HelpKeyword
        {
            get { return _helpKeyword; }
            set { _helpKeyword = value; }
        }

        public Boolean AuditEnabled
        {
            get { return _auditEnabled; }
            set { _auditEnabled = value; }
        }

        /// <summary>
        /// Restituisce se la funzionalità corrente è un modulo.
        /// </summary>
        public Boolean IsModule()
        {
            // Counts backslash-separated segments and returns true for exactly three. For example,
            // "A\B\C" gives true, while "A\B" and "A\B\C\D" give false. Empty segments count, so
            // "A\B\" also gives three. A null _path throws.
            string[] numLevels = _path.Split('\\');
            return numLevels.Length == 3;
        }

        public Boolean IsRoot
        {
            // A node is a root when its area equals its own parent area.
            get { return _functionalArea == _functionalAreaParent; }
        }

        /// <summary>
        /// Verifica se il permesso non è ereditato dai nodi padre.
        /// </summary>
        public Boolean IsNotInherited(int operation)
        {
            // The flag is a single positive bit, so the AND yields 0 or 0x40000000, and "> 0"
            // works even when operation is negative. For example, 0x40000003 gives true and 0x3
            // gives false.
            return (operation & NotInheritedFlag) > 0;
        }

        #endregion

        /// <summary>
        /// Matches on FunctionalArea only; path, description key and flags are ignored. GetHashCode
        /// uses the same key.
        /// </summary>
        public override bool Equals(object obj)
        {
            Boolean returnValue = false;
            if (obj != null && obj is Functionality)
            {
                Functionality f = (Functionality)obj;
                returnValue = (f.FunctionalArea == this.FunctionalArea);
            }

            return returnValue;
        }

        public override int GetHashCode()
        {
            return this.FunctionalArea.GetHashCode();
        }

    }
}
