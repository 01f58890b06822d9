using System;
using System.IO;
using System.Linq;
using System.Text;
using Evmelia.ObroBex.Entities.Geometrics;
using Evmelia.ObroBex.Net.CheckUtilities;
using Evmelia.ObroBex.Net.Logging;
using Evmelia.TalriVan.Entities.Base.Application;

namespace EvmeLia.Example
{
    /// <summary>
    /// Calls one job of each library on input that it makes, and prints what came back.
    /// </summary>
    public class Program
    {
        public class Coil : BaseEntity
        {
            public string Code { get; set; }
            public int Width { get; set; }

            public override string ToString() { return Code + "(" + Width + ")"; }
        }

        public static void Main(string[] args)
        {
            // 001: an entity collection ordered and filtered
            EntityCollection<Coil> coils = new EntityCollection<Coil>
            {
                new Coil { Code = "C1", Width = 1250 }, new Coil { Code = "C2", Width = 1000 }, new Coil { Code = "C3", Width = 1500 }
            };
            Console.WriteLine("001 ordered by Width: " + string.Join(" ", coils.OrderBy("Width").Select(c => c.ToString())));
            coils.Filter = "Width=1500";
            Console.WriteLine("001 filtered Width=1500: " + string.Join(" ", coils.Select(c => c.ToString())));

            // 002: a CRC-16 and a log line to file (LogPath and LogLevel in App.config)
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            ushort crc = Crc16.Instance.ComputeChecksum(data);
            Console.WriteLine("002 CRC-16 of \"123456789\": 0x" + crc.ToString("X4"));
            LogOnManager.GetIstance().LogInfo("Example", "CRC computed: 0x" + crc.ToString("X4"));
            Console.WriteLine("002 log file " + Path.GetFullPath("example.log") + ", last line:");
            Console.WriteLine("    " + File.ReadAllLines("example.log").Last());

            // 003: two bundles in the bay, their common space and the box that holds both
            Position a = new Position(new Point(0, 0, 0), new Size(10, 10, 10));
            Position b = new Position(new Point(5, 5, 5), new Size(10, 10, 10));
            Console.WriteLine("003 " + a + " intersect " + b + " = " + a.Intersect(b));
            Console.WriteLine("003 " + a + " join " + b + " = " + a.Join(b));
        }
    }
}
