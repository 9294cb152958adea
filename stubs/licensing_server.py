# Stand-in for the licensing server, which cannot be had here: it listens on
# 127.0.0.1:8088 (the HTTPS_PROXY of the tests and the example), logs each
# request line and refuses every request with 403. It never answers with a key.
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def handle_one_request(self):
        self.raw_requestline = self.rfile.readline(65537)
        if self.parse_request():
            self.send_error(403)


HTTPServer(("127.0.0.1", 8088), Refuse).serve_forever()
