#!/usr/bin/env python3
# Stand-in for the update server that AppCheckUpdate asks (http://updates.example/easysync.xml).
# Answers a GET with the file of that name from its folder (or from the folder given as the second
# argument), else 404. The program reaches it through http_proxy, so the request line holds the
# absolute URL; only the name at its end counts.
# Usage: server.py [port [folder]]
import http.server
import os
import sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
folder = sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(os.path.abspath(__file__))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = os.path.basename(self.path.split("?")[0])
        path = os.path.join(folder, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


http.server.HTTPServer(("127.0.0.1", port), Handler).serve_forever()
