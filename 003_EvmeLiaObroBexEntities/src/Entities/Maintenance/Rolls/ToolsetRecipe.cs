/*
 * Represents a toolset recipe whose scalar properties are bound to RRC_ columns through
 * FillerProperty, together with the collection of ToolsetRecipeRoll entries that belong to it. The
 * recipe name is an underscore-joined string of workcenter, toolset id, thickness, quality,
 * production class, norm and an optional custom text. EncodeRecipeName builds that name;
 * DecodeRecipeName and the two Get helpers split it; ProdClass and Norm read segments back out of
 * Id. The roll lookups search Rolls and throw MissingRollException instead of returning nothing,
 * and equality and hashing depend on Id alone.
 */
using System;
using System.Linq;
using System.Text;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Net.Conversion;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    /// <summary>
    /// Wrapper per il toolset
    /// </summary>
    public class ToolsetRecipe : BaseEntity
    {
        /// <summary>
        /// Carattere di separazione degli elementi del name in id
        /// </summary>
        public const char IdSeparator = '_';

        public const string COLUMN_NAME_ID = "RRC_ID";
        public const string COLUMN_NAME_DESCRIPTION = "RRC_DESCRIPTION";
        /// <summary>
        /// Unlike the other column names, the thickness and freeze column names are private, so
        /// outside code cannot refer to them. They are still used by the FillerProperty attributes
        /// below.
        /// </summary>
        private const string COLUMN_NAME_THICKNESS = "RRC_THICKNESS";
        public const string COLUMN_NAME_QUALITY = "RRC_QUALITY";
        public const string COLUMN_NAME_TOOLSET_ID = "RRC_EX_TOOLSET_ID";
        public const string COLUMN_NAME_WORKCENTER = "RRC_EX_WORKCENTER";
        public const string COLUMN_SPEED_TRIM_FOR = "RRC_SPEED_TRIM_FOR";
        public const string COLUMN_SPEED_TRIM_FIN = "RRC_SPEED_TRIM_FIN";
        public const string COLUMN_SPEED_TRIM_CAL = "RRC_SPEED_TRIM_CAL";
        public const string COLUMN_SETUP_RECIPE = "RRC_SETUP_RECIPE";
        private const string COLUMN_NAME_FREEZE = "RRC_FREEZE";

        public const string COLUMN_NAME_LAST_UPDATE = "RRC_UPD_DATE";

        #region Variables

        private string _id = string.Empty;

        private string _description = string.Empty;

        private decimal _thickness = default(decimal);

        private string _quality = string.Empty;

        private string _toolsetId = string.Empty;

        private string _workcenter = string.Empty;
       
        private decimal _speedTrimForming = default(decimal);

        private decimal _speedTrimFinishing = default(decimal);

        private decimal _speedTrimCalibrating = default(decimal);

        private bool _theoretical = false;

        private bool _setupRecipe = false;

        private bool _freeze = false;

        /// <summary>
        /// Holds the construction time until a filled value or CopyMasterInfo overwrites it.
        /// </summary>
        private DateTime _lastUpdate = DateTime.Now;

        /// <summary>
        /// These two fields feed EncodeRecipeName and are set by the full constructor, SetClassNorm
        /// and CopyMasterInfo. The ProdClass and Norm properties do not read them; they parse Id
        /// instead.
        /// </summary>
        private string _prodClass = string.Empty;

        private string _norm = string.Empty;

        /// <summary>
        /// Stays null unless assigned through Rolls or created by the copy constructor. GetRoll and
        /// GetRolls enumerate it.
        /// </summary>
        protected EntityCollection<ToolsetRecipeRoll> _rolls;

        #endregion

        #region Properties

        #region Columns

        [FillerProperty(COLUMN_NAME_ID)]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [FillerProperty(COLUMN_NAME_DESCRIPTION)]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        [FillerProperty(COLUMN_NAME_THICKNESS)]
        public decimal Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }

        [FillerProperty(COLUMN_NAME_QUALITY)]
        public string Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                _quality = value;
            }
        }

        [FillerProperty(COLUMN_NAME_TOOLSET_ID)]
        public string ToolsetId
        {
            get
            {
                return _toolsetId;
            }
            set
            {
                _toolsetId = value;
            }
        }

        [FillerProperty(COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get
            {
                return _workcenter;
            }
            set
            {
                _workcenter = value;
            }
        }

        [FillerProperty(COLUMN_SPEED_TRIM_FOR)]
        public decimal SpeedTrimForming
        {
            get { return _speedTrimForming; }
            set { _speedTrimForming = value; }
        }

        [FillerProperty(COLUMN_SPEED_TRIM_FIN)]
        public decimal SpeedTrimFinishing
        {
            get { return _speedTrimFinishing; }
            set { _speedTrimFinishing = value; }
        }

        [FillerProperty(COLUMN_SPEED_TRIM_CAL)]
        public decimal SpeedTrimCalibrating
        {
            get { return _speedTrimCalibrating; }
            set { _speedTrimCalibrating = value; }
        }

        /// <summary>
        /// Theoretical and SetupRecipe carry no FillerProperty attribute, so that mechanism does
        /// not bind them to a column. They keep their false default unless set in code or copied by
        /// CopyMasterInfo.
        /// </summary>
        public bool Theoretical
        {
            get { return _theoretical; }
            set { _theoretical = value; }
        }

        public bool SetupRecipe
        {
            get { return _setupRecipe; }
            set { _setupRecipe = value; }
        }

        [FillerProperty(COLUMN_NAME_FREEZE)]
        public bool Freeze
        {
            get { return _freeze; }
            set { _freeze = value; }
        }

        [FillerProperty(COLUMN_NAME_LAST_UPDATE)]
        public DateTime LastUpdate
        {
            get
            {
                return _lastUpdate;
            }
            set
            {
                _lastUpdate = value;
            }
        }

        #endregion

        #region Relations

        public virtual EntityCollection<ToolsetRecipeRoll> Rolls
        {
            get
            {
                return _rolls;
            }
            set
            {
                _rolls = value;
            }
        }

        public virtual string ProdClass
        {
            get
            {
                // Reads the fifth underscore-separated segment of Id. For example,
                // "W1_T7_3.5_Q1_PC_NR" splits into six parts and yields "PC". An empty Id splits
                // into a single empty part, so the result is empty.
                string[] splitted = _id.Split(IdSeparator);
                return splitted.Length > 4 ? splitted[4] : string.Empty;
            }
        }

        public virtual string Norm
        {
            get
            {
                // Same split as ProdClass, taking the sixth segment: "W1_T7_3.5_Q1_PC_NR" yields
                // "NR". Any Id with fewer than six segments yields an empty string.
                string[] splitted = _id.Split(IdSeparator);
                return splitted.Length > 5 ? splitted[5] : string.Empty;
            }
        }
        #endregion
        #endregion
        public void SetClassNorm(string prodClass, string norm)
        {
            // Only these private fields change. Id, and therefore the ProdClass and Norm
            // properties, stay as they were until a newly encoded name is assigned to Id.
            this._prodClass = prodClass;
            this._norm = norm;
        }
        #region Constructors

        public ToolsetRecipe()
        {

        }

        public ToolsetRecipe(string description, string toolsetId, decimal thickness, string quality, string workcenter, string prodClass, string norm)
        {
            // Id is not set here and remains empty; EncodeRecipeName can build a name from the
            // values passed in.
            this._description = description;
            this._toolsetId = toolsetId;
            this._thickness = thickness;
            this._quality = quality;
            this._workcenter = workcenter;
            this._prodClass = prodClass;
            this._norm = norm;
        }
        #endregion

        #region Copy constructors

        public ToolsetRecipe(ToolsetRecipe entity)
        {
            // Scalar fields, including the private class and norm, come across first. The source's
            // rolls are then wrapped in a new EntityCollection, so this recipe gets its own
            // collection object.
            this.CopyMasterInfo(entity);
            this._rolls = new EntityCollection<ToolsetRecipeRoll>(entity.Rolls);
        }

        public override BaseEntity CreateClone()
        {
            // Serves as the polymorphic BaseEntity clone by going through the copy constructor.
            return new ToolsetRecipe(this);
        }

        #endregion

        #region Overrides
        public override bool Equals(object obj)
        {
            // Two recipes are equal when their Id strings match, regardless of any other field or
            // of the rolls. This matches GetHashCode below, which hashes Id.
            if (obj != null && obj is ToolsetRecipe && ((ToolsetRecipe)obj).Id == this._id)
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
        #endregion

        public void CopyMasterInfo(ToolsetRecipe entity)
        {
            this._id = entity.Id;
            this._description = entity.Description;
            this._thickness = entity.Thickness;
            this._quality = entity.Quality;
            this._toolsetId = entity.ToolsetId;
            this._workcenter = entity.Workcenter;
            this._prodClass = entity._prodClass;
            this._norm = entity._norm;
            this._speedTrimForming = entity.SpeedTrimForming;
            this._speedTrimFinishing = entity.SpeedTrimFinishing;
            this._speedTrimCalibrating = entity.SpeedTrimCalibrating;
            this._theoretical = entity.Theoretical;
            this._setupRecipe = entity.SetupRecipe;
            this._freeze = entity.Freeze;
            this._lastUpdate = entity.LastUpdate;
        }

        /// <summary>
        /// Builds workcenter_toolset_thickness_quality_class_norm and appends _customText only when
        /// it is non-empty, giving six or seven segments, the two counts DecodeRecipeName accepts.
        /// The format depends on no part containing IdSeparator, since an extra '_' changes the
        /// segment count that the decoders check. Thickness is written with
        /// ConversionUtilities.DecimalToString, and DecodeRecipeName reads it back with
        /// StringToDecimal.
        /// </summary>
        public string EncodeRecipeName(string customText)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Workcenter);
            sb.Append(IdSeparator);
            sb.Append(ToolsetId);
            sb.Append(IdSeparator);
            sb.Append(ConversionUtilities.DecimalToString(Thickness));
            sb.Append(IdSeparator);
            sb.Append(Quality);
            sb.Append(IdSeparator);
            sb.Append(_prodClass);
            sb.Append(IdSeparator);
            sb.Append(_norm);

            if (!string.IsNullOrEmpty(customText))
            {
                sb.Append(IdSeparator);
                sb.Append(customText);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Joins the two halves produced by GetWrkToolIdThickQuality and GetClassNormCustomText
        /// with a single separator. For "W1_T7_3.5_Q1_PC_NR" the halves are "W1_T7_3.5_Q1" and
        /// "PC_NR", and joining them gives the original name back. If both halves are empty, the
        /// result is just "_".
        /// </summary>
        public static string EncodeRecipeName(string WrkToolIdThickQuality, string ClassNormCustomText)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(WrkToolIdThickQuality);
            sb.Append(IdSeparator);
            sb.Append(ClassNormCustomText);
            return sb.ToString();
        }

        public static void DecodeRecipeName(string recipeName, out string workcenter, out string toolsetId, out decimal thickness, out string quality, out string norm, out string prdtClass, out string customText)
        {
            // Only names of exactly six or seven segments are decoded, and the seventh, when
            // present, is the custom text. Segment 4 is the production class and segment 5 the
            // norm, even though the out parameters list norm first. Any other count returns empty
            // strings and a thickness of -1, so -1 marks a name that did not decode.
            string[] splitted = recipeName.Split(IdSeparator);
            if (splitted.Length == 7)
            {
                workcenter = splitted[0];
                toolsetId = splitted[1];
                thickness = ConversionUtilities.StringToDecimal(splitted[2]);
                quality = splitted[3];
                norm = splitted[5];
                prdtClass = splitted[4];
                customText = splitted[6];
            }
            else if (splitted.Length == 6)
            {
                workcenter = splitted[0];
                toolsetId = splitted[1];
                thickness = ConversionUtilities.StringToDecimal(splitted[2]);
                quality = splitted[3];
                norm = splitted[5];
                prdtClass = splitted[4];
                customText = string.Empty;
            }
            else
            {
                workcenter = string.Empty;
                toolsetId = string.Empty;
                thickness = Decimal.MinusOne;
                quality = string.Empty;
                norm = string.Empty;
                prdtClass = string.Empty;
                customText = string.Empty;
            }
        }

        public static string GetWrkToolIdThickQuality(string recipeName)
        {
            string WrkToolIdThickQuality = string.Empty;
            string[] splitted = recipeName.Split(IdSeparator);
            // Returns the first four segments rejoined, or an empty string when the name does not
            // have six or seven segments.
            if (splitted.Length == 7 || splitted.Length == 6)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(splitted[0]);
                sb.Append(IdSeparator);
                sb.Append(splitted[1]);
                sb.Append(IdSeparator);
                sb.Append(splitted[2]);
                sb.Append(IdSeparator);
                sb.Append(splitted[3]);
                WrkToolIdThickQuality = sb.ToString();
            }
            return WrkToolIdThickQuality;
        }

        public static string GetClassNormCustomText(string recipeName)
        {
            string ClassNormCustomText = string.Empty;
            string[] splitted = recipeName.Split(IdSeparator);
            // Class and norm are always segments 4 and 5. With seven segments, the custom text is
            // appended as a third part: "W1_T7_3.5_Q1_PC_NR_X" gives "PC_NR_X". Other counts give
            // an empty string.
            if (splitted.Length == 6)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(splitted[4]);
                sb.Append(IdSeparator);
                sb.Append(splitted[5]);
                ClassNormCustomText = sb.ToString();
            }
            else if (splitted.Length == 7)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(splitted[4]);
                sb.Append(IdSeparator);
                sb.Append(splitted[5]);
                sb.Append(IdSeparator);
                sb.Append(splitted[6]);
                ClassNormCustomText = sb.ToString();
            }
            return ClassNormCustomText;
        }

        public ToolsetRecipeRoll GetRoll(string rollId)
        {
            // Returns the first roll whose RollId matches exactly. On a miss it throws instead of
            // returning null, and the exception carries this recipe's ToolsetId and the requested
            // id.
            var rrr = this.Rolls.FirstOrDefault(r => r.RollId == rollId);

            if (rrr == null)
            {
                MissingRollException mpex = new MissingRollException();
                mpex.SearchType = RollSearchType.ById;
                mpex.ToolsetId = this.ToolsetId;
                mpex.RollId = rollId;
                throw mpex;
            }

            return rrr;
        }

        public ToolsetRecipeRoll GetRoll(string section, string location, string verticalPosition, string horizontalPosition)
        {
            // All four coordinates must match. The first match is returned, and a miss throws
            // MissingRollException tagged RollSearchType.General with every searched value.
            var rrr = this.Rolls.FirstOrDefault(r => r.Section == section && r.Location == location && r.HorizontalPosition == horizontalPosition && r.VerticalPosition == verticalPosition);

            if (rrr == null)
            {
                MissingRollException mrex = new MissingRollException();
                mrex.SearchType = RollSearchType.General;
                mrex.ToolsetId = this.ToolsetId;
                mrex.Section = section;
                mrex.Location = location;
                mrex.VerticalPosition = verticalPosition;
                mrex.HorizontalPosition = horizontalPosition;
                throw mrex;
            }

            return rrr;
        }

        public EntityCollection<ToolsetRecipeRoll> GetRolls(string section, string location)
        {
            // Collects every roll in the given section and location into a new EntityCollection.
            // An empty result throws with search type LocationAndSection, so callers never receive
            // an empty collection.
            EntityCollection<ToolsetRecipeRoll> rrrColl =
                new EntityCollection<ToolsetRecipeRoll>(this.Rolls.Where(r => r.Section == section && r.Location == location));

            if (!rrrColl.Any())
            {
                MissingRollException mrex = new MissingRollException();
                mrex.SearchType = RollSearchType.LocationAndSection;
                mrex.ToolsetId = this.ToolsetId;
                mrex.Section = section;
                mrex.Location = location;
                throw mrex;
            }

            return rrrColl;
        }
    }
}
