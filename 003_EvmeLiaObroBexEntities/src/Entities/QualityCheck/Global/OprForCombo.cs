namespace Evmelia.ObroBex.Entities.QualityCheck.Global
{
	using System.ComponentModel;
	using Evmelia.ObroBex.Entities.ProductionOrder.PO;

	/// <summary>
	/// Modella un oggetto che memorizza i dati per la visualizzazione di informazioni
	/// necessarie alla Form di ricerca in rete OPR.
	/// A titolo informativo lo definisce come "Struttura di comunicazione"
	/// poichè ha il solo scopo di memorizzare un dato presente in database esso stesso.
	/// </summary>
	public class OprForCombo : BaseEntity
	{
		/// <summary>
		/// Codice della commessa di produzione
		/// </summary>
		[Description("POLabel")]
		[Format("000000000000")]
		[BrowsableAttribute(false)]
		public string PO { get; set; }

		/// <summary>
		/// operazione
		/// </summary>
		[Description("OPRLabel")]
		[Format("000000000000")]
		[BrowsableAttribute(false)]
		public string OPR { get; set; }

		/// <summary>
		/// Stato del campo OPR
		/// </summary>
		[Description("GLOSTATUSLabel")]
		public string STATUS { get; set; }

		/// <summary>
		/// ID del prodotto codice (ossia gruppo/versione/codice)
		/// </summary>
		[Description("GLOPRODUCTGROUPLabel")]
		[BrowsableAttribute(false)]
		public string PRODUCTGROUP { get; set; }

		/// <summary>
		/// Versione del prodotto
		/// </summary>
		[Description("GLOPRODUCTVERSIONLabel")]
		[BrowsableAttribute(false)]
		public string PRODUCTVERSION { get; set; }

		/// <summary>
		/// Codice del prodotto
		/// </summary>
		[Description("GLOPRODUCTCODELabel")]
		public string PRODUCTCODE { get; set; }

		/// <summary>
		/// Descrizione del prodotto
		/// </summary>
		[Description("GLOPRODUCTDESCLabel")]
		public string PRODUCTDESC { get; set; }

		/// <summary>
		/// Indica la tipologia di tubo da produrre di una certa scheda
		/// </summary>
		[Description("GLORLTIPOETABELLEDDL")]
		public string ASSCUTNAME { get; set; }

		/// <summary>
		/// Like PO, OPR, PRODUCTGROUP, PRODUCTVERSION and OprSaleOrder, this property is
		/// non-browsable, which hides it from property grids and from columns generated by data
		/// binding. STATUS, PRODUCTCODE, PRODUCTDESC and ASSCUTNAME stay visible. All properties
		/// start as null.
		/// </summary>
		[Description("GPOProdRowQlPO")]
		[BrowsableAttribute(false)]
		public string PoOpr { get; set; }

		/// <summary>
		/// Riferimento alla commessa di produzione opr
		/// </summary>
		[BrowsableAttribute(false)]
		public OperationSaleOrder OprSaleOrder { get; set; }
	}
}
