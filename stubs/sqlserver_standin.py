#!/usr/bin/env python3
"""A stand-in for SQL Server, for trying and testing the program here; not the real server.

It speaks just enough of TDS 7.4 for Mono's SqlClient (pre-login without encryption,
Login7, SQL batches, sp_executesql RPCs with NVARCHAR parameters, attention) and hands
every statement, with its parameters, on to sqlite3 in one database file. Results come
back as NVARCHAR columns; SQLite's errors come back as SQL Server errors.

Usage: sqlserver_standin.py PORT DATABASE_FILE [SQL_FILE ...]
The SQL files run once, when the database file is created. It listens on 127.0.0.1.
"""
import os
import socketserver
import sqlite3
import struct
import sys

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET = 4096


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def done(status, count=0, cmd=0):
    return b"\xfd" + struct.pack("<HHQ", status, cmd, count)


def error(message):
    body = (struct.pack("<iBB", 50000, 1, 16)
            + struct.pack("<H", len(message)) + message.encode("utf-16-le")
            + b_varchar("standin") + b_varchar("") + struct.pack("<i", 1))
    return b"\xaa" + struct.pack("<H", len(body)) + body + done(0x02)


def results(cursor):
    if cursor.description is None:
        return done(0x10, max(cursor.rowcount, 0))
    out = b"\x81" + struct.pack("<H", len(cursor.description))
    for column in cursor.description:
        out += struct.pack("<IHBH", 0, 0x0001, 0xE7, 8000) + COLLATION + b_varchar(column[0])
    rows = cursor.fetchall()
    for row in rows:
        out += b"\xd1"
        for value in row:
            if value is None:
                out += b"\xff\xff"
            else:
                data = str(value).encode("utf-16-le")
                out += struct.pack("<H", len(data)) + data
    return out + done(0x10, len(rows), 0xC1)


def read_nvarchar(data, pos):
    """Reads one NVARCHAR TYPE_INFO and value at pos; returns (text or None, new pos)."""
    if data[pos] != 0xE7:
        raise ValueError("the stand-in takes NVARCHAR parameters only, not type 0x%02x" % data[pos])
    maxlen = struct.unpack_from("<H", data, pos + 1)[0]
    pos += 3 + 5
    if maxlen != 0xFFFF:
        size = struct.unpack_from("<H", data, pos)[0]
        pos += 2
        if size == 0xFFFF:
            return None, pos
        return data[pos:pos + size].decode("utf-16-le"), pos + size
    total = struct.unpack_from("<Q", data, pos)[0]
    pos += 8
    if total == 0xFFFFFFFFFFFFFFFF:
        return None, pos
    chunks = b""
    while True:
        size = struct.unpack_from("<I", data, pos)[0]
        pos += 4
        if size == 0:
            return chunks.decode("utf-16-le"), pos
        chunks += data[pos:pos + size]
        pos += size


def read_rpc(data):
    """Reads an sp_executesql call: returns (statement, {name: value})."""
    pos = struct.unpack_from("<I", data, 0)[0]
    if struct.unpack_from("<HH", data, pos) != (0xFFFF, 10):
        raise ValueError("the stand-in takes sp_executesql calls only")
    pos += 6
    values = []
    while pos < len(data):
        length = data[pos]
        name = data[pos + 1:pos + 1 + 2 * length].decode("utf-16-le")
        pos += 1 + 2 * length + 1
        value, pos = read_nvarchar(data, pos)
        values.append((name, value))
    return values[0][1], {name.lstrip("@"): value for name, value in values[2:]}


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, data = None, b""
        while True:
            header = self.read_exactly(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            data += self.read_exactly(length - 8) or b""
            if status & 0x01:
                return kind, data

    def read_exactly(self, size):
        data = b""
        while len(data) < size:
            part = self.request.recv(size - len(data))
            if not part:
                return None
            data += part
        return data

    def send(self, data):
        for start in range(0, max(len(data), 1), PACKET - 8):
            part = data[start:start + PACKET - 8]
            last = start + PACKET - 8 >= len(data)
            self.request.sendall(struct.pack(">BBHHBB", 4, 1 if last else 0, len(part) + 8, 0, 1, 0) + part)

    def handle(self):
        database = sqlite3.connect(self.server.database, isolation_level=None)
        try:
            while True:
                kind, data = self.read_message()
                if kind is None:
                    return
                self.send(self.answer(kind, data, database))
        finally:
            database.close()

    def answer(self, kind, data, database):
        if kind == 0x12:  # pre-login: version, no encryption, no instance, thread, no MARS
            options = [(0, struct.pack(">IH", 0x0F000000, 0)), (1, b"\x02"), (2, b"\x00"),
                       (3, b"\x00\x00\x00\x00"), (4, b"\x00")]
            offset = 5 * len(options) + 1
            head, body = b"", b""
            for token, value in options:
                head += struct.pack(">BHH", token, offset + len(body), len(value))
                body += value
            return head + b"\xff" + body
        if kind == 0x10:  # Login7: any account is taken
            collation = b"\x07" + bytes([len(COLLATION)]) + COLLATION + b"\x00"
            ack = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("standin") + b"\x0f\x00\x00\x00"
            return (b"\xe3" + struct.pack("<H", len(collation)) + collation
                    + b"\xad" + struct.pack("<H", len(ack)) + ack + done(0))
        if kind == 0x06:  # attention
            return done(0x20)
        try:
            if kind == 0x01:
                statement, values = data[struct.unpack_from("<I", data, 0)[0]:].decode("utf-16-le"), {}
            elif kind == 0x03:
                statement, values = read_rpc(data)
            else:
                raise ValueError("the stand-in does not take TDS messages of type %d" % kind)
            return results(database.execute(statement, values))
        except (sqlite3.Error, ValueError) as e:
            return error(str(e))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    port, path, scripts = int(sys.argv[1]), sys.argv[2], sys.argv[3:]
    if not os.path.exists(path):
        database = sqlite3.connect(path)
        for script in scripts:
            with open(script, encoding="utf-8") as f:
                database.executescript(f.read())
        database.commit()
        database.close()
    server = Server(("127.0.0.1", port), Handler)
    server.database = path
    print("SQL Server stand-in on 127.0.0.1,%d with %s" % (port, path), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
