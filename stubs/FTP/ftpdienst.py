#!/usr/bin/python3
"""Stand-in for the FTP servers the parts fetch files from. It is not the real server: Debian's
pyftpdlib (python3-pyftpdlib, run it with /usr/bin/python3) serves a folder that the run provides,
on this machine only, read-only.

  /usr/bin/python3 ftpdienst.py PORT FOLDER USER PASSWORD

Mono's FtpWebRequest asks for SIZE before it switches to binary mode; the file size is answered in
ASCII mode too.
"""
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Dienst(FTPHandler):
    def ftp_SIZE(self, path):
        typ, self._current_type = self._current_type, "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = typ


def starten(handler, port, ordner, benutzer, passwort, rechte="elr"):
    zugang = DummyAuthorizer()
    zugang.add_user(benutzer, passwort, ordner, perm=rechte)
    handler.authorizer = zugang
    handler.passive_ports = range(30000 + port % 1000 * 10, 30010 + port % 1000 * 10)
    FTPServer(("127.0.0.1", port), handler).serve_forever()


if __name__ == "__main__":
    starten(Dienst, int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4])
