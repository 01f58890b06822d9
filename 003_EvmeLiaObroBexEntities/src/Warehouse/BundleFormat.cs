/*
 * Models a pipe bundle format: a layout type (hexagonal, square, rectangular or irregular), a pipe
 * shape, row and column counts, and a collection of BundleFormatMap size ranges tied to the
 * format. The Name string is built from the type's DB text and the dimensions, and it serves two
 * purposes: Equals and GetHashCode compare by it, and TryParse reads it back into a new format.
 * The static GetPipes, GetWidth, GetHeight and GetRowCols switch on the type and delegate to
 * per-type private helpers, and GetWeight multiplies the pipe count by the single-tube weight from
 * GetTubeWeight. The Rows and Cols setters keep square formats square, and the RowColsText setter
 * derives rows and cols of irregular formats from the per-row counts.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Classe contenente le informazioni relative ai "formati bancale".
    /// Un formato bancale è caratterizzato da un "tipo" che stabilisce
    /// la disposizione degli elementi (Esagonale, Quadrato, Rettangolare, Irregolare) e da 
    /// due numeri interi che stabiliscono le dimensioni di insieme.
    /// Circa il numero dispari di tubi che formano l'esagono, l'informazione è ridondante,
    /// ma si mantiene per unazione che riguarda l'ordinamento
    /// </summary>
    public class BundleFormat : BaseEntity, ILazyLoadable
    {
        #region ATTRIBUTI PRIVATI
        /// <summary>
        /// Database identity; it is not part of Name, so it plays no role in equality.
        /// </summary>
        private int _id;
        /// <summary>
        /// Layout type that every switch in this class dispatches on; the constructors initialise
        /// it, but the public setter can still set it to null, which the getters and static methods
        /// check for.
        /// </summary>
        private BundleFormatTypeEnum _type;
        /// <summary>
        /// Round or rectangular pipe; GetTubeWeight uses it to pick the cross-section formula, and
        /// GetHeightIRR uses it to pick the stacking rule.
        /// </summary>
        private PipeShapeEnum _pipeShape;
        /// <summary>
        /// Number of rows; for hexagonal formats it is the count of stacked rows and for irregular
        /// ones it equals the length of the per-row array.
        /// </summary>
        private short _rows;
        /// <summary>
        /// Number of columns; for hexagonal formats it is the pipe count of the first row, and for
        /// irregular ones it is the count of the first row.
        /// </summary>
        private short _cols;
        /// <summary>
        /// Pipe count of each row, used only by irregular formats; other types compute their rows
        /// on demand in GetRowCols.
        /// </summary>
        private short[] _rowCols;
        #endregion

        #region ATTRIBUTI PROTETTI
        /// <summary>
        /// Size ranges associated with this format; it starts empty and the clone constructor
        /// deep-copies it.
        /// </summary>
        protected EntityCollection<BundleFormatMap> _maps;
        #endregion

        #region ATTRIBUTI PRIVATI
        /// <summary>
        /// Stored for the ILazyLoadable contract; nothing in this class reads it.
        /// </summary>
        private bool _freezing;
        #endregion

        #region COSTRUTTORI/DECOSTRUTTORI
        /// <summary>
        /// Costruttore per la creazione e le deserializzazioni scalari
        /// </summary>
        public BundleFormat()
        {
            // Every constructor chains here, so Maps is never null after construction.
            _maps = new EntityCollection<BundleFormatMap>();
            // Default type is hexagonal, and the default pipe shape below is round; this is the
            // same pairing that TryParse assigns to hexagonal names.
            _type = new BundleFormatTypeEnum(BundleFormatType.Exagonal);
            _pipeShape = new PipeShapeEnum(ApplicationEnums.PipeShape.Round);
        }

        /// <summary>
        /// Costruttore per le deserializzazioni reticolari
        /// </summary>
        /// <param name="id">id del formato bancale (Identity ereditata da entità applicativa del DB)</param>
        public BundleFormat(int id)
            : this()
        {
            // Only the id is set; all other fields keep the defaults from the parameterless
            // constructor.
            _id = id;
        }

        /// <summary>
        /// Costruttore di inizializzazione
        /// </summary>
        /// <param name="type">Tipo formato</param>
        /// <param name="pipeShape">Forma del tubo</param>
        /// <param name="rows">Numero righe</param>
        /// <param name="cols">Numero colonne</param>
        /// <param name="rowCols">Dimensioni colonne formato irregolare</param>
        public BundleFormat(BundleFormatType type, PipeShape pipeShape, 
            short rows, short cols, short[] rowCols)
            : this()
        {
            // Fields are assigned directly rather than through the Rows/Cols setters, so a Square
            // built here keeps whatever rows and cols were passed, even if they differ.
            _type = new BundleFormatTypeEnum(type);
            _pipeShape = new PipeShapeEnum(pipeShape);
            _rows = rows;
            _cols = cols;
            // The array is stored by reference, so later changes to the caller's array are seen by
            // this format.
            _rowCols = rowCols;
        }

        /// <summary>
        /// Costruttore di clone
        /// </summary>
        /// <param name="other">BundleFormat da clonare</param>
        public BundleFormat(BundleFormat other): this()
        {
            // Type and PipeShape of the source must be non-null, because their Value is read to
            // build fresh enum wrappers instead of sharing the instances.
            _id = other.Id;
            _type = new BundleFormatTypeEnum(other.Type.Value);
            _pipeShape = new PipeShapeEnum(other.PipeShape.Value);
            _rows = other.Rows;
            _cols = other.Cols;
            if (other.RowCols != null)
            {
                // The per-row array is cloned, so edits to one format's RowCols do not affect the
                // other.
                _rowCols = (short[])other.RowCols.Clone();
            }
            if (other._maps != null)
            {
                foreach (var m in other._maps)
                {
                    // Each map is copied through its own CreateClone, so the two formats hold
                    // distinct map objects.
                    var newMap = (BundleFormatMap)m.CreateClone();
                    _maps.Add(newMap);
                }
            }
        }
        #endregion

        #region METODI PUBBLICI

        /// <summary>
        /// Delegates to the copy constructor, which gives a deep copy of RowCols and Maps.
        /// </summary>
        public override BaseEntity CreateClone() {
            return new BundleFormat(this);
        }

        #region PERSISTIBLE ATTRIBUTES
        /// <summary>
        /// Identificativo (id numerico ereditato da entità applicativa del DB)
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Tipo del bundle
        /// </summary>
        public BundleFormatTypeEnum Type {
            get { return _type; } 
            set { _type = value; }
        }

        /// <summary>
        /// Forma del tubo
        /// </summary>
        public PipeShapeEnum PipeShape {
            get { return _pipeShape; }
            set { _pipeShape = value; }
        }

        /// <summary>
        /// For square formats, setting Rows also sets Cols, so the two stay equal; other types
        /// store rows alone.
        /// </summary>
        public short Rows {
            get { return _rows; }
            set {
                _rows = value;
                // When the type is null or not square, only _rows changes.
                if (_type != null && _type.Value == BundleFormatType.Square) {
                    _cols = _rows;
                }
            }
        }

        /// <summary>
        /// Mirror of the Rows setter: a square format copies the new column count into rows too.
        /// </summary>
        public short Cols {
            get { return _cols; }
            set {
                _cols = value;
                if (_type != null && _type.Value == BundleFormatType.Square) {
                    _rows = _cols;
                }
            }
        }

        /// <summary>
        /// Exposes the array itself rather than a copy, so callers share it with this format.
        /// </summary>
        public short[] RowCols {
            get { return _rowCols; }
            set { _rowCols = value; }
        }

        /// <summary>
        /// Rappresentazione in stringa delle righe nel caso di 
        /// formati di pacco irregolari
        /// </summary>
        public string RowColsText
        {
            // Joins the per-row counts with '-', for example {3,4,5} gives "3-4-5"; a null or
            // empty array gives an empty string.
            get
            {
                string ret = string.Empty;
                if (_rowCols != null && _rowCols.Length > 0)
                {
                    string[] textRows = new string[_rowCols.Length];
                    for (int i = 0; i < _rowCols.Length; i++)
                    {
                        textRows[i] = _rowCols[i].ToString();
                    }
                    ret = String.Join("-", textRows);
                }
                return ret;
            }
            set
            {
                // Only irregular formats accept per-row text; for any other type the setter clears
                // the array and ignores the value.
                if (_type != null && _type.Value == BundleFormatType.Irregular)
                {
                    // Split always returns at least one element, so _rowCols[0] below exists; an
                    // empty string yields a single row.
                    string[] textRows = value.Split('-');
                    _rowCols = new short[textRows.Length];
                    for (int i = 0; i < textRows.Length; i++)
                    {
                        // The parse result is ignored, so a segment that is not a short becomes 0
                        // instead of failing.
                        short.TryParse(textRows[i], out _rowCols[i]);
                    }
                    // Derives the dimensions from the text: "3-4-5" gives RowCols {3,4,5}, Cols 3
                    // (first row) and Rows 3 (row count). This overwrites any Rows/Cols set
                    // earlier.
                    _cols = _rowCols[0];
                    _rows = (short)textRows.Length;
                }
                else
                    _rowCols = null;
            }
        }

        /// <summary>
        /// Numero di tubi facenti parte del bancale
        /// </summary>
        public int Pipes
        {
            // Computed on each read from the current type and dimensions; a null type gives 0.
            get
            {
                int ret = 0;
                if (_type != null)
                {
                    ret = BundleFormat.GetPipes(this);
                }
                return ret;
            }
        }

        /// <summary>
        /// Mappatura diametri/spessori/lunghezze con formati 
        /// </summary>
        public virtual EntityCollection<BundleFormatMap> Maps
        {
            // Virtual, so derived types can override how the maps are obtained.
            get { return _maps; }
            set { _maps = value; }
        }
        #endregion

        /// <summary>
        /// Nomen del formato
        /// </summary>
        public string Name
        {
            // Built from the type's DB text plus the dimensions; with a null type or an unknown
            // value it is empty.
            get
            {
                string ret = String.Empty;
                if (_type != null)
                    switch (_type.Value)
                    {
                        case BundleFormatType.Exagonal:
                            // Hexagonal formats are written as cols-rows, for example 3 columns
                            // and 5 rows gives DbText + " 3-5".
                            ret = _type.DbText + " " + _cols.ToString() + "-" + _rows.ToString();
                            break;
                        case BundleFormatType.Square:
                            // A square shows only one number, because rows equal cols.
                            ret = _type.DbText + " " + _cols.ToString();
                            break;
                        case BundleFormatType.Rectangular:
                            // Rectangular formats are written as cols*rows, which is the order
                            // TryParse splits on '*'.
                            ret = _type.DbText + " " + _cols.ToString() + "*" + _rows.ToString();
                            break;
                        case BundleFormatType.Irregular:
                            // Irregular formats show the per-row counts joined by '-'.
                            ret = _type.DbText + " " + this.RowColsText;
                            break;
                        default:
                            ret = String.Empty;
                            break;
                    }
                return ret;
            }
        }


        #region IMPLEMENTAZIONE (REIMPLEMENTAZIONE) METODI OBJECT

        /// <summary>
        /// Two formats are equal when their Names match, so Id, PipeShape and Maps do not matter;
        /// formats whose Name is empty are all equal to one another.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is BundleFormat)
            {
                BundleFormat bf = (BundleFormat)obj;
                // Name is recomputed on both sides at each call.
                ret = bf.Name == this.Name;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // Hashes the same Name used by Equals, so equal formats hash alike; editing the
            // dimensions changes the hash of a format already stored in a hashed collection.
            return this.Name.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Entity comparison uses the Name-based equality.
            return this.Equals(match);
        }

        #endregion
        #endregion

        #region METODI STATICI (BUSINESS LOGIC)


        /// <summary>
        /// Metodo che ritorna il numero di tubi facenti parte del 
        /// formato bancale specificato
        /// </summary>
        /// <param name="bf">Formato bancale in input</param>
        /// <returns>Numero tubi</returns>
        /// <remarks>Gestisce solo i formati bancale
        /// DEFINITI/VALIDI</remarks>
        public static int GetPipes(BundleFormat bf)
        {
            // Returns 0 for a null format, a null type or an unknown type value; each known type
            // has its own count rule below.
            int ret = 0;
            if (bf != null && bf.Type != null)
            {
                switch (bf.Type.Value)
                {
                    case BundleFormatType.Exagonal:
                        ret = BundleFormat.GetPipesEXA(bf);
                        break;
                    case BundleFormatType.Irregular:
                        ret = BundleFormat.GetPipesIRR(bf);
                        break;
                    case BundleFormatType.Rectangular:
                        ret = BundleFormat.GetPipesRET(bf);
                        break;
                    case BundleFormatType.Square:
                        ret = BundleFormat.GetPipesQUA(bf);
                        break;
                    default:
                        ret = 0;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Calcolo larghezza bancale
        /// </summary>
        /// <param name="bf">Tipo formato</param>
        /// <param name="pipeWidth">Diametro tubo</param>
        /// <param name="pipeHeight">Altezza tubo in formati bancale rettangolari</param>
        /// <returns>Larghezza bancale</returns>
        public static float GetWidth(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // Width of the whole bundle for a given pipe size; 0 for a null format, a null type or
            // an unknown type.
            float ret = 0;
            if (bf != null && bf.Type != null)
            {
                // A zero height means a round pipe or a square section, so the width is used for
                // both dimensions.
                if (pipeHeight == 0) pipeHeight = pipeWidth;
                switch (bf.Type.Value)
                {
                    case BundleFormatType.Exagonal:
                        ret = BundleFormat.GetWidthEXA(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Irregular:
                        ret = BundleFormat.GetWidthIRR(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Rectangular:
                        ret = BundleFormat.GetWidthRET(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Square:
                        ret = BundleFormat.GetWidthQUA(bf, pipeWidth, pipeHeight);
                        break;
                    default:
                        ret = 0;
                        break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Calcolo larghezza base bancale
        /// </summary>
        /// <param name="bf">Tipo formato</param>
        /// <param name="pipeWidth">Diametro tubo</param>
        /// <param name="pipeHeight">Altezza tubo in formati bancale rettangolari</param>
        /// <returns>Larghezza base bancale</returns>
        public static float GetBaseWidth(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // Ignores the type and pipeHeight: it is the column count times the pipe width, which
            // for a hexagon is the width of its first row. It has no null check on bf.
            return bf.Cols * pipeWidth;
        }

        /// <summary>
        /// Calcolo altezza bancale
        /// </summary>
        /// <param name="bf">Tipo formato</param>
        /// <param name="pipeWidth">Diametro tubo</param>
        /// <param name="pipeHeight">Altezza tubo in formati bancale rettangolari</param>
        /// <returns>Altezza bancale</returns>
        public static float GetHeight(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // Height of the whole bundle; it follows the same null and default rules as GetWidth.
            float ret = 0;
            if (bf != null && bf.Type != null)
            {
                // As in GetWidth, a zero height is replaced by the width before dispatching.
                if (pipeHeight == 0) pipeHeight = pipeWidth;
                switch (bf.Type.Value)
                {
                    case BundleFormatType.Exagonal:
                        ret = BundleFormat.GetHeightEXA(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Irregular:
                        ret = BundleFormat.GetHeightIRR(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Rectangular:
                        ret = BundleFormat.GetHeightRET(bf, pipeWidth, pipeHeight);
                        break;
                    case BundleFormatType.Square:
                        ret = BundleFormat.GetHeightQUA(bf, pipeWidth, pipeHeight);
                        break;
                    default:
                        ret = 0;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Metodo che ritorna il peso del formato bancale specificato,
        /// utilizzando diametro, spessore e lunghezza del tubo come paramentri
        /// </summary>
        /// <param name="bf">Formato bancale</param>
        /// <param name="pipeWidth">Diametro tubo</param>
        /// <param name="pipeHeight">Altezza, per formato bancale rettangolare</param>
        /// <param name="length">Lunghezza</param>
        /// <param name="thickness">Spessore</param>
        /// <param name="unitWeight">Peso per unità</param>
        /// <returns>Peso bancale</returns>
        public static float GetWeight(BundleFormat bf, float pipeWidth, float pipeHeight, float length, float thickness, float unitWeight)
        {
            // Bundle weight = pipe count × single-tube weight; it is 0 when the format or its type
            // is null.
            float ret = 0;
            if (bf != null && bf.Type != null)
            {
                if (pipeHeight == 0) pipeHeight = pipeWidth;
                float tubeWeight = BundleFormat.GetTubeWeight(bf, pipeWidth, pipeHeight, length, thickness, unitWeight);
                // Pipes uses the format's own rows and cols, while the tube weight uses the sizes
                // passed in.
                ret = bf.Pipes * tubeWeight;
            }
            return ret;
        }

        /// <summary>
        /// Weight of one tube = cross-section area of the wall × length × unitWeight. bf and its
        /// PipeShape must be non-null.
        /// </summary>
        public static float GetTubeWeight(BundleFormat bf, float pipeWidth, float pipeHeight, float length, float thickness, float unitWeight)
        {
            double ret = 0;
            if (bf.PipeShape.Value == ApplicationEnums.PipeShape.Round)
            {
                // Ring area π·t·(D−t), which equals π/4·(D² − (D−2t)²). For example, D=50, t=2
                // gives π·2·48 ≈ 301.6 before length and unitWeight are applied.
                ret = Math.PI * thickness * (pipeWidth - thickness) * length * unitWeight;
            }
            else
            {
                if (pipeHeight == 0) pipeHeight = pipeWidth;
                // Rectangular wall area 2t(W+H−2t), the outer W·H minus the inner (W−2t)(H−2t).
                // For example, W=60, H=40, t=2 gives 2·2·96 = 384.
                ret = 2 * thickness * (pipeWidth + pipeHeight - 2 * thickness) * length * unitWeight;
            }
            return (float)ret;
        }

        /// <summary>
        /// Metodo che ritorna gli indici di riga del bancale
        /// </summary>
        /// <param name="bf">Formato bancale</param>
        /// <returns>Indici di riga</returns>
        public static short[] GetRowCols(BundleFormat bf)
        {
            // Returns the pipe count of each row, top to bottom; null when the format or its type
            // is null.
            short[] ret = null;
            if (bf != null && bf.Type != null)
            {
                switch (bf.Type.Value)
                {
                    case BundleFormatType.Exagonal:
                        // A hexagon's rows are computed from Rows and Cols (see GetRowColsEXA).
                        ret = BundleFormat.GetRowColsEXA(bf);
                        break;
                    case BundleFormatType.Irregular:
                        // An irregular format returns its stored array itself, which may be null.
                        ret = BundleFormat.GetRowColsIRR(bf);
                        break;
                    case BundleFormatType.Rectangular:
                        ret = BundleFormat.GetRowColsRET(bf);
                        break;
                    case BundleFormatType.Square:
                        ret = BundleFormat.GetRowColsQUA(bf);
                        break;
                    default:
                        // An unknown type value gives Rows zeros.
                        ret = new short[bf.Rows];
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Parses the name, then overrides the shape that TryParse inferred from the type when a
        /// shape is supplied and parsing produced a format.
        /// </summary>
        public static bool TryParse(string name, PipeShape? pipeShape, out BundleFormat bndFmt) {
            bool ret = false;
            ret = TryParse(name, out bndFmt);
            // When parsing fails, bndFmt is null and the supplied shape is ignored.
            if (bndFmt != null && pipeShape.HasValue){
                bndFmt.PipeShape = new PipeShapeEnum(pipeShape.Value);
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds a format from a Name-style string: a three-character type code, one separator
        /// character, then the dimensions. It returns false with ret null on any rejection, and any
        /// exception is also turned into false.
        /// </summary>
        public static bool TryParse(string name, out BundleFormat ret)
        {
            bool valid = true;
            ret = null;
            BundleFormatType? bft = null;
            short cols = 0, rows = 0;
            string irrRowCols = string.Empty;
            PipeShape? ps = null;
            try
            {
                if (valid)
                {
                    // A null or empty name is rejected before Length is read.
                    if (string.IsNullOrEmpty(name)) valid = false;
                }

                if (valid)
                {
                    // The first three characters are the type code; a name shorter than that is
                    // rejected.
                    if (name.Length >= 3)
                    {
                        string firstChars = string.Empty;
                        firstChars = name.Substring(0, 3);
                        // The mapping of the code to a type is done by BundleFormatTypeEnum; null
                        // means an unknown code.
                        bft = BundleFormatTypeEnum.DbToBundleFormatType(firstChars);
                        valid = bft != null;
                    }
                    else valid = false;
                }

                if (valid)
                {
                    // The hexagonal form is "<code> cols-rows", and a minimum length of 7 fits the
                    // shortest case, for example "XXX 3-5". Parsing starts at index 4, skipping
                    // the separator.
                    if (bft == BundleFormatType.Exagonal)
                    {
                        ps = ApplicationEnums.PipeShape.Round;
                        if (name.Length >= 7)
                        {
                            string cut = string.Empty;
                            string[] spl = null;
                            cut = name.Substring(4);
                            spl = cut.Split('-');
                            if (spl.Length == 2)
                            {
                                // Each part is trimmed, so spaces around the numbers are accepted;
                                // the first number is cols and the second is rows, as in Name.
                                valid = short.TryParse(spl[0].Trim(), out cols);
                                if (valid) valid = short.TryParse(spl[1].Trim(), out rows);
                            }
                            else
                                valid = false;
                        }
                        else valid = false;
                    }
                    else if (bft == BundleFormatType.Irregular)
                    {
                        // Irregular names keep the raw text after the code; it is parsed later by
                        // the RowColsText setter, where bad segments become 0.
                        ps = ApplicationEnums.PipeShape.Round;
                        if (name.Length >= 5)
                        {
                            irrRowCols = name.Substring(4);
                        }
                        else valid = false;
                    }
                    else if (bft == BundleFormatType.Rectangular)
                    {
                        // Rectangular names are "<code> cols*rows" and imply a rectangular pipe
                        // shape.
                        ps = ApplicationEnums.PipeShape.Rectangular;
                        if (name.Length >= 7)
                        {
                            string cut = string.Empty;
                            string[] spl = null;
                            cut = name.Substring(4);
                            // Exactly one '*' is required; any other count of parts is rejected.
                            spl = cut.Split('*');
                            if (spl.Length == 2)
                            {
                                valid = short.TryParse(spl[0].Trim(), out cols);
                                if (valid) valid = short.TryParse(spl[1].Trim(), out rows);
                            }
                            else
                                valid = false;
                        }
                        else valid = false;
                    }
                    else if (bft == BundleFormatType.Square)
                    {
                        // Square names carry one number, which is used for both rows and cols, and
                        // they imply a rectangular pipe shape.
                        ps = ApplicationEnums.PipeShape.Rectangular;
                        if (name.Length >= 5)
                        {
                            string cut = name.Substring(4);
                            valid = short.TryParse(cut.Trim(), out cols);
                            rows = cols;
                        }
                        else valid = false;
                    }
                }

                if (valid)
                {
                    // A new format starts as hexagonal with round pipes, and the fields are then
                    // overwritten in the order below.
                    ret = new BundleFormat();
                    // The type must be set first, so that the Cols/Rows setters apply the square
                    // mirroring and the RowColsText setter knows whether the format is irregular.
                    ret.Type = new BundleFormatTypeEnum(bft.Value);
                    ret.Cols = cols;
                    ret.Rows = rows;
                    // This must come after Cols/Rows: for an irregular format it overwrites both
                    // from the row text, and for other types it sets RowCols to null.
                    ret.RowColsText = irrRowCols;
                    ret.PipeShape = new PipeShapeEnum(ps.Value);
                }
            }
            catch
            {
                // Any exception, for example from the type-code lookup, is reported as a failed
                // parse.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Metodo che ritorna la rappresentazione in string del bancale
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Name, so the text form can be read back by TryParse.
            return this.Name;
        }

        #endregion

        #region PROPRIETà CALCOLATE
        /// <summary>
        /// Gives the same layout under the other type when square and rectangular coincide: a
        /// Square maps to a Rectangular with the same rows and cols, and a Rectangular with rows
        /// equal to cols maps to a Square. Every other case returns null.
        /// </summary>
        public BundleFormat AlternateFormat
        {
            get
            {
                BundleFormat ret = null;
                if( _type!=null){
                    if (_type.Value == BundleFormatType.Square)
                    {
                        // Built through the initialising constructor, so the Id and the Maps are
                        // not carried over; the result also differs in Name, so it is not Equals
                        // to this format.
                        ret = new BundleFormat(BundleFormatType.Rectangular, _pipeShape.Value, _rows, _cols, null);
                    }
                    else if (_type.Value == BundleFormatType.Rectangular && _rows == _cols)
                    {
                        ret = new BundleFormat(BundleFormatType.Square, _pipeShape.Value, _rows, _cols, null);
                    }
                }
                return ret;
            }
        }
        #endregion

        #region METODI PRIVATI (BUSINESS LOGIC SPECIFICA PER TIPI)

        /// <summary>
        /// Total pipes of a hexagon = Rows·Cols plus the square of half the extra rows, using
        /// integer division. For example, Cols 3 and Rows 5 give 15 + (4/2)² = 19, which matches
        /// the rows 3,4,5,4,3 from GetRowColsEXA.
        /// </summary>
        private static int GetPipesEXA(BundleFormat bf)
        {
            int ret = (bf.Rows * bf.Cols) + (int)Math.Pow((double)((bf.Rows - 1) / 2), 2);
            return ret;
        }

        /// <summary>
        /// The sum of the per-row counts; 0 when the array is null.
        /// </summary>
        private static int GetPipesIRR(BundleFormat bf)
        {
            int ret = 0;
            if (bf.RowCols != null)
            {
                for (int i = 0; i < bf.RowCols.Length; i++)
                {
                    ret += bf.RowCols[i];
                }
            }
            return ret;
        }

        private static int GetPipesRET(BundleFormat bf)
        {
            // A full grid: every row has Cols pipes.
            int ret = (bf.Rows * bf.Cols);
            return ret;
        }

        private static int GetPipesQUA(BundleFormat bf)
        {
            // Uses Cols twice, relying on the square setters to keep rows equal to cols.
            int ret = (bf.Cols * bf.Cols);
            return ret;
        }

        private static float GetWidthEXA(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // The widest row of a hexagon has Cols + Rows/2 pipes (integer division). For example,
            // Cols 3 and Rows 5 give 3 + 2 = 5 pipe widths.
            float ret = (bf.Cols + (bf.Rows / 2)) * pipeWidth;
            return ret;
        }

        private static float GetWidthIRR(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            float ret = 0;
            short maxCols = 0;
            // Finds the longest row; with an empty array the width stays 0.
            foreach (short s in bf.RowCols)
            {
                if (maxCols < s)
                {
                    maxCols = s;
                }
            }
            // Width is the longest row's count times the pipe width; shorter rows are assumed to
            // fit within it.
            ret = maxCols * pipeWidth;
            return ret;
        }

        private static float GetWidthRET(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            float ret = bf.Cols * pipeWidth;
            return ret;
        }

        private static float GetWidthQUA(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            float ret = bf.Cols * pipeWidth;
            return ret;
        }


        private static float GetHeightEXA(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // Staggered rows of round pipes rise by h·√3/2 each above the first full pipe. For
            // example, h=10 and Rows 5 give 10 + 10·4·0.866 ≈ 44.6. pipeWidth is not used.
            float ret =
                pipeHeight + pipeHeight * (bf.Rows - 1) * (float)Math.Sqrt(3) / 2;
            return ret;
        }

        private static float GetHeightIRR(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            float ret = 0;
            // Round pipes in an irregular format are stacked staggered like a hexagon; rectangular
            // ones are stacked flat.
            if (bf.PipeShape.Value == ApplicationEnums.PipeShape.Round)
            {
                ret = pipeHeight
                    + pipeHeight * (bf.Rows - 1) * (float)Math.Sqrt(3) / 2;
            }
            else
            {
                // Flat stacking: each row adds one full pipe height.
                ret = bf.Rows * pipeHeight;
            }
            return ret;
        }

        private static float GetHeightRET(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            // Rectangular and square bundles stack rows flat, so the height is Rows times the pipe
            // height.
            float ret = bf.Rows * pipeHeight;
            return ret;
        }

        private static float GetHeightQUA(BundleFormat bf, float pipeWidth, float pipeHeight)
        {
            float ret = bf.Rows * pipeHeight;
            return ret;
        }


        private static short[] GetRowColsEXA(BundleFormat bf)
        {
            // Builds Rows entries, growing by one per row up to the middle row and then shrinking
            // by one; Rows 0 gives an empty array.
            short[] ret = new short[bf.Rows];
            if (ret.Length > 0)
            {
                ret[0] = bf.Cols;
                for (int i = 1; i < ret.Length; i++)
                {
                    // Rows/2 + 1 is the index past the widest row. For example, with Cols 3 and
                    // Rows 5 the limit is 3, so the rows are 3,4,5,4,3.
                    if (i < ret.Length / 2 + 1)
                        ret[i] = (short)(ret[i - 1] + 1);
                    else
                        ret[i] = (short)(ret[i - 1] - 1);
                }
            }
            return ret;
        }

        private static short[] GetRowColsIRR(BundleFormat bf)
        {
            // Returns the stored array, not a copy.
            short[] ret = bf.RowCols;
            return ret;
        }

        private static short[] GetRowColsRET(BundleFormat bf)
        {
            // Every row holds Cols pipes.
            short[] ret = new short[bf.Rows];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = bf.Cols;
            }
            return ret;
        }

        private static short[] GetRowColsQUA(BundleFormat bf)
        {
            short[] ret = new short[bf.Rows];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = bf.Cols;
            }
            return ret;
        }

        #endregion

        #region IMPLEMENTAZIONE ILazyLoadable
        public virtual void Resync() {
            throw new NotImplementedException();
        }

        public virtual void Freeze() {
            throw new NotImplementedException();
        }

        #endregion


        #region ILazyLoadable Members

        /// <summary>
        /// Stored for the ILazyLoadable contract; this class does not read it.
        /// </summary>
        public virtual bool Freezing
        {
            get { return _freezing; }
            set { _freezing = value; }
        }

        #endregion


        #region IConvertibile ToBaseEntity members
        public virtual BaseEntity ToBaseEntity()
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Associates a BundleFormat with ranges of pipe diameter, thickness and length, plus optional
    /// ranges for the two sides of a rectangular pipe, along with a pipe shape, a default flag and
    /// a workcenter. Equality and hashing use only Id, so any two maps with the same Id, including
    /// two new ones with Id 0, compare equal. The copy constructor copies every stored value except
    /// Format, and it requires the source's PipeShape to be non-null.
    /// </summary>
    public class BundleFormatMap : BaseEntity, ILazyLoadable
    {
        #region Attributi privati
        private int _id;
        private float _pipeDiameterFrom;
        private float _pipeDiameterTo;
        private float _pipeThicknessFrom;
        private float _pipeThicknessTo;
        private float _pipeLengthFrom;
        private float _pipeLengthTo;
        /// <summary>
        /// The side ranges are nullable, so each bound can be left unset.
        /// </summary>
        private float? _pipeSide1From;
        private float? _pipeSide1To;
        private float? _pipeSide2From;
        private float? _pipeSide2To;
        /// <summary>
        /// Holds the Default flag, exposed as-is by its property.
        /// </summary>
        private bool _default;
        private string _workcenter;

        private PipeShapeEnum _pipeShape;
        #endregion

        #region Attributi protetti
        /// <summary>
        /// The owning format; this class keeps no reverse link in the format's Maps.
        /// </summary>
        protected BundleFormat _format;
        #endregion

        #region Attributi privati
        private bool _freezing;
        #endregion

        #region Costruttori / de-costruttori
        public BundleFormatMap()
        {
        }
        /// <summary>
        /// Copies each scalar and range value and rebuilds the shape wrapper, but leaves Format
        /// unset.
        /// </summary>
        public BundleFormatMap(BundleFormatMap other)
        {
            _id = other.Id;
            _pipeDiameterFrom = other.PipeDiameterFrom;
            _pipeDiameterTo = other.PipeDiameterTo;
            _pipeThicknessFrom = other.PipeThicknessFrom;
            _pipeThicknessTo = other.PipeThicknessTo;
            _pipeLengthFrom = other.PipeLengthFrom;
            _pipeLengthTo = other.PipeLengthTo;
            _pipeSide1From = other.PipeSide1From;
            _pipeSide1To = other.PipeSide1To;
            _pipeSide2From = other.PipeSide2From;
            _pipeSide2To = other.PipeSide2To;
            _default = other.Default;
            _workcenter = other.Workcenter;
            // Builds a new enum wrapper from the value rather than sharing the source's instance.
            _pipeShape = new PipeShapeEnum(other.PipeShape.Value);
        }
        #endregion

        #region METODI PUBBLICI
        public override BaseEntity CreateClone()
        {
            return new BundleFormatMap(this);
        }

        #region PERSISTIBLE ATTRIBUTES
        /// <summary>
        /// Identificativo (Id numerico)
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Diametro iniziale
        /// </summary>
        public float PipeDiameterFrom
        {
            get { return _pipeDiameterFrom; }
            set { _pipeDiameterFrom = value; }
        }
        /// <summary>
        /// Diametro finale
        /// </summary>
        public float PipeDiameterTo
        {
            get { return _pipeDiameterTo; }
            set { _pipeDiameterTo = value; }
        }
        /// <summary>
        /// Spessore iniziale
        /// </summary>
        public float PipeThicknessFrom
        {
            get { return _pipeThicknessFrom; }
            set { _pipeThicknessFrom = value; }
        }
        /// <summary>
        /// Spessore finale
        /// </summary>
        public float PipeThicknessTo
        {
            get { return _pipeThicknessTo; }
            set { _pipeThicknessTo = value; }
        }
        /// <summary>
        /// Lunghezza iniziale
        /// </summary>
        public float PipeLengthFrom
        {
            get { return _pipeLengthFrom; }
            set { _pipeLengthFrom = value; }
        }
        /// <summary>
        /// Lunghezza finale
        /// </summary>
        public float PipeLengthTo
        {
            get { return _pipeLengthTo; }
            set { _pipeLengthTo = value; }
        }
        /// <summary>
        /// Lato iniziale
        /// </summary>
        public float? PipeSide1From
        {
            get { return _pipeSide1From; }
            set { _pipeSide1From = value; }
        }
        /// <summary>
        /// Lato finale
        /// </summary>
        public float? PipeSide1To
        {
            get { return _pipeSide1To; }
            set { _pipeSide1To = value; }
        }
        /// <summary>
        /// Lato iniziale
        /// </summary>
        public float? PipeSide2From
        {
            get { return _pipeSide2From; }
            set { _pipeSide2From = value; }
        }
        /// <summary>
        /// Lato finale
        /// </summary>
        public float? PipeSide2To
        {
            get { return _pipeSide2To; }
            set { _pipeSide2To = value; }
        }

        /// <summary>
        /// Tipo oggetto: rotondo o rettangolare
        /// </summary>
        public PipeShapeEnum PipeShape{
            get { return _pipeShape; }
            set { _pipeShape = value; }
        }
        #endregion

        /// <summary>
        /// Formato bancale dell'associazione
        /// </summary>
        public virtual BundleFormat Format
        {
            get { return _format; }
            set { _format = value; }
        }


        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        #endregion

        #region IMPLEMENTAZIONE ILazyLoadable (Members)
        /// <summary>
        /// Ripristina il comportamento in base allo stato persistente
        /// </summary>
        public virtual void Resync()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Imposta lo stato persistente tenendo conto dell'ultimo cambiamento
        /// effettuato
        /// </summary>
        public virtual void Freeze()
        {
            throw new NotImplementedException();
        }

        public virtual bool Freezing
        {
            get { return _freezing; }
            set { _freezing = value; }
        }
        #endregion

        #region IMPLEMENTAZIONE METODI OBJECT
        /// <summary>
        /// Identity is the numeric Id alone; the ranges, shape and format are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is BundleFormatMap)
            {
                ret = ((BundleFormatMap)obj).Id == this._id;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // Consistent with Equals: the hash depends only on Id.
            return Id.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            return this.Equals(match);
        }
        #endregion

        #region IConvertibile ToBaseEntity members
        public virtual BaseEntity ToBaseEntity()
        {
            throw new NotImplementedException();
        }

        
        #endregion
    }
}
