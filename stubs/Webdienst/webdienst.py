#!/usr/bin/env python3
"""Stand-in for the web services the parts fetch from (Laboklin's report service, the supplier's
price list). It is not the real service: it serves the files of a folder that the run provides, on
this machine only.

  python3 webdienst.py PORT FOLDER [USER PASSWORD]

GET  /a/b?x=y    -> the file FOLDER/a/b (the query is left out); 404 when there is no such file
POST .../oauth/token with a JSON body {"username": .., "password": ..} -> {"access_token": .., "refresh_token": ..}
With USER and PASSWORD given, a GET needs "Authorization: Basic base64(USER:PASSWORD)" or the
"Bearer <token>" that the sign-in handed out, else 401; the sign-in needs the same user and password.
Every request is appended to FOLDER/anfragen.log.
"""
import base64, json, os, secrets, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote

port, ordner = int(sys.argv[1]), os.path.abspath(sys.argv[2])
benutzer, passwort = (sys.argv[3], sys.argv[4]) if len(sys.argv) > 4 else (None, None)
tokens = set()


class Dienst(BaseHTTPRequestHandler):
    def antworten(self, code, inhalt, typ="application/json"):
        daten = inhalt if isinstance(inhalt, bytes) else inhalt.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", typ)
        self.send_header("Content-Length", str(len(daten)))
        self.end_headers()
        self.wfile.write(daten)

    def protokoll(self):
        with open(os.path.join(ordner, "anfragen.log"), "a", encoding="utf-8") as f:
            f.write(f"{self.command} {self.path} {self.headers.get('Authorization', '')}\n")

    def angemeldet(self):
        if benutzer is None:
            return True
        kopf = self.headers.get("Authorization", "")
        if kopf.startswith("Bearer ") and kopf[7:] in tokens:
            return True
        return kopf == "Basic " + base64.b64encode(f"{benutzer}:{passwort}".encode()).decode()

    def do_GET(self):
        self.protokoll()
        if not self.angemeldet():
            return self.antworten(401, '{"error":"unauthorized"}')
        pfad = os.path.normpath(os.path.join(ordner, unquote(self.path.split("?")[0]).lstrip("/")))
        if not pfad.startswith(ordner) or not os.path.isfile(pfad):
            return self.antworten(404, '{"error":"not found"}')
        with open(pfad, "rb") as f:
            self.antworten(200, f.read())

    def do_POST(self):
        self.protokoll()
        laenge = int(self.headers.get("Content-Length", 0))
        try:
            anfrage = json.loads(self.rfile.read(laenge) or b"{}")
        except ValueError:
            anfrage = {}
        if not self.path.split("?")[0].endswith("oauth/token"):
            return self.antworten(404, '{"error":"not found"}')
        if benutzer is not None and (anfrage.get("username"), anfrage.get("password")) != (benutzer, passwort):
            return self.antworten(401, '{"error":"invalid_grant"}')
        token = secrets.token_hex(16)
        tokens.add(token)
        self.antworten(200, json.dumps({"access_token": token, "refresh_token": secrets.token_hex(16)}, separators=(",", ":")))

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", port), Dienst).serve_forever()
