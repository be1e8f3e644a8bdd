#!/usr/bin/env python3
"""Stand-in for the event server that the program reaches at BACKEND_URL.

Usage: event_server.py [PORT]
Answers each GET with 200 and prints the path and User-Agent it received. Listens on 127.0.0.1.
"""
import http.server
import sys


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        print(f"{self.path} {self.headers.get('User-Agent')}", flush=True)
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()


if __name__ == "__main__":
    http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8766), Handler).serve_forever()
