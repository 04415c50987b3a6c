#!/usr/bin/env python3
"""Stand-in for a biometric RD service (the fingerprint or iris device with its driver service),
which can't be had here. A plain stand-in: it takes no real fingerprint or iris.

It listens on 127.0.0.1 and answers the verbs the device library sends:
  RDSERVICE   an RDService document: status READY, info naming the vendor, and the DEVICEINFO and
              CAPTURE interfaces with their paths
  DEVICEINFO  a DeviceInfo with an additional_info Param that carries the serial number
  CAPTURE     (on /rd/capture, /capture and /BISPL/capture) a PidData built from the PidOptions
              received: Resp with the error code chosen at start, DeviceInfo, Skey, Hmac and Data

    python3 stubs/rd_service.py PORT VENDOR [ERRCODE]

VENDOR is the text RDScanner matches: Mantra, Startek, Access, SecuGen, Morpho,
IDEMIA_L1_RDSERVICE, Biomatiques, Integra, SyncByte, "NEXT Biometrics" (or "" for SyncByte).
ERRCODE other than 0 makes every capture fail with that code.
"""
import base64
import hashlib
import http.server
import os
import sys
import time
import xml.etree.ElementTree as ET
from xml.sax.saxutils import quoteattr

port, vendor = int(sys.argv[1]), sys.argv[2]
errcode = sys.argv[3] if len(sys.argv) > 3 else "0"
serial = "SN%s%d" % (vendor[:3].upper(), port)
device_info = ('<DeviceInfo dpId=%s rdsId=%s rdsVer="1.0.4" mi="STUB100" mc="%s" dc="%s">'
               '<additional_info><Param name="srno" value="%s"/><Param name="sysid" value="STUB"/>'
               '</additional_info></DeviceInfo>') % (
    quoteattr(vendor or "SyncByte"), quoteattr((vendor or "SyncByte") + ".WIN.001"),
    base64.b64encode(hashlib.sha256(serial.encode()).digest()).decode(),
    hashlib.md5(serial.encode()).hexdigest(), serial)


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, xml):
        body = xml.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8", "replace")

    def do_RDSERVICE(self):
        self.body()
        self.reply('<RDService status="READY" info=%s>'
                   '<Interface id="DEVICEINFO" path="/rd/info"/>'
                   '<Interface id="CAPTURE" path="/rd/capture"/></RDService>' % quoteattr(vendor))

    def do_DEVICEINFO(self):
        self.body()
        self.reply(device_info)

    def do_CAPTURE(self):
        if self.path not in ("/rd/capture", "/capture", "/BISPL/capture"):
            self.send_error(404)
            return
        opts = ET.fromstring(self.body().strip()).find("Opts")
        get = lambda name: (opts.get(name) or "0") if opts is not None else "0"
        if errcode != "0":
            self.reply('<PidData><Resp errCode="%s" errInfo="Capture failed (device stand-in)" fCount="0" '
                       'fType="0" iCount="0" pCount="0"/></PidData>' % errcode)
            return
        # The Pid block: what was asked for and when; a real device encrypts it with a session key.
        pid = '<Pid ts="%s" ver="%s" wadh=%s env=%s><Bios>%s</Bios></Pid>' % (
            time.strftime("%Y-%m-%dT%H:%M:%S"), get("pidVer"), quoteattr(opts.get("wadh") or ""),
            quoteattr(get("env")),
            "".join('<Bio type="%s" posh="UNKNOWN">%s</Bio>' % (kind, base64.b64encode(os.urandom(64)).decode())
                    for kind, count in (("FMR", get("fCount")), ("IIR", get("iCount"))) for _ in range(int(count or 0))))
        self.reply('<PidData><Resp errCode="0" errInfo="Success" fCount=%s fType=%s iCount=%s pCount="0" '
                   'nmPoints="30" qScore="80"/>%s<Skey ci="20291231">%s</Skey><Hmac>%s</Hmac>'
                   '<Data type="X">%s</Data></PidData>' % (
                       quoteattr(get("fCount")), quoteattr(get("fType")), quoteattr(get("iCount")), device_info,
                       base64.b64encode(os.urandom(32)).decode(),
                       base64.b64encode(hashlib.sha256(pid.encode()).digest()).decode(),
                       base64.b64encode(pid.encode()).decode()))

    def log_message(self, *args):
        pass


http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
