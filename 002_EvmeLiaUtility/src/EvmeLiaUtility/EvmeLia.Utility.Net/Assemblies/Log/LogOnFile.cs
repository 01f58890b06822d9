/*
 * Appends fixed-width, pipe-separated lines to a text file at the configured path, and writes a
 * two-line header whenever a new file is started. Before each write, a file larger than 500000
 * bytes is copied to a .bak file, deleted and then recreated, so at most one backup exists at a
 * time. Any exception during the write is caught, and Log returns false.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Evmelia.ObroBex.Net.Logging
{
    public class LogOnFile : AbstractLogging
    {



        #region constructors

        public LogOnFile(String logpath, String logLevel)
            : base(logpath, logLevel)
        {
        }


        #endregion



        protected override Boolean Log(String funct, String Mode, String Message)
        {
            Boolean b = false;
            String s = "";
            int maxFileSizeInByte = 500000;
            String toLog = "";

            //Preparo stringa sistemazione  variabili
            String curtime = "        " + GetTime();
            String curdata = "          " + GetDate();
            String function = funct + "                                                              ";
            String machine = Environment.MachineName + "                    ";
            string errtime = string.Empty;
            // A machine name longer than 18 characters is cut at 18 characters.
            machine = machine.Substring(0, 18);
            if (function.Length > 71)
                function = function.Substring(0, 71);
            curtime = curtime.Substring(curtime.Length - 8, 8);
            curdata = curdata.Substring(curdata.Length - 10, 10);
            toLog = Mode + "             ";
            toLog = toLog.Substring(0, 11);
            //Compongo riga di log
            toLog = toLog + " | " + curdata + " " + curtime + " | " + machine + " | " + function + " | " + Message;

            try
            {
                string PathAndFile = Path.GetFullPath(_path);
                string FileWithOutExt = Path.GetFileNameWithoutExtension(_path);

                FileInfo fileForLog;
                fileForLog = new FileInfo(_path);
                // The size check runs only when the file already exists; a missing file is created
                // with the header first.
                if (fileForLog.Exists)
                {
                    if (fileForLog.Length > maxFileSizeInByte)
                    {
                        // With _path "C:\logs\app.log", PathAndFile is that same full path, so the
                        // backup goes to "C:\logs\app.logapp.bak".
                        ReplaceOldFile(fileForLog, PathAndFile, _path, FileWithOutExt);

                        CreateFileLog(_path);
                    }
                }
                else
                {
                    CreateFileLog(_path);
                }

                //open current file (or the one just created)
                StreamWriter fileStream = new StreamWriter(_path, true);

                fileStream.WriteLine(toLog);
                fileStream.Close();
                s = toLog;
                // Ritorno valore Booleano
                b = true;
            }

            catch (Exception e)
            {
                s = e.Message + " , " + e.StackTrace;
                b = false;
            }

            return b;
        }

        #region * procedure comuni *
        private void ReplaceOldFile(FileInfo fileForLog, string Path, string _path, string FileWithOutExt)
        {
            // FileInfo.Delete does nothing when the file is absent, so this step never fails on
            // the first rotation.
            FileInfo bakForDelete = new FileInfo(Path + FileWithOutExt + ".bak");
            bakForDelete.Delete();

            // File.Copy does not overwrite, which is why the old backup is deleted first.
            File.Copy(_path, Path + FileWithOutExt + ".bak");
            fileForLog.Delete();
        }

        private void CreateFileLog(string PathAndFile)
        {
            //creo file di Log con colonne
            StreamWriter fileStream = new StreamWriter(PathAndFile, true);
            // These header lines are the column titles written at the top of each new log file.
            fileStream.WriteLine("Mode        | Datetime            | Machine Name       |Function name                                                            | Log message");

            fileStream.WriteLine("------------+---------------------+--------------------+-------------------------------------------------------------------------+----------------------------");
            fileStream.Close();
        }
        private String GetDate()
        {
            // Each number is zero-padded by prefixing "00" and keeping the last two characters:
            // day 7 gives "007" and then "07".
            String day = "00" + DateTime.Now.Day;
            day = day.Substring(day.Length - 2, 2);
            String month = "00" + DateTime.Now.Month;
            month = month.Substring(month.Length - 2, 2);
            String year = "0000" + DateTime.Now.Year;
            year = year.Substring(year.Length - 4, 4);
            return day + "/" + month + "/" + year;
        }
        /// <summary>
        /// Hours come from DateTime.Hour, so the time is on a 24-hour clock.
        /// </summary>
        private String GetTime()
        {
            String hours = "00" + DateTime.Now.Hour;
            hours = hours.Substring(hours.Length - 2, 2);
            String min = "00" + DateTime.Now.Minute;
            min = min.Substring(min.Length - 2, 2);
            String sec = "00" + DateTime.Now.Second;
            sec = sec.Substring(sec.Length - 2, 2);
            return hours + ":" + min + ":" + sec;
        }

        #endregion

    }
}
