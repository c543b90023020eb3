#!/usr/bin/env python3
"""Stand-in for SQL Server, which can't be had on these machines. It is not SQL Server.

A small TDS listener on 127.0.0.1 that answers the part of the protocol that Mono's own
SqlClient uses, and runs every batch on one shared in-memory SQLite database, behind a lock,
after the few translations that CUSTPOS's T-SQL needs. Every value comes back as NVARCHAR.
As on SQL Server, a value longer than its (N)VARCHAR/(N)CHAR column fails the statement with
error 8152, and a client's transaction (begin, commit, rollback requests) keeps its session's
work apart: the session holds the lock until it commits, rolls back or goes away.

usage: python3 stubs/sqlserver.py [--port 1433] db/schema.sql [data.sql ...]
The scripts are run in order at start, split at GO lines.
"""
import itertools, re, socketserver, sqlite3, struct, sys, threading

db = sqlite3.connect(':memory:', check_same_thread=False, isolation_level=None)
lock = threading.RLock()
transactions = itertools.count(1)

TOKEN = re.compile(r"'(?:[^']|'')*'|--[^\n]*|\Z")
SPLIT = re.compile(r"[();]|\b(?:INSERT|DELETE|UPDATE|CREATE|DROP)\b", re.I)
RULES = [
    (re.compile(r"with\s*\(\s*nolock\s*\)", re.I), ""),
    (re.compile(r"(?:\[dbo\]|\bdbo)\s*\.\s*", re.I), ""),
    (re.compile(r"\[(\w+)\]"), r"\1"),
    (re.compile(r"\+"), "||"),
    (re.compile(r"([(,]\s*)(\w+)(\s+N?(?:VAR)?CHAR\s*\(\s*(\d+)\s*\))", re.I), r"\1\2\3 CHECK (length(\2) <= \4)"),
    (re.compile(r"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+PRIMARY\s+KEY)?", re.I),
     "INTEGER PRIMARY KEY AUTOINCREMENT"),
]
FUNCTION = re.compile(r"(?:\s|--[^\n]*)*CREATE\s+FUNCTION\s+(\S+?)\s*\((.*?)\)\s*RETURNS\b.*?\bRETURN\s*\((.*)\)\s*END\s*;?\s*$",
                      re.I | re.S)
COMMANDS = {'SELECT': 0xC1, 'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}


def translate(batch):
    """Splits a T-SQL batch into SQLite statements, changing only what lies outside string literals."""
    statements, current, depth, pos = [], [], 0, 0
    for m in TOKEN.finditer(batch):
        code, literal, pos = batch[pos:m.start()], m.group(), m.end()
        if literal.startswith("'"):
            code = re.sub(r"\bN$", "", code)
        for rule, replacement in RULES:
            code = rule.sub(replacement, code)
        start = 0
        for s in SPLIT.finditer(code):
            if s.group() == '(':
                depth += 1
            elif s.group() == ')':
                depth -= 1
            elif depth == 0:
                current.append(code[start:s.start()])
                statements.append(''.join(current))
                current, start = [], s.end() if s.group() == ';' else s.start()
        current.append(code[start:])
        if literal.startswith("'"):
            current.append(literal)
    statements.append(''.join(current))
    return [s for s in statements if s.strip()]


def define(name, params, body):
    """CREATE FUNCTION ... RETURN (select ...) becomes a SQLite function running that select."""
    names = re.findall(r"@(\w+)", params)
    select = translate(body)[0]

    def function(*args):
        row = db.execute(select, dict(zip(names, args))).fetchone()
        return row[0] if row else None
    db.create_function(re.sub(r"[\[\]]", "", name).split('.')[-1], len(names), function)


def execute(batch):
    """Runs one batch; yields (column names or None, rows, row count, command) per statement."""
    m = FUNCTION.match(batch)
    if m:
        define(*m.groups())
        return
    for statement in translate(batch):
        cursor = db.execute(statement)
        command = COMMANDS.get(statement.split()[0].upper(), 0)
        if cursor.description:
            rows = cursor.fetchall()
            yield [d[0] for d in cursor.description], rows, len(rows), command
        else:
            yield None, [], max(cursor.rowcount, 0), command


def b_varchar(s):
    data = s.encode('utf-16-le')
    return bytes([len(data) // 2]) + data


def done(status, command, count):
    return struct.pack('<BHHQ', 0xFD, status, command, count)


def reply_to_batch(batch):
    out = b''
    try:
        results = list(execute(batch))
    except sqlite3.Error as e:
        number, text = (8152, 'String or binary data would be truncated.') if 'CHECK' in str(e) else (50000, str(e))
        message = text.encode('utf-16-le')
        body = (struct.pack('<iBBH', number, 1, 16, len(message) // 2) + message + b_varchar('CUSTPOS')
                + b_varchar('') + struct.pack('<i', 1))
        return struct.pack('<BH', 0xAA, len(body)) + body + done(0x02, 0, 0)
    for i, (names, rows, count, command) in enumerate(results):
        more = 0x01 if i < len(results) - 1 else 0
        if names is not None:
            out += struct.pack('<BH', 0x81, len(names))
            for name in names:
                out += struct.pack('<IHBH', 0, 0x0001, 0xE7, 8000) + b'\x09\x04\xd0\x00\x34' + b_varchar(name)
            for row in rows:
                out += b'\xd1'
                for value in row:
                    if value is None:
                        out += b'\xff\xff'
                    else:
                        data = str(value).encode('utf-16-le')
                        out += struct.pack('<H', len(data)) + data
        out += done(0x10 | more, command, count)
    return out or done(0, 0, 0)


def prelogin():
    options = [(0, b'\x0e\x00\x00\x00\x00\x00'), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
    table, body = b'', b''
    for token, value in options:
        table += struct.pack('>BHH', token, 5 * len(options) + 1 + len(body), len(value))
        body += value
    return table + b'\xff' + body


def login_ack():
    body = b'\x01' + b'\x74\x00\x00\x04' + b_varchar('CUSTPOS stand-in') + bytes([14, 0, 0, 0])
    return struct.pack('<BH', 0xAD, len(body)) + body + done(0, 0, 0)


def env_change(kind, new, old):
    body = bytes([kind, len(new)]) + new + bytes([len(old)]) + old
    return struct.pack('<BH', 0xE3, len(body)) + body


class Handler(socketserver.BaseRequestHandler):
    transaction = None

    def transaction_request(self, request):
        """Begin (5), commit (7) or rollback (8): ENVCHANGE 8, 9 or 10 with the 8-byte descriptor."""
        if request == 5:
            lock.acquire()
            db.execute('BEGIN')
            self.transaction = struct.pack('<Q', next(transactions))
            return env_change(8, self.transaction, b'') + done(0, 0, 0)
        db.execute('COMMIT' if request == 7 else 'ROLLBACK')
        descriptor, self.transaction = self.transaction, None
        lock.release()
        return env_change(9 if request == 7 else 10, b'', descriptor) + done(0, 0, 0)

    def handle(self):
        try:
            self.serve()
        finally:
            if self.transaction:
                db.execute('ROLLBACK')
                lock.release()

    def serve(self):
        stream = self.request.makefile('rb')
        while True:
            kind, data = None, b''
            while True:
                head = stream.read(8)
                if len(head) < 8:
                    return
                kind, status, length = struct.unpack('>BBH', head[:4])
                data += stream.read(length - 8)
                if status & 0x01:
                    break
            if kind == 0x12:
                reply = prelogin()
            elif kind == 0x10:
                reply = login_ack()
            elif kind == 0x01:
                skip = struct.unpack_from('<I', data)[0]
                with lock:
                    reply = reply_to_batch(data[skip:].decode('utf-16-le'))
            elif kind == 0x0E:
                reply = self.transaction_request(struct.unpack_from('<H', data, struct.unpack_from('<I', data)[0])[0])
            elif kind == 0x06:
                reply = done(0x20, 0, 0)
            else:
                return
            for packet, i in enumerate(range(0, len(reply), 4088)):
                chunk = reply[i:i + 4088]
                last = 0x01 if i + 4088 >= len(reply) else 0
                self.request.sendall(struct.pack('>BBHHBB', 0x04, last, len(chunk) + 8, 0, (packet + 1) % 256, 0) + chunk)


def main(args):
    port = 1433
    if args[:1] == ['--port']:
        port, args = int(args[1]), args[2:]
    for path in args:
        with open(path, encoding='utf-8-sig') as f:
            for batch in re.split(r"(?im)^\s*GO\s*$", f.read()):
                for _ in execute(batch):
                    pass
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(('127.0.0.1', port), Handler)
    server.daemon_threads = True
    print('SQL Server stand-in on 127.0.0.1,%d' % port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main(sys.argv[1:])
