using System;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Entità applicativa che rappresenta un documento, nell'accezione classica del
    /// termine (Documenti = Documenti di trasporto)
    /// </summary>
    public class Document: BaseEntity
    {
        private string _num;
        private DateTime? _date;
        private DocumentTypes _type;

        /// <summary>
        /// Costruttore timido (per deserializzazioni scalari)
        /// </summary>
        public Document(): this(string.Empty)
        {
        }

        /// <summary>
        /// Costruttore di inizializzazione
        /// </summary>
        /// <param name="num">
        /// Numero documento
        /// </param>
        public Document(string num)
        {
            _num = num;
        }
        /// <summary>
        /// Identificativo del documento
        /// </summary>
        public string Num
        {
            get { return this._num; }
            set { this._num = value; }
        }

        /// <summary>
        /// Data di emissione
        /// </summary>
        public DateTime? Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        /// <summary>
        /// Tipo di documento, da tabella DB DOCUMENTS_TYPE
        /// </summary>
        public DocumentTypes Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public override bool Compare(BaseEntity match)
        {
            return this.Equals(match);
        }

        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is Document)
            {
                // Equality is by Num only; Date and Type are ignored.
                ret = ((Document)obj).Num == this.Num;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            // Num must not be null here. Both constructors set it, the default one to an empty
            // string.
            return this.Num.GetHashCode();
        }

        public override string ToString()
        {
            return this._num;
        }
    }
}
