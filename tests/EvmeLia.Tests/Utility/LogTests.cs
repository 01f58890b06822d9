/*
 * Drives the logging library through its file, SQL Server and log4net outputs, then checks what
 * lands in each. LogManagerReset swaps the process-wide LogOnManager instance so that a test can
 * choose file or database logging. File tests write into a per-test temp folder. Database and
 * log4net tests share one Python-run TDS server, which the SqlServerStandIn collection fixture
 * starts once; they tell their own rows apart by unique function or application names. Reads go
 * back through the same AbstractLogging object or through a new LogOnDB.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Evmelia.ObroBex.Logging;
using Evmelia.ObroBex.Net.Logging;
using log4net.Appender;
using log4net.Core;
using Xunit;

namespace EvmeLia.Tests.Utility
{
    internal static class LogManagerReset
    {
        // LogOnManager keeps one instance per process: a caller picks the support before its first GetIstance.
        public static AbstractLogging Fresh(LogOnManager.SupportType support)
        {
            LogOnManager.sup = support;
            // Clears the private static singleton field so that the next GetIstance builds a new
            // object with the support just set. If that field is renamed, GetField yields null and
            // SetValue throws NullReferenceException.
            typeof(LogOnManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return LogOnManager.GetIstance();
        }
    }

    public class LogOnFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own empty
        /// folder, which Dispose removes with its contents.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h002log" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(_dir, true); }

        [Fact]
        public void LogOnManager_WritesHeaderAndLineToTheConfiguredFile()
        {
            string file = Path.GetFullPath(ConfigurationManager.AppSettings["LogPath"]);
            // Starts with no file so the header lines are written again; File.Delete does nothing
            // when the file is absent.
            File.Delete(file);

            Assert.True(LogManagerReset.Fresh(LogOnManager.SupportType.File).LogError("Mill.Weigh", "coil 4711 too heavy"));

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("Mode        | Datetime", lines[0]);
            Assert.StartsWith("------------+", lines[1]);
            // The row holds the mode padded to twelve characters, a date and time of the form
            // nn/nn/nnnn nn:nn:nn, an 18-character column, and the function padded before the
            // message, joined by ' | '.
            Assert.Matches(@"^Error       \| \d\d/\d\d/\d{4} \d\d:\d\d:\d\d \| .{18} \| Mill\.Weigh +\| coil 4711 too heavy$", lines[2]);
        }

        [Theory]
        [InlineData("Hight", "Information,Warning,Error")]
        [InlineData("Medium", "Warning,Error")]
        [InlineData("Low", "Error")]
        [InlineData("Off", "")]
        public void LogLevel_FiltersTheModesWritten(string level, string written)
        {
            string file = Path.Combine(_dir, "mill.log");
            LogOnFile log = new LogOnFile(file, level);

            // The non-short-circuit & runs all three writes even if one returns false. Each write
            // must return true, even on level Off, where nothing is written.
            Assert.True(log.LogInfo("i") & log.LogWarning("w") & log.LogError("e"));

            // Skip(2) drops the header and separator lines, and the first space-separated word of
            // each row is its mode. With Off no file is created, which gives an empty list and so
            // the empty expected string.
            string[] modes = File.Exists(file) ? File.ReadAllLines(file).Skip(2).Select(l => l.Split(' ')[0]).ToArray() : new string[0];
            Assert.Equal(written, string.Join(",", modes));
        }

        [Fact]
        public void FilePast500000Bytes_MovesToBakAndStartsAgain()
        {
            string file = Path.Combine(_dir, "mill.log");
            // 500001 bytes is one past the 500000 limit, so the next write rotates the file first.
            File.WriteAllText(file, new string('x', 500001));

            Assert.True(new LogOnFile(file, "Low").LogError("after rotation"));

            // the .bak name is the full path of the log followed by its name without extension
            Assert.Equal(500001, new FileInfo(file + "mill.bak").Length);
            // The new file holds only the header, the separator and the line just written.
            Assert.Equal(3, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void UnwritablePath_ReturnsFalse()
        {
            // The folder 'missing' does not exist, so the write fails and is reported as false
            // rather than as an exception.
            Assert.False(new LogOnFile(Path.Combine(_dir, "missing", "mill.log"), "Low").LogError("lost"));
        }
    }

    /// <summary>Starts the SQL Server stand-in on the port of the test config's connection strings, and stops it.</summary>
    public class SqlServerStandIn : IDisposable
    {
        public const int Port = 14330;
        private readonly Process _server;

        public SqlServerStandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "EvmeLia.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The script runs from the solution root with the GEN_TB_LOG schema loaded into a
            // ':memory:' database; the pid file gets a new name on each start.
            string args = string.Format("stubs/SqlServer/tds_server.py --port {0} --schema 002_EvmeLiaUtility/sql/GEN_TB_LOG.sql --db :memory: --pidfile {1}",
                Port, Path.Combine(Path.GetTempPath(), "h002tds" + Guid.NewGuid().ToString("N") + ".pid"));
            _server = Process.Start(new ProcessStartInfo("python3", args)
                { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line. Only a line beginning with 'ready'
            // counts as started; null means the process ended before printing anything.
            string line = _server.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("ready"))
                throw new InvalidOperationException("SQL Server stand-in did not start: " + line);
        }

        public void Dispose()
        {
            // Asks the process to end through the kill command first, gives it five seconds, then
            // force-kills it.
            Process.Start("kill", _server.Id.ToString()).WaitForExit();
            if (!_server.WaitForExit(5000))
                _server.Kill();
        }
    }

    /// <summary>
    /// As a collection fixture, one server is started for all classes in the collection and
    /// disposed after the last of them; xUnit does not run those classes in parallel.
    /// </summary>
    [CollectionDefinition("SqlServerStandIn")]
    public class SqlServerStandInCollection : ICollectionFixture<SqlServerStandIn> { }

    [Collection("SqlServerStandIn")]
    public class LogOnDBTests
    {
        /// <summary>
        /// Function names are unique per test because rows written by earlier tests stay in the
        /// shared database.
        /// </summary>
        private readonly string _f1 = "Weigh" + Guid.NewGuid().ToString("N"), _f2 = "Cut" + Guid.NewGuid().ToString("N");

        private AbstractLogging WriteTwoLines()
        {
            // The connection string is set before the instance is rebuilt.
            LogOnManager.ConnectionString = ConfigurationManager.ConnectionStrings["SqlServer"].ConnectionString;
            AbstractLogging log = LogManagerReset.Fresh(LogOnManager.SupportType.SqlDb);
            Assert.True(log.LogInfo(_f1, "coil 4711 weighed"));
            Assert.True(log.LogError(_f2, "coil 4711 cut short"));
            return log;
        }

        [Fact]
        public void LogOnDB_ReadsBackTheLineWritten()
        {
            InfoLog line = Assert.Single(WriteTwoLines().GetLogsByFunction(_f1));

            string logPath = ConfigurationManager.AppSettings["LogPath"];
            Assert.Equal("Information", line.LogMode);
            Assert.Equal("coil 4711 weighed", line.LogDescription);
            Assert.Equal(Environment.MachineName, line.LogMachine);
            // Env is the LogPath with its first three and last four characters cut off. For
            // example, 'x:\EvmeLia.log' (14 characters) gives Substring(3, 7) = 'EvmeLia'.
            Assert.Equal(logPath.Substring(3, logPath.Length - 7), line.Env);
            Assert.True(Math.Abs((DateTime.Now - line.LogData).TotalMinutes) < 1);
        }

        [Fact]
        public void EachFilter_SelectsItsLines()
        {
            AbstractLogging log = WriteTwoLines();

            // Where keeps only this test's two functions, so rows from other tests do not disturb
            // the expected lists.
            Assert.Equal(new[] { _f2 }, log.GetLogsByMode("Error").Select(l => l.LogFunction).Where(f => f == _f1 || f == _f2));
            Assert.Equal(new[] { _f2 }, log.GetLogsByDescription("4711 cut").Select(l => l.LogFunction).Where(f => f == _f1 || f == _f2));
            Assert.Equal(2, log.GetLogsByMachine(Environment.MachineName).Count(l => l.LogFunction == _f1 || l.LogFunction == _f2));
        }

        [Fact]
        public void AllAndDateReads_GiveTheLinesWithTheirMode()
        {
            // Gives a window of two seconds on either side of the writes for GetLogsByFromToData.
            DateTime from = DateTime.Now.AddSeconds(-2);
            AbstractLogging log = WriteTwoLines();
            DateTime to = DateTime.Now.AddSeconds(2);

            // Each of the three reads must hold both rows exactly once, with the modes Information
            // and Error in that order.
            foreach (var lines in new[] { log.GetLogs(), log.GetLogsByData(DateTime.Today), log.GetLogsByFromToData(from, to) })
                Assert.Equal(new[] { "Information", "Error" },
                    new[] { _f1, _f2 }.Select(f => lines.Single(l => l.LogFunction == f).LogMode));
            // A window one to two days in the past must not return this test's row.
            Assert.DoesNotContain(log.GetLogsByFromToData(from.AddDays(-2), from.AddDays(-1)), l => l.LogFunction == _f1);
        }

        [Fact]
        public void UnreachableServer_WriteReturnsFalse()
        {
            // Port 1 on the loopback address, a 2-second connect timeout and no pooling make the
            // open fail, so LogError returns false instead of throwing.
            LogOnManager.ConnectionString = "Data Source=127.0.0.1,1;User ID=sa;Password=sa;Connect Timeout=2;Pooling=false";
            Assert.False(LogManagerReset.Fresh(LogOnManager.SupportType.SqlDb).LogError("lost"));
        }
    }

    [Collection("SqlServerStandIn")]
    public class Log4NetWrapperTests
    {
        [Fact]
        public void Log4NetWrapper_LogsStartAndStopToBothAppenders()
        {
            string conn = ConfigurationManager.ConnectionStrings["SqlServer"].ConnectionString;
            string app = "Mill" + Guid.NewGuid().ToString("N");

            Log4NetWrapper.LogApplicationStart("mrossi", "WC1", app, "1.2", conn);
            // The expected messages contain only one start, so this parameterless call adds no
            // message naming the application.
            Log4NetWrapper.LogApplicationStart();
            Log4NetWrapper.LogApplicationStop();

            Assert.Equal(conn, Log4NetWrapper.GetConnectionString());
            // Takes the first appender of the logger's repository to be a MemoryAppender; any
            // other appender there makes the cast throw InvalidCastException.
            MemoryAppender memory = (MemoryAppender)((ILoggerWrapper)Log4NetWrapper.Log).Logger.Repository.GetAppenders()[0];
            LoggingEvent[] events = memory.GetEvents().Where(e => e.RenderedMessage.Contains(app)).ToArray();
            Assert.Equal(new[] { "Application " + app + " ver.1.2 start", "Application " + app + " ver.1.2 stop" }, events.Select(e => e.RenderedMessage));
            // The first event must carry username, workcenter and hostname as properties.
            Assert.Equal(new object[] { "mrossi", "WC1", Environment.MachineName },
                new[] { "username", "workcenter", "hostname" }.Select(p => events[0].LookupProperty(p)));

            // Reads the stop line back from the database through LogOnDB. The row keeps the level
            // in LogMode, the user name in LogFunction and the workcenter in Env.
            InfoLog row = Assert.Single(new LogOnDB("x:\\EvmeLia.log", "Hight").GetLogsByDescription(app + " ver.1.2 stop"));
            Assert.Equal(new[] { "INFO", "mrossi", "WC1", Environment.MachineName }, new[] { row.LogMode, row.LogFunction, row.Env, row.LogMachine });
        }
    }
}
