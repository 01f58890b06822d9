/*
 * Holds a speed distribution as whole-number percentages: stored totals and bands relative to the
 * theoretical speed, plus two read-only values obtained by subtracting from 100. The derived
 * values are recomputed inside their getters on every read.
 */
using System;

namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    public class SpeedPercentRange : BaseEntity
    {

        #region .CTOR
        public SpeedPercentRange()
        {
        }
        #endregion .CTOR

        #region Public Properties
        public short TotalRow { get; set; }
        public short ZeroInPercent { get; set; }
        public short TheorInPercent { get; set; }
        public short MoreThanTheorInPercent { get; set; }
        public short MaggioreUgualeTheorInPercent { get; set; }

        public short LessThanTheorInPercent
        {
            // Computed as an int and narrowed with Convert.ToInt16, which throws OverflowException
            // outside the Int16 range. Example: MaggioreUgualeTheorInPercent = 70 gives 100 - 70 =
            // 30.
            get { return Convert.ToInt16(100 - MaggioreUgualeTheorInPercent); }
        }

        public short ZeroDieciInPercent
        {
            // The remainder left after the fifteen stored bands from DieciVentiTheorInPercent to
            // CentoCinquantaCentoSessantaTheorInPercent, with no stored field of its own. Example:
            // bands summing to 85 give 15, and bands summing above 100 give a negative value. The
            // sum runs in int, so only the final Convert.ToInt16 can throw.
            get { return Convert.ToInt16(100 - (this.DieciVentiTheorInPercent + this.VentiTrentaTheorInPercent + this.TrentaQuarantaTheorInPercent +
                this.QuarantaCinquantaTheorInPercent + this.CinquantaSesantaTheorInPercent + this.SesantaSettantaTheorInPercent +
                this.SettantaOttantaTheorInPercent + this.OtattantaNovantaTheorInPercent + this.NovantaCentoTheorInPercent + 
                this.CentoCentodieciTheorInPercent + this.CentodieciCentoVentiTheorInPercent + this.CentoVentiCentoTrentaTheorInPercent +
                this.CentoTrentaCentoQuarantaTheorInPercent + this.CentoQuarantaCentoCinquantaTheorInPercent + this.CentoCinquantaCentoSessantaTheorInPercent)); }
        }

        public short DieciVentiTheorInPercent { get; set; }
        public short VentiTrentaTheorInPercent { get; set; }
        public short TrentaQuarantaTheorInPercent { get; set; }
        public short QuarantaCinquantaTheorInPercent { get; set; }
        public short CinquantaSesantaTheorInPercent { get; set; }
        public short SesantaSettantaTheorInPercent { get; set; }
        public short SettantaOttantaTheorInPercent { get; set; }
        public short OtattantaNovantaTheorInPercent { get; set; }
        public short NovantaCentoTheorInPercent { get; set; }
        public short CentoCentodieciTheorInPercent { get; set; }
        public short CentodieciCentoVentiTheorInPercent { get; set; }
        public short CentoVentiCentoTrentaTheorInPercent { get; set; }
        public short CentoTrentaCentoQuarantaTheorInPercent { get; set; }
        public short CentoQuarantaCentoCinquantaTheorInPercent { get; set; }
        public short CentoCinquantaCentoSessantaTheorInPercent { get; set; }

        #endregion Public Properties
    }
}
