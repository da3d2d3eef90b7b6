#!/usr/bin/env python3
"""Stand-in for the program's update feed host: the program reaches it as its proxy (http_proxy),
so each request comes as a CONNECT; the tunnel is answered with TLS under this stand-in's own
certificate for updates.example, and a GET for .../uploads/<name>/update.xml inside it gets the
content of the feed file given on the command line.
The certificate is made with openssl on the first start, in ~/.config/update-feed-standin/, and
added to Mono's trust store of this HOME with cert-sync."""
import http.server
import os
import re
import ssl
import subprocess
import sys

HOST = "updates.example"


def certificate():
    folder = os.path.expanduser("~/.config/update-feed-standin")
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    if not os.path.exists(cert):
        os.makedirs(folder, exist_ok=True)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", key, "-out", cert,
                        "-days", "3650", "-subj", "/CN=" + HOST, "-addext", "subjectAltName=DNS:" + HOST,
                        "-addext", "basicConstraints=critical,CA:FALSE"], check=True, capture_output=True)
        subprocess.run(["cert-sync", "--quiet", "--user", cert], check=True, capture_output=True)
    return cert, key


def main():
    port, feed = int(sys.argv[1]), sys.argv[2]
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(*certificate())

    class Feed(http.server.BaseHTTPRequestHandler):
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

    class Proxy(http.server.BaseHTTPRequestHandler):
        def do_CONNECT(self):
            self.send_response(200)
            self.end_headers()
            with context.wrap_socket(self.connection, server_side=True) as tunnel:
                Feed(tunnel, self.client_address, self.server)
            self.close_connection = True

    http.server.ThreadingHTTPServer(("127.0.0.1", port), Proxy).serve_forever()


if __name__ == "__main__":
    main()
