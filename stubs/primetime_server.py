#!/usr/bin/env python3
"""Stand-in for the Primetime web service, which these machines can't reach.

Usage: python3 stubs/primetime_server.py PORT OUTPUT_FILE

Listens on 127.0.0.1:PORT. A POST whose JSON body has an empty UserName or Password gets 401;
otherwise each of its Clockings is appended to OUTPUT_FILE as one JSON line and the answer is 200.
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        if not body.get("UserName") or not body.get("Password"):
            self.send_response(401)
            self.end_headers()
            return
        with open(sys.argv[2], "a") as output:
            for clocking in body.get("Clockings", []):
                output.write(json.dumps(clocking) + "\n")
        self.send_response(200)
        self.end_headers()


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
