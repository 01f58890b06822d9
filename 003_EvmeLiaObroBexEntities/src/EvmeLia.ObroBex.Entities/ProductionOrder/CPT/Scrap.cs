/*
 * Records a discarded item at a workcenter: product identity, origin batch, weight, pieces and
 * meters, timing, shift and operator, issue code and print flag. It also links to the IScrappable
 * it came from. Features come from a protected field that this class only ever clears, so Fault
 * and Note need it to be non-null when read. ReloadFeatures drops the features, optionally after
 * switching the feature group. ScrapContainer is a minimal IScrappable identified by a string id
 * and reports fixed provider names and the Scrap entity type.
 */
using System;

using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;


namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    /// <summary>
    /// PROVVISORIO
    /// Ente per rappresentare un entità scartata (esempio involucro, imballo, materiale vario,...)
    /// </summary>
    public class Scrap : 
        BaseEntity,
        IWorkcenterProfilable 
    {
        #region > Fields <

        private Guid _entityId;

        private string _productGroup;
        private string _productCode;
        private string _productVersion;
        private string _productDesc;

        private string _featureGroup;
        private string _workcenter;
        /// <summary>
        /// Defaults to the local creation time.
        /// </summary>
        private DateTime _insDate = DateTime.Now;

        private string _originBatch;
        private decimal _weight;
        private ushort _pieces;
        private decimal _meters;

        /// <summary>
        /// Start may stay unset, while End is non-nullable and defaults to the creation time, so it
        /// always holds a value.
        /// </summary>
        private DateTime? _start = null;
        private DateTime _end = DateTime.Now;

        private Guid _shiftId;
        private string _shift;
        private Guid _operatorId;
        private string _operator;

        /// <summary>
        /// New scraps default to the Scrap issue code.
        /// </summary>
        private ObroBex.Entities.ApplicationEnums.IssueCode _issue = ObroBex.Entities.ApplicationEnums.IssueCode.Scrap;
        private bool _printed = false;

        private IScrappable _scrappableEntity;
        private string _po;
        private string _opr;

        private string _program;
        private string _programRow;

        /// <summary>
        /// Null until assigned; within this class only ReloadFeatures writes it, and always to
        /// null.
        /// </summary>
        protected AbstractFeatures<FeatureCode> _features = null;
        #endregion

        #region > Public Properties <

        #region> Serializable members <
        public string ProgramRow
        {
            get { return _programRow; }
            set { _programRow = value; }
        }
        public string Program
        {
            get { return _program; }
            set { _program = value; }
        }
        public bool Printed
        {
            get { return _printed; }
            set { _printed = value; }
        }
        public ObroBex.Entities.ApplicationEnums.IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string OriginBatch
        {
            get { return _originBatch; }
            set { _originBatch = value; }
        }
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        #endregion

        public IScrappable ScrappableEntity
        {
            get { return _scrappableEntity; }
            set { _scrappableEntity = value; }
        }
        /// <summary>
        /// Features dello scarto
        /// </summary>
        public virtual AbstractFeatures<FeatureCode> Features
        {
            // No setter, so the features must come from a derived type that sets the protected
            // field or overrides this property.
            get { return _features; }

        }

        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        public Guid OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        public DateTime? Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public DateTime End
        {
            get { return _end; }
            set { _end = value; }
        }

        public Guid EntityId
        {
            get { return _entityId; }
            set { _entityId = value; }
        }

        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public ushort Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        public decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }

        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        /// <summary>
        /// Restituisce il testo del difetto
        /// </summary>
        public string Fault
        {
            get
            {
                // Returns the description of the Fault feature's value, or an empty string when no
                // such feature exists. Features itself must be non-null.
                Feature<FeatureCode> f = Features.GetItem(Evmelia.ObroBex.Entities.Features.FeatureCode.Fault);

                if (f != null)
                {
                    return f.DataValueDesc;
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Restituisce il testo della nota
        /// </summary>
        public string Note
        {
            get
            {
                // Delegates to the feature collection's string lookup for the Note code, with no
                // null check on Features.
                return Features.GetItemToString(FeatureCode.Note);
            }
        }
        #endregion

        #region > Methods <

        /// <summary>
        /// Ricarica le features
        /// </summary>
        public void ReloadFeatures()
        {
            // Only clears the cached features; anything rebuilding them must read them again
            // through Features afterwards.
            _features = null;
        }

        /// <summary>
        /// Ricarica le features di uno scarto con group differente
        /// </summary>
        /// <param name="featGrp"></param>
        public void ReloadFeatures(string featGrp)
        {
            // The group is set before the clear so that the next load picks up the new group.
            _featureGroup = featGrp;
            ReloadFeatures();
        }
        #endregion

        // +++ Implements IWorkcenterProfilable +++
        public string OwnerName
        {
            // The owner is the scrap's workcenter; the setter throws NotSupportedException, so the
            // owner can only change through Workcenter.
            get { return _workcenter; }
            set { throw new NotSupportedException(); }
        }
        // --- Implements IWorkcenterProfilable ---
    }

    /// <summary>
    /// Minimal scrappable source identified only by its string id.
    /// </summary>
    public class ScrapContainer : IScrappable
    {
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public ScrapContainer(string id)
        {
            _id = id;
        }

        /// <summary>
        /// Leaves Id null until set through the property.
        /// </summary>
        public ScrapContainer()
        { 
        }

        #region IEntity Members

        public object Name1
        {
            // The id is the only identifying name; Name2, Name3 and Name4 always return null.
            get { return _id; }
        }

        public object Name2
        {
            get { return null; }
        }
        public object Name3
        {
            get { return null; }
        }
        public object Name4
        {
            get { return null; }
        }
        public string ProviderAssemblyName
        {
            // Fixed assembly and type name strings that identify the data provider for this
            // entity.
            get { return "Evmelia.ObroBex.Data.SqlServer.ProductionOrder"; }
        }
        public string ProviderTypeName
        {
            get { return "Evmelia.ObroBex.Data.SqlServer.ProductionOrder.CPT.ScrapContainerProvider"; }
        }
        public ObroBex.Entities.ApplicationEnums.EntityType TypeOfEntity
        {
            // Always reports the Scrap entity type, whatever the id.
            get { return ObroBex.Entities.ApplicationEnums.EntityType.Scrap; }
        }

        #endregion
    }
}
