using System;

namespace Evmelia.ObroBex.Entities.XR {
    /// <summary>
    /// FactorQuantityTemplate: Classe di entita' nodo che rappresenta il tipo di documento di meausre.
    /// </summary>
    public class FactorQuantityTemplate : BaseEntity {
        
        // Variabili di stato
        private int _measureNumber;
        /// <summary>
        /// No BaseEntity virtual is overridden here, so Compare is false, CreateClone returns null
        /// and Validate accepts any values. The setters never call SetStatus, so edits leave
        /// EntityStatus unchanged.
        /// </summary>
        private decimal _d2;
        private decimal _mD1;
        private decimal _mD2;
        
        /// <summary>
        /// MeasureNumber: Numero di misurazioni che si attendono per un prodotto.
        /// </summary>
        public int MeasureNumber { 
            get { return this._measureNumber; }
            set { this._measureNumber = value; }
        }
        /// <summary>
        /// D2: Variabile per il calcolo del costo R/S.
        /// </summary>
        public decimal D2 {
            get { return this._d2; }
            set { this._d2 = value; }
        }
        /// <summary>
        /// MD1: Range massimo del D4 per il passaggio.
        /// </summary>
        public decimal MD1 {
            get { return this._mD1; }
            set { this._mD1 = value; }
        }
        /// <summary>
        /// MD2: Variabile per il calcolo del costo R/S.
        /// </summary>
        public decimal MD2 {
            get { return this._mD2; }
            set { this._mD2 = value; }
        }
    }
}
