#!/usr/bin/env python3
"""Stand-in for the update server and the news server, which can't be had here.

A plain static file server on 127.0.0.1: it serves the files of one folder (version.txt, the
update file that version.txt names, news.txt) as the updater and the news ticker download them.

    python3 stubs/file_server.py PORT FOLDER
"""
import functools
import http.server
import sys

port, folder = int(sys.argv[1]), sys.argv[2]
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
