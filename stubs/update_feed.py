#!/usr/bin/env python3
"""Stand-in for the program's update feed: an HTTP server on 127.0.0.1 that answers a GET for
.../uploads/<name>/update.xml with the content of the feed file given on the command line.
The program reaches it as its proxy (http_proxy), so the request path is the absolute URL."""
import http.server
import re
import sys


def main():
    port, feed = int(sys.argv[1]), sys.argv[2]

    class Handler(http.server.BaseHTTPRequestHandler):
        def do_GET(self):
            if not re.search(r"/uploads/[^/]+/update\.xml$", self.path):
                self.send_error(404)
                return
            with open(feed, "rb") as f:
                body = f.read()
            self.send_response(200)
            self.send_header("Content-Type", "text/xml")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
