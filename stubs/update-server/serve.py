#!/usr/bin/env python3
"""Stand-in for MoviePod's update server, which cannot be had.

Answers GET /index/update/com.example.MoviePod.win.plist/<MD5 of the registered name> (the name
is empty while unregistered) with a plist of productVersion, productPageURL and productPirates,
built from a JSON data file (update.json beside this script, or the path given second), read
anew for each request. Each request's hash is logged. It listens on 127.0.0.1 only; the program
reaches it through Mono's http_proxy:

    python3 stubs/update-server/serve.py 8631
    http_proxy=http://127.0.0.1:8631 mono MoviePod/bin/Debug/net48/MoviePod.exe
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit
from xml.sax.saxutils import escape

PREFIX = "/index/update/com.example.MoviePod.win.plist/"
DATA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "update.json")


def plist(data):
    pirates = "".join("<string>%s</string>" % escape(p) for p in data["productPirates"])
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<plist version="1.0">\n<dict>\n'
            "\t<key>productVersion</key><string>%s</string>\n"
            "\t<key>productPageURL</key><string>%s</string>\n"
            "\t<key>productPirates</key><array>%s</array>\n"
            "</dict>\n</plist>\n" % (escape(data["productVersion"]), escape(data["productPageURL"]), pirates))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # Through a proxy the request line holds the whole address.
        path = urlsplit(self.path).path
        if not path.startswith(PREFIX):
            self.send_error(404)
            return
        self.log_message("update check for name hash '%s'", path[len(PREFIX):])
        with open(DATA, encoding="utf-8") as f:
            body = plist(json.load(f)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
