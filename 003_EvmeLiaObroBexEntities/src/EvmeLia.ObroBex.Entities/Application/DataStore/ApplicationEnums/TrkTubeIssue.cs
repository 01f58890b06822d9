/*
 * Defines tube tracking issue markers as a 64-bit flags enum. Each member except None owns one
 * distinct bit, from Prime at bit 0 to Raddrizzature at bit 35, so a single long holds any
 * combination of them. Flags combine with bitwise OR, for example Prime | Bw = 1 + 4 = 5, and are
 * tested with AND against one bit. Every member also carries a DbText string and a LocalText key
 * prefixed "TrkTubeIssue.".
 */
namespace Evmelia.ObroBex.Entities.DataStore.ApplicationEnums
{
    using System;

    using Evmelia.ObroBex.Entities.Base.Application;

    /// <summary>
    /// The long underlying type is what lets bits 32 to 35 exist; an int-based flags enum would end
    /// at bit 31.
    /// </summary>
    [Flags]
    public enum TrkTubeIssue : long
    {
        /// <summary>
        /// None is 0 and sets no bit, so HasFlag(None) is true for every value and None cannot be
        /// detected with AND.
        /// </summary>
        [DbText("None")]
        [LocalText("TrkTubeIssue.None")]
        None = 0x000,
        [DbText("Prime")]
        [LocalText("TrkTubeIssue.Prime")]
        Prime = (1 << 0),
        [DbText("Mtc")]
        [LocalText("TrkTubeIssue.Mtc")]
        Mtc = (1 << 1),
        [DbText("Bw")]
        [LocalText("TrkTubeIssue.Bw")]
        Bw = (1 << 2),
        [DbText("Mcs")]
        [LocalText("TrkTubeIssue.Mcs")]
        Mcs = (1 << 3),
        [DbText("Bcs")]
        [LocalText("TrkTubeIssue.Bcs")]
        Bcs = (1 << 4),
        [DbText("Acs")]
        [LocalText("TrkTubeIssue.Acs")]
        Acs = (1 << 5),
        [DbText("Wp")]
        [LocalText("TrkTubeIssue.Wp")]
        Wp = (1 << 6),
        [DbText("Ap")]
        [LocalText("TrkTubeIssue.Ap")]
        Ap = (1 << 7),
        [DbText("Osr")]
        [LocalText("TrkTubeIssue.Osr")]
        Osr = (1 << 8),
        [DbText("Isr")]
        [LocalText("TrkTubeIssue.Isr")]
        Isr = (1 << 9),
        [DbText("Scrap")]
        [LocalText("TrkTubeIssue.Scrap")]
        Scrap = (1 << 10),
        [DbText("No")]
        [LocalText("TrkTubeIssue.No")]
        No = (1 << 11),
        [DbText("Rl")]
        [LocalText("TrkTubeIssue.Rl")]
        Rl = (1 << 12),
        [DbText("Tt")]
        [LocalText("TrkTubeIssue.Tt")]
        Tt = (1 << 13),
        [DbText("Mn")]
        [LocalText("TrkTubeIssue.Mn")]
        Mn = (1 << 14),
        [DbText("Gls")]
        [LocalText("TrkTubeIssue.Gls")]
        Gsl = (1 << 15),
        [DbText("Ssl")]
        [LocalText("TrkTubeIssue.Ssl")]
        Ssl = (1 << 16),
        [DbText("UTD")]
        [LocalText("TrkTubeIssue.Utd")]
        Utd = (1 << 17),

        //UT
        [DbText("UTC")]
        [LocalText("TrkTubeIssue.Utc")]
        Utc = (1 << 18),

        //UTD - see the WP defect
        [DbText("UTD")]
        [LocalText("TrkTubeIssue.WPDef")]
        WPDef = (1 << 19),

        [DbText("UTN")]
        [LocalText("TrkTubeIssue.Utn")]
        Utn = (1 << 20),
        /// <summary>
        /// From here on, shifts use 1L. An int shift takes its count modulo 32, so 1 &lt;&lt; 32
        /// would yield 1 and collide with Prime. 1 &lt;&lt; 31 would be a negative int that
        /// sign-extends when widened to long. Any new bit above 30 needs the 1L form; for example,
        /// 1L &lt;&lt; 35 = 34 359 738 368.
        /// </summary>
        [DbText("Good")]
        [LocalText("TrkTubeIssue.Good")]
        Good = (1L << 21),
        [DbText("SelfSalProc")]
        [LocalText("TrkTubeIssue.SelfSalProc")]
        SelfSalProc = (1L << 22),
        [DbText("TestNegatives")]
        [LocalText("TrkTubeIssue.TestNegatives")]
        TestNegatives = (1L << 23),
        [DbText("TestBrki")]
        [LocalText("TrkTubeIssue.TestBrki")]
        TestBrki = (1L << 24),
        [DbText("Scarti")]
        [LocalText("TrkTubeIssue.Scarti")]
        Scarti = (1L << 25),
        [DbText("CosDefect")]
        [LocalText("TrkTubeIssue.CosDefect")]
        CosDefect = (1L << 26),
        [DbText("Fa")]
        [LocalText("TrkTubeIssue.Fa")]
        Fa = (1L << 27),
        [DbText("Polished")]
        [LocalText("TrkTubeIssue.Polished")]
        Polished = (1L << 28),
        [DbText("SelfSalSuper")]
        [LocalText("TrkTubeIssue.SelfSalSuper")]
        SelfSalSuper = (1L << 29),
        [DbText("Asm")]
        [LocalText("TrkTubeIssue.Asm")]
        Asm = (1L << 30),
        [DbText("Qua")]
        [LocalText("TrkTubeIssue.Qua")]
        Qua = (1L << 31),
        /// <summary>
        /// PercussedDirty is the first member beyond 32 bits, with value 4 294 967 296. Storing
        /// these flags in an int therefore drops it and every later bit.
        /// </summary>
        [DbText("PercussedDirty")]
        [LocalText("TrkTubeIssue.PercussedDirty")]
        PercussedDirty = (1L << 32),
        [DbText("Repercusse")]
        [LocalText("TrkTubeIssue.Repercusse")]
        Repercusse = (1L << 33),
        [DbText("Cacce")]
        [LocalText("TrkTubeIssue.Cacce")]
        Cacce = (1L << 34),
        [DbText("Raddrizzature")]
        [LocalText("TrkTubeIssue.Raddrizzature")]
        Raddrizzature = (1L << 35)
    }

}
