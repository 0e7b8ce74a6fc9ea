"""Starts WindApi as the README does (start.sh) on its own port, over a new data folder, and gives
the tests its HTTP answers and the SQL Server stand-in's database files, to bring their rows."""
import contextlib
import json
import os
import signal
import sqlite3
import subprocess
import tempfile
import time
import urllib.error
import urllib.request

import pytest

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
PORT = os.environ.get("TEST_PORT", "8091")
DATA = tempfile.mkdtemp(prefix="windapi-data-")


def request(method, path):
    """Sends a request; gives back the status and the body."""
    req = urllib.request.Request(f"http://127.0.0.1:{PORT}/{path}", method=method,
                                 data=b"" if method == "POST" else None)
    try:
        with urllib.request.urlopen(req, timeout=300) as response:
            return response.status, response.read().decode()
    except urllib.error.HTTPError as error:
        return error.code, error.read().decode()


def get_json(path, method="GET"):
    status, body = request(method, path)
    assert status == 200, body
    return json.loads(body)


def rows(database, table, *records):
    """Replaces the rows of a table with the records (dicts of column values)."""
    with contextlib.closing(sqlite3.connect(os.path.join(DATA, database.lower() + ".db"))) as db, db:
        db.execute(f"DELETE FROM [{table}]")
        for record in records:
            db.execute(f"INSERT INTO [{table}] ({', '.join(record)}) VALUES ({', '.join('?' * len(record))})",
                       list(record.values()))


def query_rows(database, sql, *args):
    with contextlib.closing(sqlite3.connect(os.path.join(DATA, database.lower() + ".db"))) as db:
        return db.execute(sql, args).fetchall()


@pytest.fixture(scope="session", autouse=True)
def server():
    log = tempfile.NamedTemporaryFile("w", prefix="windapi-", suffix=".log", delete=False)
    process = subprocess.Popen(["bash", os.path.join(ROOT, "start.sh")], env=dict(os.environ, PORT=PORT, DATA=DATA),
                               stdout=log, stderr=subprocess.STDOUT, start_new_session=True)
    deadline = time.time() + 600
    while True:
        try:
            if request("GET", "api/Values/Get")[0] == 200:
                break
        except OSError:
            pass
        if process.poll() is not None or time.time() > deadline:
            raise RuntimeError("WindApi did not start; see " + log.name)
        time.sleep(2)
    yield
    os.killpg(process.pid, signal.SIGTERM)
    process.wait(60)
