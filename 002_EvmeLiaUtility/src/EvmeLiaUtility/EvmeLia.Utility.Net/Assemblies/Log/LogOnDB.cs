/*
 * Stores log entries as rows of GEN_TB_LOG in SQL Server and reads them back as InfoLog objects.
 * Inserts connect with LogOnManager.ConnectionString, while every query uses the "SqlServer" entry
 * of the configuration's connection strings, so the two can reach different databases. Each call
 * creates its own connection and closes it in finally; the _connection field is overwritten each
 * time and only ever holds the latest one. Query errors of type SqlException are passed to
 * LogOnManager.GetIstance().LogError. When the shared logger is this class, that call goes back
 * through Log as an insert. The four single-column filters share GetLogByValue, and the one-day
 * filter reuses the date-range query.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace Evmelia.ObroBex.Net.Logging
{
    public class LogOnDB : AbstractLogging
    {
        #region const
        private const String MESSAGEINFO = "Information";
        private const String MESSAGEWARN = "Warning";
        private const String MESSAGEERROR = "Error";

        /// <summary>
        /// These constants are selector keys for the switch in GetLogByValue, not column names.
        /// </summary>
        private const String FIELDMACHINE = "Machine";
        private const String FIELDTYPE = "Type";
        private const String FIELDFUNCTION = "Function";
        private const String FIELDDESCRIPTION = "Description";
        #endregion

        private SqlConnection _connection = null;

        public LogOnDB(String logpath, String logLevel)
            : base(logpath, logLevel)
        {
        }

        protected override Boolean Log(String funct, String mode, String message)
        {
            Boolean res = false;
            // Every row gets a fresh Guid as LOG_ID.
            Guid id = Guid.NewGuid();
            _connection = new SqlConnection(LogOnManager.ConnectionString);
            SqlCommand cmd = new SqlCommand
               ("INSERT INTO GEN_TB_LOG(LOG_ID,LOG_ENV,LOG_DATE,LOG_MESSAGE,LOG_FUNCTION,LOG_MACHINE,LOG_TYPE) " +
                "VALUES(@IDLOG,@ENV,@DATA,@MESSAGE,@FUNCTION,@MACHINE,@TYPE)", _connection);
            cmd.Parameters.AddWithValue("@IDLOG", id);
            // The environment name is taken from _path by dropping its first 3 and last 4
            // characters: "C:\App.log" becomes "App.log" and then "App". A path shorter than 7
            // characters throws here, outside the try.
            String env = _path.Substring(3);
            env = env.Remove(env.Length - 4);
            cmd.Parameters.AddWithValue("@ENV", env);
            // The timestamp is local time taken when the row is built, not when it is inserted.
            cmd.Parameters.AddWithValue("@DATA", DateTime.Now);
            cmd.Parameters.AddWithValue("@MESSAGE", message);
            cmd.Parameters.AddWithValue("@FUNCTION", funct);
            cmd.Parameters.AddWithValue("@TYPE", mode);
            cmd.Parameters.AddWithValue("@MACHINE", Environment.MachineName);
            try
            {
                cmd.Connection.Open();
                int index = cmd.ExecuteNonQuery();
                res = true;
            }
            catch (SqlException ex)
            {
                res = false;
            }
            finally
            {
                // The connection is closed whether or not the insert succeeded.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return res;
        }

        protected override Collection<InfoLog> GetLog()
        {
            SqlDataReader rdr = null;

            // This requires a "SqlServer" connection string entry, because ToString is called on
            // it directly.
            _connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SqlServer"].ToString());
            // Rows are ordered by LOG_MODULE. Log's insert supplies no value for that column.
            SqlCommand cmd = new SqlCommand("SELECT LOG_MESSAGE,LOG_FUNCTION,LOG_MACHINE,LOG_MODULE,LOG_TYPE" +
            ",LOG_DATE,LOG_ID,LOG_ENV FROM GEN_TB_LOG ORDER BY LOG_MODULE", _connection);

            Collection<InfoLog> infocol = new Collection<InfoLog>();
            try
            {
                cmd.Connection.Open();
                // CloseConnection ties the connection's lifetime to the reader; the finally block
                // still closes the connection if it is open.
                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    // Every column except LOG_MODULE is cast directly, so a NULL in one of them
                    // throws InvalidCastException, which the SqlException handler does not catch.
                    // LOG_MODULE is read with 'as', so a DBNull becomes null.
                    InfoLog info = new InfoLog((Guid)rdr["LOG_ID"], (DateTime)rdr["LOG_DATE"],
                    (String)rdr["LOG_TYPE"], (String)rdr["LOG_MACHINE"], (String)rdr["LOG_FUNCTION"], (String)rdr["LOG_MESSAGE"], (String)rdr["LOG_ENV"], rdr["LOG_MODULE"] as String);
                    infocol.Add(info);
                }
            }
            catch (SqlException ex)
            {
                // The failure is recorded through the shared logger, and the method returns
                // whatever rows were read before the error.
                LogOnManager.GetIstance().LogError(ex.ToString());
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return infocol;

        }

        private Collection<InfoLog> GetLogByValue(String fields, String value)
        {
            SqlDataReader rdr = null;
            SqlCommand cmd = null;

            _connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SqlServer"].ToString());

            Collection<InfoLog> infocol = new Collection<InfoLog>();
            // All four callers pass one of the constants, so cmd is always assigned by one of
            // these cases.
            switch (fields)
            {
                case FIELDTYPE:
                    cmd = new SqlCommand("SELECT * FROM GEN_TB_LOG WHERE LOG_TYPE =@Mode", _connection);
                    cmd.Parameters.AddWithValue("@Mode", value);
                    break;
                case FIELDDESCRIPTION:
                    // The parameter sits between '%' wildcards, so this is a substring match; a
                    // null value becomes empty and matches every non-null message. Any % or _ in
                    // the value also acts as a LIKE wildcard.
                    cmd = new SqlCommand("SELECT * FROM GEN_TB_LOG WHERE LOG_MESSAGE LIKE '%' + @Desc + '%'", _connection);
                    cmd.Parameters.AddWithValue("@Desc", value ?? string.Empty);
                    break;
                case FIELDFUNCTION:
                    cmd = new SqlCommand("SELECT * FROM GEN_TB_LOG WHERE LOG_FUNCTION = @Funct", _connection);
                    cmd.Parameters.AddWithValue("@Funct", value);
                    break;
                case FIELDMACHINE:
                    cmd = new SqlCommand("SELECT * FROM GEN_TB_LOG WHERE LOG_MACHINE = @Machine", _connection);
                    cmd.Parameters.AddWithValue("@Machine", value);
                    break;
            }

            try
            {
                cmd.Connection.Open();
                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    InfoLog info = new InfoLog((Guid)rdr["LOG_ID"], (DateTime)rdr["LOG_DATE"],
                    (String)rdr["LOG_TYPE"], (String)rdr["LOG_MACHINE"], (String)rdr["LOG_FUNCTION"], (String)rdr["LOG_MESSAGE"], (String)rdr["LOG_ENV"], rdr["LOG_MODULE"] as String);
                    infocol.Add(info);
                }
            }
            catch (SqlException ex)
            {
                LogOnManager.GetIstance().LogError(ex.ToString());
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return infocol;
        }

        protected override Collection<InfoLog> GetLogByData(DateTime data)
        {
            Collection<InfoLog> infocol = new Collection<InfoLog>();
            // The day is bounded from 00:00:00 to 23:59:59 whole seconds, so depending on the
            // column's precision, an entry stamped within the final fraction of a second may fall
            // outside the range.
            DateTime todate = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
            DateTime fromdate = new DateTime(data.Year, data.Month, data.Day, 0, 0, 0);

            infocol = GetLogByFromToData(fromdate, todate);
            return infocol;
        }

        protected override Collection<InfoLog> GetLogByFromToData(DateTime fromdata, DateTime todata)
        {
            SqlDataReader rdr = null;

            _connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SqlServer"].ToString());
            // BETWEEN includes both endpoints.
            SqlCommand cmd = new SqlCommand("SELECT * FROM GEN_TB_LOG WHERE LOG_DATE BETWEEN @FromData AND @ToData ", _connection);
            cmd.Parameters.AddWithValue("@FromData", fromdata);
            cmd.Parameters.AddWithValue("@ToData", todata);

            Collection<InfoLog> infocol = new Collection<InfoLog>();
            try
            {
                cmd.Connection.Open();
                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (rdr.Read())
                {
                    InfoLog info = new InfoLog((Guid)rdr["LOG_ID"], (DateTime)rdr["LOG_DATE"],
                     (String)rdr["LOG_TYPE"], (String)rdr["LOG_MACHINE"], (String)rdr["LOG_FUNCTION"], (String)rdr["LOG_MESSAGE"], (String)rdr["LOG_ENV"], rdr["LOG_MODULE"] as String);
                    infocol.Add(info);
                }
            }
            catch (SqlException ex)
            {
                LogOnManager.GetIstance().LogError(ex.ToString());
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return infocol;
        }

        /// <summary>
        /// The description, function, machine and mode filters each map to one selector key in
        /// GetLogByValue.
        /// </summary>
        protected override Collection<InfoLog> GetLogByDescription(string desc)
        {
            return GetLogByValue(FIELDDESCRIPTION, desc);
        }

        protected override Collection<InfoLog> GetLogByFunction(string funct)
        {
            return GetLogByValue(FIELDFUNCTION, funct);
        }

        protected override Collection<InfoLog> GetLogByMachine(string machine)
        {
            return GetLogByValue(FIELDMACHINE, machine);
        }

        protected override Collection<InfoLog> GetLogByMode(string mode)
        {
            return GetLogByValue(FIELDTYPE, mode);

        }
    }
}
