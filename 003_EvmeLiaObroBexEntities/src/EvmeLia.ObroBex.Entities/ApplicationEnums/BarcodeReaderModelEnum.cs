/*
 * Maps each BarcodeReaderModel value to the fixed text code stored in the database, and maps
 * stored codes back again. Two static switch methods share the private code constants. Both
 * directions fall back to the DataLogic model: an unmapped enum value is written as "DATALOGIC",
 * and an unrecognized stored code reads back as DataLogic.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public static class BarcodeReaderModelEnum
    {
        #region Costanti Database

        private const string DB_BARCODE_READER_MODEL_SYMBOL = "SYMBOL";
        private const string DB_BARCODE_READER_MODEL_DATALOGIC = "DATALOGIC";
        private const string DB_BARCODE_READER_MODEL_ADAPTUS= "ADAPTUS";
        private const string DB_BARCODE_READER_MODEL_ARGOX = "ARGOX";
        private const string DB_BARCODE_READER_MODEL_COGNEX = "COGNEX";
        private const string DB_BARCODE_READER_MODEL_STDPUBSUBRDR = "STDPUBSUBRDR";
		private const string DB_BARCODE_READER_MODEL_DATALOGICKB = "DATALOGICKB";


        #endregion

        /// <summary>
        /// Returns the stored code for a reader model. Each model listed here has its own constant,
        /// so a round trip through DbToBarcodeReaderModelEnum gives back the same model, for
        /// example Cognex to "COGNEX" to Cognex.
        /// </summary>
        public static string BarcodeReaderModelEnumToDb(BarcodeReaderModel value)
        {
            switch (value)
            {
                case BarcodeReaderModel.Symbol:
                    return DB_BARCODE_READER_MODEL_SYMBOL;
                case BarcodeReaderModel.Adaptus:
                    return DB_BARCODE_READER_MODEL_ADAPTUS;
                case BarcodeReaderModel.DataLogic:
                    return DB_BARCODE_READER_MODEL_DATALOGIC;
                case BarcodeReaderModel.Argox:
                    return DB_BARCODE_READER_MODEL_ARGOX;
                case BarcodeReaderModel.Cognex:
                    return DB_BARCODE_READER_MODEL_COGNEX;
                case BarcodeReaderModel.StdPubSubReader:
                    return DB_BARCODE_READER_MODEL_STDPUBSUBRDR;
				case BarcodeReaderModel.DataLogicKB:
                    return DB_BARCODE_READER_MODEL_DATALOGICKB;
				// A model value without its own case, such as a number cast to BarcodeReaderModel,
				// is stored as the DataLogic code.
				default:
                    return DB_BARCODE_READER_MODEL_DATALOGIC;
            }
        }

        public static BarcodeReaderModel DbToBarcodeReaderModelEnum(object value)
        {
            // The cast needs a string or null. A null reference matches no case and falls to
            // default, while an object of another type, such as DBNull, makes the cast throw
            // InvalidCastException.
            switch ((string)value)
            {
                case DB_BARCODE_READER_MODEL_SYMBOL:
                    return BarcodeReaderModel.Symbol;
                case DB_BARCODE_READER_MODEL_ADAPTUS:
                    return BarcodeReaderModel.Adaptus;
                case DB_BARCODE_READER_MODEL_DATALOGIC:
                    return BarcodeReaderModel.DataLogic;
                case DB_BARCODE_READER_MODEL_ARGOX:
                    return BarcodeReaderModel.Argox;
                case DB_BARCODE_READER_MODEL_COGNEX:
                    return BarcodeReaderModel.Cognex;
                case DB_BARCODE_READER_MODEL_STDPUBSUBRDR:
                    return BarcodeReaderModel.StdPubSubReader;
                case DB_BARCODE_READER_MODEL_DATALOGICKB:
                    return BarcodeReaderModel.DataLogicKB;
				// Matching is exact and case-sensitive, so "symbol", or "SYMBOL" with a trailing
				// space, both read as DataLogic.
				default:
                    return BarcodeReaderModel.DataLogic;
            }
        }
    }
}
