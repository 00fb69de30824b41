#!/usr/bin/env python3
# Stand-in for the Twilio REST service (which cannot be had here): accepts the two requests the
# program makes through the Twilio SDK, POST /2010-04-01/Accounts/{AccountSid}/Messages.json (SMS)
# and .../Calls.json (voice call with TwiML), checks the Basic credentials name that account, keeps
# each accepted request as one JSON line in <folder>/Messages.jsonl or Calls.jsonl, and answers
# with the new resource.
# Usage: server.py PORT FOLDER     (run/services starts it on 127.0.0.1:8026, /tmp/synerex/twilio)
import base64, json, os, re, sys, time, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

port, folder = int(sys.argv[1]), sys.argv[2]
os.makedirs(folder, exist_ok=True)
PATH = re.compile(r"^/2010-04-01/Accounts/([^/]+)/(Messages|Calls)\.json$")


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body):
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self):
        m = PATH.match(self.path.split("?")[0])
        if not m:
            self.answer(404, {"code": 20404, "message": "The requested resource was not found", "status": 404})
            return None
        auth = self.headers.get("Authorization", "")
        user = base64.b64decode(auth[6:]).decode().split(":")[0] if auth.startswith("Basic ") else ""
        if user != m.group(1):
            self.answer(401, {"code": 20003, "message": "Authenticate", "status": 401})
            return None
        return m.group(1), m.group(2)

    def do_POST(self):
        r = self.route()
        if not r:
            return
        form = {k: v if len(v) > 1 else v[0] for k, v in
                parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()).items()}
        missing = [k for k in ("To", "From") if not form.get(k)]
        if r[1] == "Messages" and not (form.get("Body") or form.get("MediaUrl")):
            missing.append("Body")
        if r[1] == "Calls" and not (form.get("Url") or form.get("Twiml")):
            missing.append("Url")
        if missing:
            self.answer(400, {"code": 21604, "message": "Required parameter %s is missing." % missing[0], "status": 400})
            return
        sid = ("SM" if r[1] == "Messages" else "CA") + uuid.uuid4().hex
        now = time.strftime("%a, %d %b %Y %H:%M:%S +0000", time.gmtime())
        row = {"sid": sid, "account_sid": r[0], "to": form["To"], "from": form["From"],
               "status": "queued", "date_created": now, "date_updated": now}
        row.update({k.lower(): v for k, v in form.items() if k not in ("To", "From")})
        with open(os.path.join(folder, r[1] + ".jsonl"), "a") as f:
            f.write(json.dumps(row) + "\n")
        self.answer(201, row)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
