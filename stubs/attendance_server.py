#!/usr/bin/env python3
"""Stand-in for the attendance server, which can't be had here: a small working replacement that
holds its onboarded devices (did -> devstatus) in memory, or in the JSON file given by --state,
read at start and written after each onboarding and device activation, and answers from what it
is sent.

    python3 stubs/attendance_server.py PORT CODE:LOCID:LOCNAME [CODE:LOCID:LOCNAME ...]
        [--authmode 1|2] [--state FILE]

Every address is under /api/ (the program's base address), every reply JSON with respcode and
respdesc:
  onboarddevice               JSON of the onboarding inputs: boards a device only for an activation
                              code given at start; 200 with did, locid, locname and devstatus -1
  getdevicestatus?did=N       200 with the device's devstatus, 400 for an unknown did
  activatedevice              URL-encoded Base64 SynAuth XML: checks the device and the capture
                              fields (Skey, Hmac, Data); the device becomes active (devstatus 1)
  getattendeeactivationmode?did=N  200 with the authmode chosen at start
  activateattendee            SynAuth or SynKyc XML as above: 200 naming the attendee
  punchattendance             SynAuth XML: accepted only from an active device, 200 naming the
                              attendee and time; respdesc is Base64-encoded, in success and error
                              replies alike
"""
import base64
import http.server
import json
import os
import sys
import threading
import time
import urllib.parse
import xml.etree.ElementTree as ET

port = int(sys.argv[1])
args = sys.argv[2:]


def option(name, default):
    if name not in args:
        return default
    i = args.index(name)
    value = args[i + 1]
    del args[i:i + 2]
    return value


authmode = option("--authmode", "1")
state = option("--state", None)
codes = {code: (locid, locname) for code, locid, locname in (a.split(":", 2) for a in args)}
devices = {}  # did -> devstatus
if state and os.path.exists(state):
    with open(state) as f:
        devices = {int(did): devstatus for did, devstatus in json.load(f).items()}
lock = threading.Lock()


def save():
    if state:
        with open(state, "w") as f:
            json.dump(devices, f)


def b64(text):
    return base64.b64encode(text.encode()).decode()


def capture_request(body):
    """The SynAuth/SynKyc document of an encoded request, and the device it names, or an error."""
    try:
        root = ET.fromstring(base64.b64decode(urllib.parse.unquote_plus(body.strip())).decode())
    except Exception:
        return None, None, ("400", "Request is not a Base64 capture document")
    did = int(root.get("devid") or 0)
    if did not in devices:
        return root, None, ("400", "Device not found")
    for field in ("Skey", "Hmac", "Data"):
        if root.find(field) is None or not (root.find(field).text or "").strip():
            return root, did, ("422", "Capture field %s is missing" % field)
    if not root.get("attid"):
        return root, did, ("422", "Attendee id is missing")
    return root, did, None


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, **fields):
        body = json.dumps(fields).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8", "replace")
        url = urllib.parse.urlparse(self.path)
        name = url.path[len("/api/"):] if url.path.startswith("/api/") else ""
        with lock:
            if name == "onboarddevice":
                return self.onboard(body)
            if name == "getdevicestatus":
                did = int((urllib.parse.parse_qs(url.query).get("did") or ["0"])[0])
                if did not in devices:
                    return self.reply(respcode="400", respdesc="Device not found")
                return self.reply(respcode="200", respdesc="Device status", devstatus=devices[did])
            if name == "getattendeeactivationmode":
                did = int((urllib.parse.parse_qs(url.query).get("did") or ["0"])[0])
                if did not in devices:
                    return self.reply(respcode="400", respdesc="Device not found")
                return self.reply(respcode="200", respdesc="Attendee activation mode", authmode=authmode)
            if name == "activatedevice":
                root, did, error = capture_request(body)
                if error:
                    return self.reply(respcode=error[0], respdesc=error[1])
                devices[did] = 1
                save()
                return self.reply(respcode="200", respdesc="Device %d activated by %s" % (did, root.get("attid")))
            if name == "activateattendee":
                root, did, error = capture_request(body)
                if error:
                    return self.reply(respcode=error[0], respdesc=error[1])
                return self.reply(respcode="200", respdesc="Attendee %s activated" % root.get("attid"))
            if name == "punchattendance":
                root, did, error = capture_request(body)
                if not error and devices[did] != 1:
                    error = ("403", "Device is not active")
                if error:
                    return self.reply(respcode=error[0], respdesc=b64(error[1]))
                now = time.strftime("%d-%m-%Y %H:%M:%S")
                return self.reply(respcode="200", respdesc=b64("Attendance marked for %s at %s" % (root.get("attid"), now)))
        self.reply(respcode="404", respdesc="Unknown request " + url.path)

    def onboard(self, body):
        try:
            inputs = json.loads(body)
        except ValueError:
            return self.reply(respcode="400", respdesc="Request is not JSON")
        if inputs.get("dac") not in codes:
            return self.reply(respcode="404", respdesc="Invalid device activation code")
        locid, locname = codes[inputs["dac"]]
        did = 1001 + len(devices)
        devices[did] = -1
        save()
        self.reply(respcode="200", respdesc="Device on boarded", did=did, locid=locid, locname=locname, devstatus=-1)

    def log_message(self, *args):
        pass


http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
