#!/usr/bin/env python3
"""STAND-IN for Microsoft SQL Server: a small TDS server on 127.0.0.1 that hands SQL on to SQLite.

SQL Server can't be had on these machines. This server speaks just enough of the Tabular Data Stream
protocol (as publicly described in [MS-TDS]) for what the project's callers send through Mono's
System.Data.SqlClient:
  - LogOnDB (002 EvmeLia.Utility.Net/Assemblies/Log/LogOnDB.cs): a parameterised INSERT into GEN_TB_LOG and
    SELECTs (a plain batch, and parameterised ones with =, BETWEEN and LIKE '%' + @x + '%');
  - log4net's AdoNetAppender (used by Log4NetWrapper): a parameterised INSERT inside a transaction.

What it does:
  - PRELOGIN is answered with ENCRYPT_NOT_SUP (no TLS at all), LOGIN7 is accepted for any user/password;
  - SQL batches, and RPC sp_executesql with int/bit/float/decimal/uniqueidentifier/(n)varchar/ntext/
    datetime/datetime2/date parameters, are run on one SQLite database (python3's sqlite3), returning real
    result sets (uniqueidentifier, int, bigint, bit, float, datetime, nvarchar(max), varbinary(max) columns,
    typed from the declared column types; a column that is no table column, e.g. SELECT @p or COUNT(*), is
    typed from its values, so a date or GUID there comes back as text) and row counts;
  - transaction manager requests (begin/commit/rollback) and BEGIN/COMMIT/ROLLBACK in batches; a session
    that holds a transaction open keeps the database to itself until it ends;
  - errors come back as SQL Server errors (class 16), so SqlClient throws a SqlException.
Translated from T-SQL to SQLite, and only this: @parameters are bound by name (case-insensitively);
'+' next to a string literal becomes '||'; N'..' becomes '..'; -- and /* */ comments are dropped; NEWID() and
GETDATE() exist; in CREATE TABLE, (N)VARCHAR/(N)CHAR/(N)TEXT(n|MAX) become text columns that compare
case-insensitively (like SQL Server's default collation). Values are stored as SQLite text: a uniqueidentifier
as 'XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX' (upper case), a datetime as 'YYYY-MM-DD HH:MM:SS.fff'.
Nothing else of T-SQL (no TOP, no stored procedures, no OUTPUT parameters).

Start (listens on 127.0.0.1 only; prints 'ready 127.0.0.1:<port>' on stdout once it accepts connections):
    python3 stubs/SqlServer/tds_server.py --port 14330 --schema 002_EvmeLiaUtility/sql/GEN_TB_LOG.sql \\
        [--db :memory: | --db /tmp/log.sqlite] [--pidfile /tmp/tds_server.pid] [--verbose]
  --schema is run only when the database has no tables yet. --port 0 picks a free port (see the ready line).
  In the background:  python3 stubs/SqlServer/tds_server.py ... --pidfile /tmp/tds.pid &
                      (wait until /tmp/tds.pid exists: it is written once the port is listening)
Stop: SIGTERM (or SIGINT): kill "$(cat /tmp/tds.pid)" -- it closes the port, removes the pidfile, exits 0.
Connection string: Data Source=127.0.0.1,14330;Initial Catalog=EvmeLia;User ID=sa;Password=sa;
  (SqlClient's pooled connections don't survive a restart of this server: add Pooling=false, or call
  SqlConnection.ClearAllPools(), when the server is restarted while the client process lives on.)
"""
import argparse
import datetime
import decimal
import os
import re
import signal
import socketserver
import sqlite3
import struct
import sys
import threading
import uuid

VERBOSE = False


def log(*args):
    if VERBOSE:
        print('[tds_server]', *args, file=sys.stderr, flush=True)


# ---------------------------------------------------------------- packets (MS-TDS 2.2.3)
PKT_SQLBATCH, PKT_RPC, PKT_REPLY, PKT_ATTENTION = 0x01, 0x03, 0x04, 0x06
PKT_TRANSACTION, PKT_LOGIN7, PKT_PRELOGIN = 0x0E, 0x10, 0x12
ST_EOM, ST_RESETCONNECTION, ST_RESETCONNECTIONSKIPTRAN = 0x01, 0x08, 0x10
PACKET_SIZE = 4096  # what the server sends and announces in the login reply


def recv_exact(sock, n):
    buf = b''
    while len(buf) < n:
        chunk = sock.recv(n - len(buf))
        if not chunk:
            return None
        buf += chunk
    return buf


def read_message(sock):
    """One client message (all its packets): (type, status of its first packet, data), or None at end."""
    data, first = b'', None
    while True:
        header = recv_exact(sock, 8)
        if header is None:
            return None
        ptype, status, length = struct.unpack('>BBH', header[:4])
        body = recv_exact(sock, length - 8)
        if body is None:
            return None
        if first is None:
            first = (ptype, status)
        data += body
        if status & ST_EOM:
            return first[0], first[1], data


def send_message(sock, data, spid):
    room = PACKET_SIZE - 8
    chunks = [data[i:i + room] for i in range(0, len(data), room)] or [b'']
    out = bytearray()
    for n, chunk in enumerate(chunks):
        status = ST_EOM if n == len(chunks) - 1 else 0
        out += struct.pack('>BBHHBB', PKT_REPLY, status, len(chunk) + 8, spid, (n + 1) % 256, 0) + chunk
    sock.sendall(out)


class Reader:
    """Little-endian reader over a message's data."""

    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def more(self):
        return self.pos < len(self.data)

    def take(self, n):
        if self.pos + n > len(self.data):
            raise ValueError('message ends too early')
        b = self.data[self.pos:self.pos + n]
        self.pos += n
        return b

    def unpack(self, fmt):
        return struct.unpack('<' + fmt, self.take(struct.calcsize('<' + fmt)))[0]

    def u8(self):
        return self.unpack('B')

    def u16(self):
        return self.unpack('H')

    def u32(self):
        return self.unpack('I')

    def b_varchar(self):
        return self.take(2 * self.u8()).decode('utf-16-le')


def all_headers_length(data):
    """SQLBatch, RPC and transaction manager requests open with ALL_HEADERS (TDS 7.2+): skip it."""
    return struct.unpack_from('<I', data, 0)[0]


# ---------------------------------------------------------------- tokens (MS-TDS 2.2.7)
TOK_COLMETADATA, TOK_ROW, TOK_RETURNSTATUS, TOK_ERROR = 0x81, 0xD1, 0x79, 0xAA
TOK_LOGINACK, TOK_ENVCHANGE = 0xAD, 0xE3
TOK_DONE, TOK_DONEPROC, TOK_DONEINPROC = 0xFD, 0xFE, 0xFF
DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x01, 0x02, 0x10, 0x20
ENV_DATABASE, ENV_LANGUAGE, ENV_PACKETSIZE, ENV_COLLATION = 1, 2, 4, 7
ENV_BEGINTRAN, ENV_COMMITTRAN, ENV_ROLLBACKTRAN, ENV_RESETACK = 8, 9, 10, 18
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # SQL_Latin1_General_CP1_CI_AS
CURCMD = {'SELECT': 0xC1, 'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}


def ucs2(s):
    return s.encode('utf-16-le')


def b_varchar(s):
    b = ucs2(s)
    return bytes([len(b) // 2]) + b


def us_varchar(s):
    b = ucs2(s)
    return struct.pack('<H', len(b) // 2) + b


def b_varbyte(b):
    return bytes([len(b)]) + b


def token(kind, body):
    """A token with a USHORT length."""
    return bytes([kind]) + struct.pack('<H', len(body)) + body


def envchange(kind, new, old):
    return token(TOK_ENVCHANGE, bytes([kind]) + new + old)


def done(kind, status, curcmd=0, rowcount=0):
    return struct.pack('<BHHQ', kind, status, curcmd, rowcount)


def error(number, message, state=1, severity=16):
    body = struct.pack('<iBB', number, state, severity) + us_varchar(message)
    body += b_varchar('tds_server') + b_varchar('') + struct.pack('<i', 1)
    return token(TOK_ERROR, body)


def prelogin_reply():
    options = [(0x00, bytes([12, 0, 0x07, 0xD0, 0, 0])),  # VERSION 12.0.2000, subbuild 0
               (0x01, b'\x02'),                           # ENCRYPTION: ENCRYPT_NOT_SUP
               (0x02, b'\x00'),                           # INSTOPT: instance name accepted
               (0x03, b''),                               # THREADID
               (0x04, b'\x00')]                           # MARS: off
    offset = 5 * len(options) + 1
    head, data = b'', b''
    for option, value in options:
        head += struct.pack('>BHH', option, offset + len(data), len(value))
        data += value
    return head + b'\xFF' + data


def login_reply(login):
    # LOGIN7 (2.2.6.4): TDSVersion is the DWORD at 4; offset/length pairs from 36: HostName, UserName,
    # Password, AppName, ServerName, Extension, CltIntName, Language, Database (at 68).
    offset, length = struct.unpack_from('<HH', login, 68)
    database = login[offset:offset + 2 * length].decode('utf-16-le') or 'master'
    out = envchange(ENV_DATABASE, b_varchar(database), b_varchar('master'))
    out += envchange(ENV_COLLATION, b_varbyte(COLLATION), b_varbyte(b''))
    out += envchange(ENV_LANGUAGE, b_varchar('us_english'), b_varchar(''))
    out += envchange(ENV_PACKETSIZE, b_varchar(str(PACKET_SIZE)), b_varchar(str(PACKET_SIZE)))
    version = login[4:8][::-1]  # the client's TDS version, which LOGINACK carries high byte first
    ack = bytes([1]) + version + b_varchar('tds_server stand-in') + bytes([12, 0, 0x07, 0xD0])
    out += token(TOK_LOGINACK, ack)
    log('login: database', database)
    return out + done(TOK_DONE, 0)


# ---------------------------------------------------------------- values
EPOCH_1900 = datetime.datetime(1900, 1, 1)
EPOCH_0001 = datetime.datetime(1, 1, 1)


def db_datetime(dt):
    """How a date/time is stored in SQLite: text that sorts in time order."""
    return dt.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (dt.microsecond // 1000)


def parse_datetime(value):
    if isinstance(value, datetime.datetime):
        return value
    try:
        return datetime.datetime.fromisoformat(str(value).strip())
    except ValueError:
        raise ValueError('Conversion failed when converting date and/or time from character string.')


# TYPE_INFO type codes (MS-TDS 2.2.5.4)
FIXED_TYPES = {0x1F: 0, 0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x3A: 4, 0x3B: 4, 0x3C: 8, 0x3D: 8,
               0x3E: 8, 0x7A: 4, 0x7F: 8}          # NULL, INT1, BIT, INT2, INT4, DATETIM4, FLT4, MONEY,
#                                                    DATETIME, FLT8, MONEY4, INT8
GUIDTYPE, INTNTYPE, BITNTYPE, FLTNTYPE, MONEYNTYPE, DATETIMNTYPE = 0x24, 0x26, 0x68, 0x6D, 0x6E, 0x6F
DECIMALNTYPE, NUMERICNTYPE, DATENTYPE, DATETIME2NTYPE = 0x6A, 0x6C, 0x28, 0x2A
BIGVARBINTYPE, BIGVARCHRTYPE, BIGBINARYTYPE, BIGCHARTYPE, NVARCHARTYPE, NCHARTYPE = \
    0xA5, 0xA7, 0xAD, 0xAF, 0xE7, 0xEF
TEXTTYPE, NTEXTTYPE, IMAGETYPE = 0x23, 0x63, 0x22
PLP_NULL = b'\xFF' * 8


def read_plp(r):
    total = r.take(8)
    if total == PLP_NULL:
        return None
    data = b''
    while True:
        n = r.u32()
        if n == 0:
            return data
        data += r.take(n)


def decode_number(t, raw):
    n = len(raw)
    if t in (FLTNTYPE, 0x3B, 0x3E):
        return struct.unpack('<f' if n == 4 else '<d', raw)[0]
    if t in (MONEYNTYPE, 0x3C, 0x7A):
        if n == 8:
            hi, lo = struct.unpack('<iI', raw)
            return ((hi << 32) | lo) / 10000
        return struct.unpack('<i', raw)[0] / 10000
    if t in (DATETIMNTYPE, 0x3D, 0x3A):
        if n == 8:
            days, ticks = struct.unpack('<iI', raw)
            return EPOCH_1900 + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        days, minutes = struct.unpack('<HH', raw)
        return EPOCH_1900 + datetime.timedelta(days=days, minutes=minutes)
    value = int.from_bytes(raw, 'little', signed=(n != 1))  # tinyint is the only unsigned one
    return bool(value) if t in (BITNTYPE, 0x32) else value


def read_value(r, t):
    """TYPE_INFO then the value of one RPC parameter (MS-TDS 2.2.5.4-2.2.5.6)."""
    if t in FIXED_TYPES:
        raw = r.take(FIXED_TYPES[t])
        return None if t == 0x1F else decode_number(t, raw)
    if t in (GUIDTYPE, INTNTYPE, BITNTYPE, FLTNTYPE, MONEYNTYPE, DATETIMNTYPE):
        r.u8()  # maximum length
        raw = r.take(r.u8())
        if not raw:
            return None
        return str(uuid.UUID(bytes_le=raw)).upper() if t == GUIDTYPE else decode_number(t, raw)
    if t in (DECIMALNTYPE, NUMERICNTYPE):
        r.u8(), r.u8()
        scale = r.u8()
        raw = r.take(r.u8())
        if not raw:
            return None
        value = decimal.Decimal(int.from_bytes(raw[1:], 'little')).scaleb(-scale)
        return float(value if raw[0] == 1 else -value)
    if t == DATENTYPE:
        raw = r.take(r.u8())
        return EPOCH_0001 + datetime.timedelta(days=int.from_bytes(raw, 'little')) if raw else None
    if t == DATETIME2NTYPE:
        scale = r.u8()
        raw = r.take(r.u8())
        if not raw:
            return None
        time, days = int.from_bytes(raw[:-3], 'little'), int.from_bytes(raw[-3:], 'little')
        return EPOCH_0001 + datetime.timedelta(days=days, microseconds=time * 10 ** 6 // 10 ** scale)
    if t in (BIGVARBINTYPE, BIGVARCHRTYPE, BIGBINARYTYPE, BIGCHARTYPE, NVARCHARTYPE, NCHARTYPE):
        maxlen = r.u16()
        if t not in (BIGVARBINTYPE, BIGBINARYTYPE):
            r.take(5)  # collation
        if maxlen == 0xFFFF:  # (n)varchar(max) / varbinary(max): partially length-prefixed
            raw = read_plp(r)
        else:
            n = r.u16()
            raw = None if n == 0xFFFF else r.take(n)
    elif t in (TEXTTYPE, NTEXTTYPE, IMAGETYPE):
        r.u32()
        if t != IMAGETYPE:
            r.take(5)
        n = r.u32()
        raw = None if n == 0xFFFFFFFF else r.take(n)
    else:
        raise NotImplementedError('parameter type 0x%02X is not supported by the stand-in' % t)
    if raw is None:
        return None
    if t in (NVARCHARTYPE, NCHARTYPE, NTEXTTYPE):
        return raw.decode('utf-16-le')
    if t in (BIGVARCHRTYPE, BIGCHARTYPE, TEXTTYPE):
        return raw.decode('cp1252')
    return raw


def to_sqlite_value(value):
    if isinstance(value, datetime.datetime):
        return db_datetime(value)
    if isinstance(value, bool):
        return int(value)
    return value


# ---------------------------------------------------------------- result sets
def column_kind(declared, values):
    """The TDS type of a result column: from the column's declared type, else from its values."""
    name = (declared or '').upper().split('(')[0].strip()
    if name == 'UNIQUEIDENTIFIER':
        return 'guid'
    if name in ('DATETIME', 'DATETIME2', 'SMALLDATETIME', 'DATE'):
        return 'datetime'
    if name in ('INT', 'INTEGER', 'SMALLINT', 'TINYINT'):
        return 'int'
    if name == 'BIGINT':
        return 'bigint'
    if name == 'BIT':
        return 'bit'
    if name in ('FLOAT', 'REAL', 'DECIMAL', 'NUMERIC', 'MONEY', 'SMALLMONEY'):
        return 'float'
    if name in ('VARBINARY', 'BINARY', 'IMAGE', 'BLOB'):
        return 'binary'
    if name:
        return 'nvarchar'
    present = [v for v in values if v is not None]
    if present and all(isinstance(v, int) for v in present):
        return 'int' if all(-2 ** 31 <= v < 2 ** 31 for v in present) else 'bigint'
    if present and all(isinstance(v, (int, float)) for v in present):
        return 'float'
    if present and all(isinstance(v, bytes) for v in present):
        return 'binary'
    return 'nvarchar'


TYPE_INFO = {'guid': bytes([GUIDTYPE, 16]), 'int': bytes([INTNTYPE, 4]), 'bigint': bytes([INTNTYPE, 8]),
             'bit': bytes([BITNTYPE, 1]), 'float': bytes([FLTNTYPE, 8]), 'datetime': bytes([DATETIMNTYPE, 8]),
             'nvarchar': bytes([NVARCHARTYPE, 0xFF, 0xFF]) + COLLATION,  # nvarchar(max)
             'binary': bytes([BIGVARBINTYPE, 0xFF, 0xFF])}                # varbinary(max)


def plp(b):
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\x00\x00\x00\x00'


def encode_value(kind, v):
    if kind in ('nvarchar', 'binary'):
        if v is None:
            return PLP_NULL
        if kind == 'nvarchar':
            return plp(ucs2(v if isinstance(v, str) else str(v)))
        return plp(v if isinstance(v, bytes) else str(v).encode())
    if v is None:
        return b'\x00'
    if kind == 'guid':
        return b'\x10' + uuid.UUID(str(v)).bytes_le
    if kind == 'int':
        return b'\x04' + struct.pack('<i', int(v))
    if kind == 'bigint':
        return b'\x08' + struct.pack('<q', int(v))
    if kind == 'bit':
        return b'\x01' + bytes([1 if v else 0])
    if kind == 'float':
        return b'\x08' + struct.pack('<d', float(v))
    delta = parse_datetime(v) - EPOCH_1900  # datetime: days since 1900-01-01, then 1/300 s since midnight
    days, ticks = delta.days, round((delta.seconds * 1000 + delta.microseconds / 1000) * 0.3)
    if ticks >= 300 * 86400:
        days, ticks = days + 1, 0
    return b'\x08' + struct.pack('<iI', days, ticks)


def result_set(names, rows, declared):
    kinds = [column_kind(declared.get(name.upper()), [row[i] for row in rows]) for i, name in enumerate(names)]
    out = bytearray([TOK_COLMETADATA]) + struct.pack('<H', len(names))
    for name, kind in zip(names, kinds):
        out += struct.pack('<IH', 0, 0x0001) + TYPE_INFO[kind] + b_varchar(name)  # UserType, Flags: nullable
    for row in rows:
        out.append(TOK_ROW)
        for kind, v in zip(kinds, row):
            out += encode_value(kind, v)
    return bytes(out)


# ---------------------------------------------------------------- T-SQL -> SQLite
LEXER = re.compile(r"('(?:[^']|'')*'|--[^\n]*|/\*.*?\*/)", re.S)
TEXT_TYPE = re.compile(r"\b(N?VARCHAR|N?CHAR|N?TEXT)\b(\s*\(\s*(?:\d+|MAX)\s*\))?", re.I)


def to_sqlite(sql):
    """Split T-SQL text into SQLite statements, translating only what the callers' statements need."""
    pieces = []  # (is string literal, text), comments dropped
    for i, part in enumerate(LEXER.split(sql)):
        if i % 2 == 0 or part.startswith("'"):
            pieces.append((i % 2 == 1, part))
        else:
            pieces.append((False, ' '))
    for i, (literal, text) in enumerate(pieces):
        if literal:
            continue
        if i > 0 and pieces[i - 1][0]:
            text = re.sub(r'^\s*\+', ' || ', text)           # 'abc' + x  ->  'abc' || x
        if i + 1 < len(pieces) and pieces[i + 1][0]:
            text = re.sub(r'\+\s*$', ' || ', text)           # x + 'abc'  ->  x || 'abc'
            text = re.sub(r'(?<![\w@#$])[nN]$', '', text)    # N'abc'  ->  'abc'
        pieces[i] = (False, text)
    statements, current = [], []
    for literal, text in pieces:
        if literal:
            current.append((True, text))
            continue
        parts = text.split(';')
        current.append((False, parts[0]))
        for part in parts[1:]:
            statements.append(current)
            current = [(False, part)]
    statements.append(current)
    result = []
    for pieces in statements:
        code = ''.join(text for _, text in pieces)
        if not code.strip():
            continue
        if re.match(r'\s*CREATE\s+TABLE\b', code, re.I):
            code = ''.join(text if literal else TEXT_TYPE.sub(r'\1 COLLATE NOCASE', text) for literal, text in pieces)
        result.append(code.strip())
    return result


class Params(dict):
    """Parameter values by name without '@'; T-SQL names are case-insensitive."""

    def __missing__(self, key):
        for name, value in self.items():
            if name.lower() == key.lower():
                return value
        raise KeyError(key)


def sql_server_error(e):
    """A SQLite error as a SQL Server error number and message."""
    text = str(e)
    found = re.search(r'no such table: (\S+)', text)
    if found:
        return 208, "Invalid object name '%s'." % found.group(1)
    found = re.search(r'no such column: (\S+)', text)
    if found:
        return 207, "Invalid column name '%s'." % found.group(1)
    found = re.search(r'NOT NULL constraint failed: (\S+)', text)
    if found:
        return 515, "Cannot insert the value NULL into column '%s'; column does not allow nulls. " \
                    "INSERT fails." % found.group(1)
    if 'UNIQUE constraint failed' in text:
        return 2627, 'Violation of PRIMARY KEY constraint. Cannot insert duplicate key (%s).' % text
    found = re.search(r'binding parameter :(\w+)', text)
    if found:
        return 137, 'Must declare the scalar variable "@%s".' % found.group(1)
    if 'no transaction is active' in text:
        return 3902, 'The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.'
    if 'syntax error' in text:
        return 102, 'Incorrect syntax (SQLite: %s).' % text
    return 50000, text


# ---------------------------------------------------------------- database and sessions
class Database:
    def __init__(self, path, schema):
        self.con = sqlite3.connect(path, check_same_thread=False, isolation_level=None)
        self.con.create_function('NEWID', 0, lambda: str(uuid.uuid4()).upper())
        self.con.create_function('GETDATE', 0, lambda: db_datetime(datetime.datetime.now()))
        self.lock = threading.Lock()  # one request at a time; held by a session while its transaction is open
        self.next_transaction = 0
        if schema and not self.con.execute("SELECT 1 FROM sqlite_master WHERE type='table'").fetchone():
            with open(schema, encoding='utf-8-sig') as f:
                for statement in to_sqlite(f.read()):
                    self.con.execute(statement)
            log('schema loaded from', schema)

    def declared_types(self):
        types = {}
        for (table,) in self.con.execute("SELECT name FROM sqlite_master WHERE type='table'").fetchall():
            for column in self.con.execute('PRAGMA table_info("%s")' % table.replace('"', '""')).fetchall():
                types.setdefault(column[1].upper(), column[2])
        return types


PROCS = {10: 'sp_executesql'}  # RPC by procedure id (MS-TDS 2.2.6.6): only what SqlClient sends here
TM_BEGIN, TM_COMMIT, TM_ROLLBACK = 5, 7, 8


class Session(socketserver.BaseRequestHandler):
    spids = iter(range(51, 65535))

    def handle(self):
        self.db, self.holding, self.transaction = self.server.db, False, None
        self.spid = next(Session.spids)
        sock = self.request
        try:
            while True:
                message = read_message(sock)
                if message is None:
                    break
                kind, status, data = message
                if kind == PKT_PRELOGIN:
                    reply = prelogin_reply()
                elif kind == PKT_LOGIN7:
                    reply = login_reply(data)
                elif kind == PKT_ATTENTION:
                    reply = done(TOK_DONE, DONE_ATTN)
                elif kind in (PKT_SQLBATCH, PKT_RPC, PKT_TRANSACTION):
                    reply = self.request_reply(kind, status, data)
                else:
                    log('unsupported packet type 0x%02X: closing' % kind)
                    break
                send_message(sock, reply, self.spid)
        except OSError:
            pass
        finally:
            if self.holding:
                if self.db.con.in_transaction:
                    self.db.con.execute('ROLLBACK')
                self.db.lock.release()

    def request_reply(self, kind, status, data):
        if not self.holding:
            self.db.lock.acquire()
            self.holding = True
        out = b''
        try:
            if status & (ST_RESETCONNECTION | ST_RESETCONNECTIONSKIPTRAN):  # a pooled connection reused
                if status & ST_RESETCONNECTION and self.db.con.in_transaction:
                    self.db.con.execute('ROLLBACK')
                    self.transaction = None
                out += envchange(ENV_RESETACK, b'\x00', b'\x00')
            if kind == PKT_SQLBATCH:
                sql = data[all_headers_length(data):].decode('utf-16-le')
                out += self.run_sql(sql, Params(), in_proc=False)[0]
            elif kind == PKT_RPC:
                out += self.run_rpc(data)
            else:
                out += self.run_transaction_request(data)
        except Exception as e:  # a request the stand-in can't read: an error, not a dropped connection
            log('request failed:', repr(e))
            out += error(50000, 'tds_server stand-in: %s' % e) + done(TOK_DONE, DONE_ERROR)
        finally:
            if not self.db.con.in_transaction:
                self.holding = False
                self.db.lock.release()
        return out

    def transaction_change(self, was_open, statement):
        """The ENVCHANGE that tells the client a transaction began or ended."""
        if self.db.con.in_transaction and not was_open:
            self.db.next_transaction += 1
            self.transaction = struct.pack('<Q', self.db.next_transaction)
            return envchange(ENV_BEGINTRAN, b_varbyte(self.transaction), b_varbyte(b''))
        if was_open and not self.db.con.in_transaction:
            old, self.transaction = self.transaction or bytes(8), None
            kind = ENV_ROLLBACKTRAN if statement.upper().startswith('ROLLBACK') else ENV_COMMITTRAN
            return envchange(kind, b_varbyte(b''), b_varbyte(old))
        return b''

    def run_sql(self, sql, params, in_proc):
        """Runs each statement; returns (tokens, failed)."""
        done_kind = TOK_DONEINPROC if in_proc else TOK_DONE
        statements = to_sqlite(sql)
        if not statements:
            return (b'' if in_proc else done(TOK_DONE, 0)), False
        out = b''
        for n, statement in enumerate(statements):
            more = DONE_MORE if in_proc or n < len(statements) - 1 else 0
            curcmd = CURCMD.get(statement.split(None, 1)[0].upper(), 0)
            log('sql:', statement, '| params:', dict(params))
            was_open = self.db.con.in_transaction
            try:
                cursor = self.db.con.execute(statement, params)
                if cursor.description is not None:
                    rows = cursor.fetchall()
                    names = [d[0] for d in cursor.description]
                    tokens = result_set(names, rows, self.db.declared_types())
                    tokens += done(done_kind, more | DONE_COUNT, 0xC1, len(rows))
                elif curcmd:
                    tokens = done(done_kind, more | DONE_COUNT, curcmd, max(cursor.rowcount, 0))
                else:
                    tokens = done(done_kind, more, curcmd)
            except (sqlite3.Error, ValueError) as e:
                number, message = sql_server_error(e)
                log('error', number, message)
                out += self.transaction_change(was_open, statement)
                return out + error(number, message) + done(done_kind, DONE_ERROR | (DONE_MORE if in_proc else 0),
                                                           curcmd), True
            out += self.transaction_change(was_open, statement) + tokens
        return out, False

    def run_rpc(self, data):
        r = Reader(data, all_headers_length(data))
        out = b''
        while r.more():
            length = r.u16()
            if length == 0xFFFF:
                number = r.u16()
                proc = PROCS.get(number, 'procedure id %d' % number)
            else:
                proc = r.take(2 * length).decode('utf-16-le')
            r.u16()  # option flags
            params = []
            while r.more() and r.data[r.pos] not in (0xFF, 0xFE, 0x80):  # batch separators end a call
                name = r.b_varchar()
                r.u8()  # status flags
                params.append((name, read_value(r, r.u8())))
            if r.more():
                r.u8()
            if proc.lower().split('.')[-1] != 'sp_executesql' or not params:
                out += error(2812, "Could not find stored procedure '%s'." % proc) + done(TOK_DONEPROC, DONE_ERROR)
                continue
            # sp_executesql: @stmt, @params (the declarations), then the values by name
            values = Params((name.lstrip('@'), to_sqlite_value(value)) for name, value in params[2:])
            tokens, failed = self.run_sql(params[0][1] or '', values, in_proc=True)
            out += tokens
            out += (done(TOK_DONEPROC, DONE_ERROR, 0xE0) if failed else
                    bytes([TOK_RETURNSTATUS]) + struct.pack('<i', 0) + done(TOK_DONEPROC, 0, 0xE0))
        return out

    def run_transaction_request(self, data):
        """Transaction manager request (MS-TDS 2.2.6.9): begin, commit or roll back."""
        r = Reader(data, all_headers_length(data))
        request = r.u16()
        if request == TM_BEGIN:
            statements = ['BEGIN']
        elif request in (TM_COMMIT, TM_ROLLBACK):
            r.b_varchar()  # transaction name
            flags = r.u8()  # fBeginXact: start a new transaction right after
            statements = ['COMMIT' if request == TM_COMMIT else 'ROLLBACK'] + (['BEGIN'] if flags & 1 else [])
        else:
            return error(50000, 'Transaction manager request %d is not supported by the stand-in.' % request) + \
                done(TOK_DONE, DONE_ERROR)
        out = b''
        for statement in statements:
            log('transaction:', statement)
            was_open = self.db.con.in_transaction
            try:
                self.db.con.execute(statement)
            except sqlite3.Error as e:
                return out + error(*sql_server_error(e)) + done(TOK_DONE, DONE_ERROR)
            out += self.transaction_change(was_open, statement)
        return out + done(TOK_DONE, 0)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    global VERBOSE
    parser = argparse.ArgumentParser(description='STAND-IN for SQL Server: TDS on 127.0.0.1, SQL run by SQLite.')
    parser.add_argument('--port', type=int, default=14330, help='TCP port on 127.0.0.1 (0: any free port)')
    parser.add_argument('--schema', help='.sql file run when the database has no tables yet')
    parser.add_argument('--db', default=':memory:', help='SQLite database file, or :memory: (the default)')
    parser.add_argument('--pidfile', help='written once the port is listening, removed on exit')
    parser.add_argument('--verbose', action='store_true', help='log requests and statements to stderr')
    args = parser.parse_args()
    VERBOSE = args.verbose

    server = Server(('127.0.0.1', args.port), Session)
    server.db = Database(args.db, args.schema)
    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *_: stop.set())
    signal.signal(signal.SIGINT, lambda *_: stop.set())
    threading.Thread(target=server.serve_forever, daemon=True).start()
    port = server.server_address[1]
    if args.pidfile:
        with open(args.pidfile + '.tmp', 'w') as f:
            f.write('%d\n' % os.getpid())
        os.replace(args.pidfile + '.tmp', args.pidfile)
    print('ready 127.0.0.1:%d' % port, flush=True)
    try:
        while not stop.wait(0.5):
            pass
    finally:
        server.shutdown()
        server.server_close()
        if args.pidfile and os.path.exists(args.pidfile):
            os.remove(args.pidfile)
        log('stopped')


if __name__ == '__main__':
    main()
