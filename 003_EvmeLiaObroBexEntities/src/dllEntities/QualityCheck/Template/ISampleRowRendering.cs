using System.Windows.Forms;

using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
    /// <summary>
    /// These layout members mirror Windows Forms control properties, so the row can be sized and
    /// docked inside the paper's control.
    /// </summary>
    public interface ISampleRowRendering
    {
        bool AutoSize { get; set; }
        AutoSizeMode AutoSizeMode { get; set; }
        DockStyle Dock { get; set; }
        bool AutoScroll { get; set; } 

        /// <summary>
        /// UIControl is the control that is placed inside the paper.
        /// </summary>
        UserControl UIControl{ get; }

        /// <summary>
        /// Questa interfaccia serve per includere  la riga di ciascun sample all'interno del controllo presente 
        /// nel paper. Ha il pregio di poter richiamare la configurazione befica.
        /// </summary>
        void Init(Paper paper, OperationSaleOrder opSal, BatchField batch, EntityCollection<SampleBase> samples);

        /// <summary>
        /// Completa la validazione del sample
        /// Setta in colore rosso il sample
        /// </summary>
        bool ValuesValidation(Paper selectedPaper);

        /// <summary>
        /// Metodo di salvataggio dei measures
        /// </summary>
        void SaveMeasures(Paper selectedPaper, SampleConfirmation sampleConf);
    }
}
