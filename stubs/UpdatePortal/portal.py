#!/usr/bin/env python3
"""Stand-in for the update portal web server www.updateportal.example, which can't be had here.

Serves the files of the folder given on the command line, bound to 127.0.0.1. The programs reach
it through the http_proxy setting, so the request line holds the absolute address
(GET http://www.updateportal.example/CABS/MyApp.CAB): only its path is used.

    python3 stubs/UpdatePortal/portal.py FOLDER [PORT]      (PORT defaults to 8080)
"""
import functools
import http.server
import sys
import urllib.parse


class PortalHandler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == '__main__':
    folder = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    handler = functools.partial(PortalHandler, directory=folder)
    server = http.server.ThreadingHTTPServer(('127.0.0.1', port), handler)
    print('update portal stand-in serving %s on 127.0.0.1:%d' % (folder, port), flush=True)
    server.serve_forever()
