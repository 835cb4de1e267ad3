#!/usr/bin/env python3
"""Stand-in for the product's JBoss server, for trying step five (驗證!) without JBoss.

Usage: python3 stubs/jboss.py KERNEL_DIR PORT
KERNEL_DIR is the product's JBoss folder (<install>/<server folder>). Listens on 127.0.0.1:PORT and
answers HEAD and GET with 200 while KERNEL_DIR still deploys what serves the path, 404 once it is
gone or for any other path. The folder is read at every request, so a fix shows at once.
"""
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

DEPLOY = os.path.join("server", "default", "deploy")
CONSOLES = {
    "invoker": "http-invoker.sar",
    "jmx-console": "jmx-console.war",
    "web-console": "management",
    "jbossmq-httpil": os.path.join("jms", "jbossmq-httpil.sar"),
}
WEB_INF = [os.path.join(DEPLOY, d, "ROOT.war", "WEB-INF") for d in ("jbossweb-tomcat55.sar", "jboss-web.deployer")]


def maps_status(kernel_dir):
    """True when ROOT.war's web.xml has a servlet mapping for /status."""
    web_inf = next((os.path.join(kernel_dir, w) for w in WEB_INF if os.path.isdir(os.path.join(kernel_dir, w))), None)
    try:
        root = ET.parse(os.path.join(web_inf, "web.xml")).getroot()
    except (TypeError, OSError, ET.ParseError):
        return False
    return any(e.tag.endswith("url-pattern") and (e.text or "").strip() in ("/status", "/status/*") for e in root.iter())


def is_deployed(kernel_dir, path):
    first = path.split("?", 1)[0].strip("/").split("/", 1)[0]
    if first == "status":
        return maps_status(kernel_dir)
    return first in CONSOLES and os.path.exists(os.path.join(kernel_dir, DEPLOY, CONSOLES[first]))


class Handler(BaseHTTPRequestHandler):
    def do_HEAD(self):
        self.send_response(200 if is_deployed(self.server.kernel_dir, self.path) else 404)
        self.send_header("Content-Length", "0")
        self.end_headers()

    do_GET = do_HEAD


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[2])), Handler)
    server.kernel_dir = sys.argv[1]
    server.serve_forever()
