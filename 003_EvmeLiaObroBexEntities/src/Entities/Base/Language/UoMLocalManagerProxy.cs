/*
 * Exposes unit-of-measure lookups through one static IUoMLocalManager slot, and defines the tag
 * and tag detail entities that GetTag returns. The slot starts null, so LocUmMan must be assigned
 * before DefaultUMSystem or GetTag is used; otherwise both throw NullReferenceException. UoMTag
 * groups details under a name with an enabled flag and a default system. Each UoMTagDetail holds a
 * unit, a decimal digit count and a step size.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Language
{
    public static class UoMLocalManagerProxy
    {
        private static IUoMLocalManager _locUmMan = null;

        public static IUoMLocalManager LocUmMan
        {
            get { return _locUmMan; }
            set { _locUmMan = value; }
        }

        public static Entities.Base.ApplicationEnums.UoMSystem DefaultUMSystem
        {
            get { return _locUmMan.DefaultUMSystem; }
        }

        public static UoMTagDetail GetTag(string umTag)
        {
            return _locUmMan.GetTag(umTag);
        }
    }

    public class UoMTag : BaseEntity
    {
        protected EntityCollection<UoMTagDetail> _details = null;
        public virtual EntityCollection<UoMTagDetail> Details
        {
            get { return _details; }
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
        public Entities.Base.ApplicationEnums.UoMSystem DefaultUMSystem { get; set; }

        #region --- Constructors ---

        public UoMTag()
            : base()
        { }

        #endregion
    }

    public class UoMTagDetail : BaseEntity
    {
        public string TagName { get; set; }
        public Entities.Base.ApplicationEnums.UoM UnitMeasure { get; set; }
        public Byte DecimalDigits { get; set; }
        public Double UpDownStep { get; set; }

        #region --- Constructors ---

        public UoMTagDetail()
            : base()
        { }

        #endregion
    }
}
