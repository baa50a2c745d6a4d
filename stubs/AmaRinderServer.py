# Stand-in for the AMA cattle web service of the Tierärztekammer (RinderdatenImport, job AMARinder).
# Serves the JSON file the run provides to GET /?type=1561104604&amatoken=...&email=... on 127.0.0.1.
# Start: python3 stubs/AmaRinderServer.py <port> <json file>; Kontakt.ini [Rinderdaten] AMAServer=http://127.0.0.1:<port>
import sys, http.server, urllib.parse

port, datei = int(sys.argv[1]), sys.argv[2]

class Anfrage(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        q = urllib.parse.parse_qs(urllib.parse.urlparse(self.path).query)
        if q.get('type') != ['1561104604'] or not q.get('amatoken') or not q.get('email'):
            self.send_error(403)
            return
        daten = open(datei, 'rb').read()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(daten)))
        self.end_headers()
        self.wfile.write(daten)

http.server.HTTPServer(('127.0.0.1', port), Anfrage).serve_forever()
