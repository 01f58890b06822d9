/*
 * Static helpers shared across the process. Several tell which program is running by looking for
 * marker text in the upper-cased command line, and Project and MachineNameProject build on those
 * checks. Others read service addresses and ports from appSettings, with hard-coded fallbacks. The
 * rest build barcode text wrapped in asterisks. For Code93, two private lookups convert between
 * characters and values 0..46 and must stay exact inverses of each other.
 */
using System;
using System.Text;
using System.Reflection;
using System.Linq;
using System.Configuration;

namespace Evmelia.ObroBex.Entities.Base.Application
  {
  public class Utilities
    {
    /// <summary>
    /// Nothing in this class fills the field, so it stays null until a caller sets AppVersion.
    /// </summary>
    private static string _appVersion;
    //
    public static bool IsRuntime
      {
      get
        {
        // GetEntryAssembly returns null when the process was not started from a managed
        // executable, so this is false in that case.
        return (Assembly.GetEntryAssembly() != null);
        }
      }
    public static Assembly StartUpAssembly
      {
      get
        {
        // A value set through the setter takes priority. Setting null brings back the entry
        // assembly, which may itself be null (see IsRuntime).
        return StartUpAssembly_ ?? Assembly.GetEntryAssembly();
        }
      set
        {
        StartUpAssembly_ = value;
        }
      }
    private static Assembly StartUpAssembly_ = null;
    public static string AppVersion
      {
      get
        {
        return _appVersion;
        }
      set
        {
        _appVersion = value;
        }
      }
    public static bool IsManager
      {
      get
        {
        // The whole command line is searched, including the executable path, in any letter case,
        // so the marker may match anywhere in it.
        string cmdLine = Environment.CommandLine.Trim().ToUpper();
        return cmdLine.Contains("SFS_MANAGER");
        }
      }
    [Obsolete("Refer to ApplicationInfo")]
    public static bool IsField
      {
      get
        {
        string cmdLine = Environment.CommandLine.Trim().ToUpper();
        return cmdLine.Contains("SFS_FIELD");
        }
      }
    public static bool IsTracking
      {
      get
        {
        string cmdLine = Environment.CommandLine.Trim().ToUpper();
        return cmdLine.Contains("TRACKING");
        }
      }
    //
    public static string MachineName
      {
      get
        {
        return System.Environment.MachineName;
        }
      }
    public static string MachineNameProject
      {
      get
        {
        // For example "PC01 - SFS_Manager". When no marker matches, Project is empty and the text
        // ends in " - ".
        return (MachineName + " - " + Project);
        }
      }

    public static string MainServiceIpServer
      {
      get
        {
        string address = string.Empty;
        try
          {
          address = ConfigurationManager.AppSettings["MainServiceIp"];
          // A missing key gives null. That case and any exception while reading configuration both
          // fall back to the loopback address.
          if (address == null) address = "127.0.0.1";
          }
        catch (Exception)
          {
          address = "127.0.0.1";
          }
        return address;
        }
      }

    public static int MainServiceIpPort
      {
      get
        {
        int port = 0;
        try
          {
          // int.Parse throws on a missing key (null) or on non-numeric text, and the catch then
          // returns 35068. TrackingServiceTcpIpPort works the same way, with 35100 as its
          // fallback.
          port = int.Parse(ConfigurationManager.AppSettings["MainServicePort"]);
          }
        catch (Exception)
          {
          port = 35068;
          }
        return port;
        }
      }

    public static string TrackingServiceTcpIpServer
      {
      get
        {
        string address = string.Empty;
        try
          {
          address = ConfigurationManager.AppSettings["TrackingTcpServiceIp"];
          if (address == null) address = "127.0.0.1";
          }
        catch (Exception)
          {
          address = "127.0.0.1";
          }
        return address;
        }
      }

    public static int TrackingServiceTcpIpPort
      {
      get
        {
        int port = 0;
        try
          {
          port = int.Parse(ConfigurationManager.AppSettings["TrackingTcpServicePort"]);
          }
        catch (Exception)
          {
          port = 35100;
          }
        return port;
        }
      }

    //
    public static string Project
      {
      get
        {
        // The checks run in this order, so a command line that carries several markers reports
        // only the first one that matches.
        if (IsManager)
          {
          return "SFS_Manager";
          }
        else if (IsField)
          {
          return "SFS_Field";
          }
        else if (IsTracking)
          {
          return "Tracking";
          }
        return "";
        }
      }
    //
    public static string To_Code93_Str(string rawText)
      {
      // Stays empty if any character is unsupported, so the caller gets "" instead of a partial
      // barcode.
      string res = "";
      int chk1 = 0;
      int chk2 = 0;
      int pos = 1;
      int pos2 = 2;
      int p;
      //
      ASCIIEncoding enc = new ASCIIEncoding();
      // Null counts as empty text. Both check values are then 0, which gives "*00*|". Non-ASCII
      // characters are encoded as '?' and are rejected.
      if (rawText == null) rawText = string.Empty;
      //
      byte[] data = enc.GetBytes(rawText);
      bool chr_ok = true;
      // Characters are weighted from the right. Trace for "A1": '1' (value 1) adds 1 to chk1 and 2
      // to chk2, then 'A' (value 10) adds 20 and 30, so chk1 is 21 and chk2 is 32.
      for (p = (data.Length - 1); p >= 0; p--)
        {
        byte b = data[p];
        int val = To_Code93_Val(b);
        if (val < 0)
          {
          chr_ok = false;
          break;
          }
        chk1 = chk1 + val * pos;
        pos = pos + 1;
        // The chk1 weight cycles through 1..20. The chk2 weight starts at 2 and cycles through
        // 1..15.
        if (pos == 21) pos = 1;
        //
        chk2 = chk2 + val * pos2;
        pos2 = pos2 + 1;
        if (pos2 == 16) pos2 = 1;
        }
      if (chr_ok)
        {
        chk1 = chk1 % 47;
        // chk1 is reduced first and then added into chk2, as if it were one more character of
        // weight 1. For "A1": chk2 = (32+21) % 47 = 6. The two check values become bytes 76 and
        // 54, giving "*A1L6*|".
        chk2 = chk2 + chk1;
        chk2 = chk2 % 47;

        char[] bf;
        bf = enc.GetChars(new byte[] { To_Code93_Asc(chk1), To_Code93_Asc(chk2) });
        res = "*" + rawText + bf[0].ToString() + bf[1].ToString() + "*|";
        }
      //
      return res.Replace(' ', '#');
      }

    public static string To_Code39_Str(string rawText)
      {
      // Adds no check character and does no validation. Null input gives "**".
      return "*" + rawText + "*";
      }

    private static byte To_Code93_Asc(int val)
      {
      // Values 0..9 are offset by 48, 10..35 by 55, and 36..46 come from the table. Any other
      // value gives 0, but To_Code93_Str only passes results of % 47.
      byte res = 0;
      if (val < 10 && val > -1) { res = (byte)(val + 48); }
      if (val < 36 && val > 9) { res = (byte)(val + 55); }
      //
      if (val == 36) res = 0x2D;
      else if (val == 37) res = 0x2E;
      else if (val == 38) res = 0x20;
      else if (val == 39) res = 0x24;
      else if (val == 40) res = 0x2F;
      else if (val == 41) res = 0x2B;
      else if (val == 42) res = 0x25;
      else if (val == 43) res = 0x5E;
      else if (val == 44) res = 0x29;
      else if (val == 45) res = 0x26;
      else if (val == 46) res = 0x28;
      //
      return res;
      }

    private static int To_Code93_Val(byte asc)
      {
      // A result of -1 marks an unsupported byte, such as a lowercase letter. That makes
      // To_Code93_Str return "".
      int res = -1;
      if (asc < 58 && asc > 47) { res = asc - 48; }
      if (asc < 91 && asc > 64) { res = asc - 55; }
      //
      if (asc == 0x2D) res = 36;
      else if (asc == 0x2E) res = 37;
      else if (asc == 0x20) res = 38;
      else if (asc == 0x24) res = 39;
      else if (asc == 0x2F) res = 40;
      else if (asc == 0x2B) res = 41;
      else if (asc == 0x25) res = 42;
      else if (asc == 0x5E) res = 43;
      else if (asc == 0x29) res = 44;
      else if (asc == 0x26) res = 45;
      else if (asc == 0x28) res = 46;
      else if (asc == 0x23) { }
      //
      return res;
      }
    }
  }
