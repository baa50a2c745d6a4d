#!/usr/bin/env python3
# Stand-in for the outside web servers that parts fetch files from (the ECB's usd.xml for DollarFuer1Euro ...):
# serves the files of a folder over HTTP on 127.0.0.1 only.
# Start: python3 stubs/WebServer.py <folder> [port]; port 0 (default) takes a free one. The first line printed is the port.
import functools, http.server, sys

ordner = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 0
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=ordner)
with http.server.ThreadingHTTPServer(("127.0.0.1", port), handler) as server:
    print(server.server_address[1], flush=True)
    server.serve_forever()
