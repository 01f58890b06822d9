/*
 * Represents one roll's placement inside a toolset recipe, bound to RRR_ columns through
 * FillerProperty: recipe and roll ids, section, location, vertical and horizontal position, grove
 * diameter, thickness and two sets of theoretical and real positions. Delta and Delta2 are real
 * minus theoretical. RealPositionGround and RealPositionGround2 shift the ground theoretical
 * positions by those deltas unless SetTheoreticalRol has marked the roll theoretical. Instances
 * are built empty for column filling, copied from another entry, or derived from a ToolsetRoll
 * with caller-supplied positions. Equality rests on recipe id, the four placement strings and
 * thickness.
 */
using Evmelia.ObroBex.Entities.Base.Application;
using System.Windows;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    /// <summary>
    /// Wrapper per tab rec-tol
    /// </summary>
    public class ToolsetRecipeRoll:BaseEntity
    {
        public const string COLUMN_NAME_RECIPE_ID = "RRR_EX_RECIPE_ID";
        public const string COLUMN_NAME_ROLL_ID = "RRR_EX_ROLL_ID";
        public const string COLUMN_NAME_ROLL_TOOLSET_ID = "RRR_EX_ROLL_TOLLSET_ID";
        public const string COLUMN_NAME_SECTION = "RRR_SECTION";
        public const string COLUMN_NAME_LOCATION = "RRR_LOCATION";
        public const string COLUMN_NAME_RRR_VERTICAL_POSITION = "RRR_VERTICAL_POSITION";
        public const string COLUMN_NAME_RRR_HORIZONTAL_POSITION = "RRR_HORIZONTAL_POSITION";
        public const string COLUMN_NAME_THICKNESS = "RRR_THICKNESS"; 
        public const string COLUMN_NAME_GROVE_DIAMETER = "RRR_GROVE_DIAMETER";
        public const string COLUMN_NAME_THEORETICAL_POSITION = "RRR_THEORETICAL_POSITION";
        public const string COLUMN_NAME_REAL_POSITION = "RRR_REAL_POSITION";

        public const string COLUMN_NAME_THEORETICAL_POSITION_2 = "RRR_THEORETICAL_POSITION_2";
        public const string COLUMN_NAME_REAL_POSITION_2 = "RRR_REAL_POSITION_2";

        public const string COLUMN_NAME_SPECIAL_POSITION = "RRR_SPECIAL_POSITION";
        public const string COLUMN_NAME_SPEED_TRIM = "RRR_SPEED_TRIM";

        /// <summary>
        /// Set only by SetTheoreticalRol and carried over by the copy constructor. While true, both
        /// RealPositionGround properties return zero, and nothing in this class clears it again.
        /// </summary>
        private bool _theoreticalRoll = false;

        #region Variables

        private string _recipeId = string.Empty;

        private string _rollId = string.Empty;

        private string _toolsetId = string.Empty;

        private string _section = string.Empty;

        private string _location = string.Empty;

        private string _verticalPosition = string.Empty;

        private string _horizontalPosition = string.Empty;

        private decimal _thickness = default(decimal);

        private decimal _groveDiameter = default(decimal);

        private decimal _theoreticalPosition = default(decimal);

        private decimal _realPosition = default(decimal);

        private decimal _theoreticalPositionGround = default(decimal);

        private decimal _theoreticalPosition2 = default(decimal);

        private decimal _realPosition2 = default(decimal);

        private decimal _theoreticalPositionGround2 = default(decimal);

        private decimal _specialPosition = default(decimal);

        private decimal _speedTrim = default(decimal);

        /// <summary>
        /// Points to the ToolsetRoll this entry was created from. The ToolsetRoll constructor
        /// assigns it, and the copy constructor shares the same object reference.
        /// </summary>
        protected ToolsetRoll _originRoll;

        protected ToolsetRecipe _recipe;

        #endregion

        #region Properties

        #region Columns

        [FillerProperty(COLUMN_NAME_RECIPE_ID)]
        public string RecipeId
        {
            get
            {
                return _recipeId;
            }
            set
            {
                _recipeId = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ROLL_ID)]
        public string RollId
        {
            get
            {
                return _rollId;
            }
            set
            {
                _rollId = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ROLL_TOOLSET_ID)]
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

        [FillerProperty(COLUMN_NAME_SECTION)]
        public string Section
        {
            get
            {
                return _section;
            }
            set
            {
                _section = value;
            }
        }

        [FillerProperty(COLUMN_NAME_LOCATION)]
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        [FillerProperty(COLUMN_NAME_RRR_VERTICAL_POSITION)]
        public string VerticalPosition
        {
            get
            {
                return _verticalPosition;
            }
            set
            {
                _verticalPosition = value;
            }
        }

        [FillerProperty(COLUMN_NAME_RRR_HORIZONTAL_POSITION)]
        public string HorizontalPosition
        {
            get
            {
                return _horizontalPosition;
            }
            set
            {
                _horizontalPosition = value;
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

        [FillerProperty(COLUMN_NAME_GROVE_DIAMETER)]
        public decimal GroveDiameter
        {
            get
            {
                return _groveDiameter;
            }
            set
            {
                _groveDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_THEORETICAL_POSITION)]
        public decimal TheoreticalPosition
        {
            get
            {
                return _theoreticalPosition;
            }
            set
            {
                _theoreticalPosition = value;
            }
        }

        [FillerProperty(COLUMN_NAME_REAL_POSITION)]
        public decimal RealPosition
        {
            get
            {
                return _realPosition;
            }
            set
            {
                _realPosition = value;
            }
        }

        public decimal Delta
        {
            get
            {
                // Signed difference: real 12.5 and theoretical 12.0 give 0.5, and a real position
                // below the theoretical one gives a negative delta.
                return RealPosition - TheoreticalPosition;
            }
        }

        /// <summary>
        /// The ground positions carry no FillerProperty attribute, so that mechanism does not fill
        /// them from a column. They are set in code or through the constructors.
        /// </summary>
        public decimal TheoreticalPositionGround
        {
            get
            {
                return _theoreticalPositionGround;
            }
            set
            {
                _theoreticalPositionGround = value;
            }
        }

        public decimal RealPositionGround
        {
            get
            {
                // Applies the measured delta to the ground reference: ground 100.0 with delta 0.5
                // gives 100.5. A theoretical roll returns zero instead of a shifted value.
                return _theoreticalRoll ? decimal.Zero : TheoreticalPositionGround + Delta;
            }
        }

        [FillerProperty(COLUMN_NAME_THEORETICAL_POSITION_2)]
        public decimal TheoreticalPosition2
        {
            get
            {
                return _theoreticalPosition2;
            }
            set
            {
                _theoreticalPosition2 = value;
            }
        }

        [FillerProperty(COLUMN_NAME_REAL_POSITION_2)]
        public decimal RealPosition2
        {
            get
            {
                return _realPosition2;
            }
            set
            {
                _realPosition2 = value;
            }
        }

        public decimal Delta2
        {
            get
            {
                // Same as Delta, for the second position set. When the six-argument ToolsetRoll
                // constructor is used, both values are zero and this delta is 0.
                return RealPosition2 - TheoreticalPosition2;
            }
        }

        public decimal TheoreticalPositionGround2
        {
            get
            {
                return _theoreticalPositionGround2;
            }
            set
            {
                _theoreticalPositionGround2 = value;
            }
        }

        public decimal RealPositionGround2
        {
            get
            {
                // Mirrors RealPositionGround for the second set, returning zero as well for a
                // theoretical roll.
                return _theoreticalRoll ? decimal.Zero : TheoreticalPositionGround2 + Delta2;
            }
        }


        [FillerProperty(COLUMN_NAME_SPECIAL_POSITION)]
        public decimal SpecialPosition
        {
            get
            {
                return _specialPosition;
            }
            set
            {
                _specialPosition = value;
            }
        }

        [FillerProperty(COLUMN_NAME_SPEED_TRIM)]
        public decimal SpeedTrim
        {
            get
            {
                return _speedTrim;
            }
            set
            {
                _speedTrim = value;
            }
        }

        #endregion

        #region Relations

        /// <summary>
        /// Has no setter; the ToolsetRoll constructors and the copy constructor assign the backing
        /// field.
        /// </summary>
        public virtual ToolsetRoll OriginRoll
        {
            get
            {
                return _originRoll;
            }
        }


        public virtual ToolsetRecipe Recipe
        {
            get
            {
                return _recipe;
            }
        }
        #endregion
        #endregion

        #region Constructors

        public ToolsetRecipeRoll()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="entity">Entity to be cloned/copied</param>
        public ToolsetRecipeRoll(ToolsetRecipeRoll entity)
        {
            // Copies every column value, the theoretical flag, the ground positions and the origin
            // roll reference. The clone therefore gives the same Delta and RealPositionGround
            // results as the source.
            this._recipeId = entity.RecipeId;
            this._toolsetId = entity.ToolsetId;
            this._section = entity.Section;
            this._location = entity.Location;
            this._verticalPosition = entity.VerticalPosition;
            this._horizontalPosition = entity.HorizontalPosition;
            this._rollId = entity.RollId;
            this._groveDiameter = entity.GroveDiameter;
            this._thickness = entity.Thickness;
            this._specialPosition = entity.SpecialPosition;
            this._theoreticalRoll = entity._theoreticalRoll;
            this._theoreticalPosition = entity.TheoreticalPosition;
            this._theoreticalPositionGround = entity.TheoreticalPositionGround;
            this._realPosition = entity.RealPosition;
            this._speedTrim = entity.SpeedTrim;
            this._originRoll = entity.OriginRoll;

            this._theoreticalPosition2 = entity.TheoreticalPosition2;
            this._realPosition2 = entity.RealPosition2;
            this._theoreticalPositionGround2 = entity.TheoreticalPositionGround2;
        }

        /// <summary>
        /// Overload for a single position set; it chains to the full constructor with the second
        /// theoretical, real and ground positions all zero.
        /// </summary>
        public ToolsetRecipeRoll(ToolsetRoll entity, string RecipeId, decimal TheoreticalPosition, decimal RealPosition, decimal TheoreticalPositionGround, decimal SpeedTrim) 
            : this(entity, RecipeId, TheoreticalPosition, RealPosition, TheoreticalPositionGround, SpeedTrim, decimal.Zero, decimal.Zero, decimal.Zero)
        { }

        public ToolsetRecipeRoll(ToolsetRoll entity, 
            string RecipeId, 
            decimal TheoreticalPosition, decimal RealPosition, decimal TheoreticalPositionGround, decimal SpeedTrim,
            decimal TheoreticalPosition2, decimal RealPosition2, decimal TheoreticalPositionGround2)
        {
            // Placement, grove diameter and roll id come from the ToolsetRoll, with RollId taken
            // from its Id, while positions and speed trim come from the arguments. Thickness and
            // SpecialPosition are not set here and stay 0, which matters because Equals compares
            // Thickness.
            this._recipeId = RecipeId;
            this._toolsetId = entity.ToolsetId;
            this._section = entity.Section;
            this._location = entity.Location;
            this._verticalPosition = entity.VerticalPosition;
            this._horizontalPosition = entity.HorizontalPosition;
            this._rollId = entity.Id;
            this._groveDiameter = entity.GroveDiameter;
            this._theoreticalPosition = TheoreticalPosition;
            this._realPosition = RealPosition;
            this._theoreticalPositionGround = TheoreticalPositionGround;
            this._speedTrim = SpeedTrim;
            this._originRoll = entity;

            this._theoreticalPosition2 = TheoreticalPosition2;
            this._realPosition2 = RealPosition2;
            this._theoreticalPositionGround2 = TheoreticalPositionGround2;
        }
        #endregion

        #region Copy constructor
        /// <summary>
        /// Serves as the BaseEntity clone hook by going through the copy constructor.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new ToolsetRecipeRoll(this);
        }

        #endregion

        #region Overrides
        public override bool Equals(object obj)
        {
            // Two entries are equal when recipe id, section, location, vertical and horizontal
            // position, and thickness all match. RollId and the positions are not compared, so two
            // different rolls at the same place in the same recipe count as equal.
            if (obj != null && obj is ToolsetRecipeRoll && ((ToolsetRecipeRoll)obj).RecipeId == this._recipeId
             && ((ToolsetRecipeRoll)obj).Section == this._section && ((ToolsetRecipeRoll)obj).Location == this._location
             && ((ToolsetRecipeRoll)obj).VerticalPosition == this._verticalPosition && ((ToolsetRecipeRoll)obj).HorizontalPosition == this._horizontalPosition
             && ((ToolsetRecipeRoll)obj).Thickness == this._thickness)

                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

         

        public void SetTheoreticalRol()
        {           
            // Zeroing the real positions makes Delta the negated theoretical position: theoretical
            // 12.0 gives -12.0. With the flag set, both RealPositionGround values report zero
            // instead of using that delta.
            this._realPosition = 0;
            this._realPosition2 = 0;
            this._theoreticalRoll = true;
        }
    }
}
