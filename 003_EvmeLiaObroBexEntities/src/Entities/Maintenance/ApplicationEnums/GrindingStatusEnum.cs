/*
 * Wraps a GrindingStatus value so it can be shown with a translated label and stored as a short
 * database code. GrindingStatusEnumToDb and DbToGrindingStatus convert between enum members and
 * codes, and ToList builds one wrapper per member for lists of choices. DbText is recomputed from
 * Value on each read, so it follows any later change made through the Value setter.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums {
    public class GrindingStatusEnum {

        #region DB Costants

        /// <summary>
        /// Codes stored in the database; the switches below match them exactly, including case.
        /// </summary>
        const string DB_GRINDING_STATUS_NEW = "NEW";
        const string DB_GRINDING_STATUS_WORKING = "WRK";
        const string DB_GRINDING_STATUS_VERIFY = "VER";
        const string DB_GRINDING_STATUS_UPDATED = "UPD";
        #endregion DB constants

        #region Variables

        #region Object properties
        GrindingStatus _value;
        string _dbText;
        #endregion Object properties

        #endregion Variables

        #region Properties

        public GrindingStatus Value {
            get { return _value; }
            set { _value = value; }
        }

        #endregion Properties

        #region Constructors

        public GrindingStatusEnum(GrindingStatus value) {
            _value = value;
            _dbText = GrindingStatusEnumToDb(value);
            
        }

        #endregion Constructors

        #region Methods

        public string LocalText {
            get {
                // Passes the member name, e.g. "Verify", to QuickTranslator as the text to
                // translate.
                return QuickTranslator.Translate( _value.ToString());
            }
        }
        public string DbText {
            get {
                return GrindingStatusEnumToDb(Value);
            }
        }

        /// <summary>
        /// Working and any member not listed here both fall to the default branch and give "WRK".
        /// </summary>
        public static string GrindingStatusEnumToDb(GrindingStatus value) {
            switch (value) {
                case GrindingStatus.Verify:
                    return DB_GRINDING_STATUS_VERIFY;
                case GrindingStatus.Updated:
                    return DB_GRINDING_STATUS_UPDATED;
                case GrindingStatus.New:
                    return DB_GRINDING_STATUS_NEW;
                default:
                    return DB_GRINDING_STATUS_WORKING;
            }
        }
        public static GrindingStatus DbToGrindingStatus( object value ) {
            // A null value reads as Updated, not as New.
            if( value == null )
                return GrindingStatus.Updated;

            // The value must be null or a string because of the cast; an unknown code such as
            // "XYZ" becomes Working.
            switch ( (string)value ) {
                case DB_GRINDING_STATUS_VERIFY:
                    return GrindingStatus.Verify;
                case DB_GRINDING_STATUS_UPDATED:
                    return GrindingStatus.Updated;
                case DB_GRINDING_STATUS_NEW:
                    return GrindingStatus.New;
                default:
                    return GrindingStatus.Working;
            }
        }

        public override string ToString() {
            return LocalText;
        }

        public static IList<GrindingStatusEnum> ToList() {

            IList<GrindingStatusEnum> list = new List<GrindingStatusEnum>();

            // Enum.GetValues returns the members in order of their underlying values, and that
            // sets the order of the list.
            foreach( var val in Enum.GetValues( typeof( GrindingStatus ) ) ) {
                list.Add( new GrindingStatusEnum( (GrindingStatus)val ) );
            }

            return list;
        }

        #endregion Methods

    }

}
