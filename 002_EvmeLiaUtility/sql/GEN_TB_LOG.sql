-- GEN_TB_LOG: the log table that LogOnDB (EvmeLia.Utility.Net/Assemblies/Log/LogOnDB.cs) writes and reads,
-- and that a log4net AdoNetAppender can write to. Plain T-SQL for SQL Server; the SQL Server stand-in
-- (stubs/SqlServer/tds_server.py --schema) loads this same file.
-- LogOnDB never writes LOG_MODULE but reads it as a string, so it defaults to ''.
-- LOG_ID defaults to a new GUID for writers (e.g. log4net) that don't supply one.
CREATE TABLE GEN_TB_LOG (
    LOG_ID       UNIQUEIDENTIFIER NOT NULL DEFAULT (NEWID()) PRIMARY KEY,
    LOG_ENV      NVARCHAR(255)    NULL,
    LOG_DATE     DATETIME         NOT NULL,
    LOG_MESSAGE  NVARCHAR(MAX)    NULL,
    LOG_FUNCTION NVARCHAR(255)    NULL,
    LOG_MACHINE  NVARCHAR(255)    NULL,
    LOG_TYPE     NVARCHAR(50)     NULL,
    LOG_MODULE   NVARCHAR(255)    NOT NULL DEFAULT ('')
);
