/*
 * Converts enumFileMapping values to upper-case text codes and back. Anything not listed becomes
 * "NONE" in one direction and enumFileMapping.None in the other, so None round-trips.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
  {
  public static class enumFileMappingClass
    {
    public static string ToString(enumFileMapping value)
      {
      switch (value)
        {
        case enumFileMapping.WorkcenterLogo:return "WORKCENTER_LOGO";
        case enumFileMapping.AnnelingBenchCalc: return "ANNELING_BENCH_CALC";
        case enumFileMapping.AnnelingBenchReport: return "ANNELING_BENCH_REPORT";
        case enumFileMapping.RollsGrindingXls: return "ROLLS_GRINDING_XLS";
        case enumFileMapping.WinFormReportLabel: return "WIN_FORM_REPORT_LABEL";
        }
      return "NONE";
      }
    //
    public static enumFileMapping ToEnum(string value)
      {
      // Trim and ToUpper tolerate loose input, so " workcenter_logo " gives WorkcenterLogo. A null
      // value throws before the switch is reached.
      switch (value.Trim().ToUpper())
        {
        case "WORKCENTER_LOGO": return enumFileMapping.WorkcenterLogo;
        case "ANNELING_BENCH_CALC": return enumFileMapping.AnnelingBenchCalc;
        case "ANNELING_BENCH_REPORT": return enumFileMapping.AnnelingBenchReport;
        case "ROLLS_GRINDING_XLS": return enumFileMapping.RollsGrindingXls;
        case "WIN_FORM_REPORT_LABEL": return enumFileMapping.WinFormReportLabel;
        }
      return enumFileMapping.None;
      }
    }
  }
