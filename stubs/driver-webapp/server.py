#!/usr/bin/env python3
"""Stand-in for the driver web-app credential pages (the outside web service behind
frmELNEBEX.webAppCreateCreds / webAppGetCreds / webAppDriver, set by appSettings webAppBase).

CreateCreds makes a password for a driver (MC number + driver number + email), GetCreds shows it
in the "Driver Name ... <br>Password: ...<br>" form frmSetup reads, Driver checks a login.
The credentials are kept in a JSON file. Usage: server.py [port] [store.json]
"""
import html, json, os, secrets, string, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8097
STORE = sys.argv[2] if len(sys.argv) > 2 else "/tmp/synerex/driver-webapp.json"


def load():
    try:
        with open(STORE) as f:
            return json.load(f)
    except (OSError, ValueError):
        return {}


def save(creds):
    os.makedirs(os.path.dirname(STORE), exist_ok=True)
    with open(STORE, "w") as f:
        json.dump(creds, f)


def form(action, names):
    inputs = "".join('%s: <input id="%s" name="%s"><br>' % (n, n, n) for n in names)
    return '<form method="post" action="/%s">%s<input type="submit" value="Submit"></form>' % (action, inputs)


class Handler(BaseHTTPRequestHandler):
    def reply(self, body, status=200):
        data = ("<html><body>%s</body></html>" % body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        page = urlparse(self.path).path.strip("/")
        if page == "CreateCreds":
            self.reply(form("CreateCreds", ["DriverNumber", "MC_Number", "EmailAddress"]))
        elif page == "GetCreds":
            self.reply(form("GetCreds", ["DriverNumber", "MC_Number"]))
        elif page == "Driver":
            self.reply(form("Driver", ["EmailAddress", "PassWord"]))
        else:
            self.reply("Not found", 404)

    def do_POST(self):
        page = urlparse(self.path).path.strip("/")
        size = int(self.headers.get("Content-Length") or 0)
        fields = {k: v[0].strip() for k, v in parse_qs(self.rfile.read(size).decode()).items()}
        key = fields.get("MC_Number", "") + "_" + fields.get("DriverNumber", "")
        creds = load()
        if page == "CreateCreds":
            if not fields.get("MC_Number") or not fields.get("DriverNumber") or "@" not in fields.get("EmailAddress", ""):
                return self.reply("MC_Number, DriverNumber and EmailAddress are required", 400)
            password = "".join(secrets.choice(string.ascii_letters + string.digits) for _ in range(10))
            creds[key] = {"DriverNumber": fields["DriverNumber"], "MC_Number": fields["MC_Number"],
                          "EmailAddress": fields["EmailAddress"].lower(), "PassWord": password}
            save(creds)
            self.reply("Credentials created for Driver Number: %s" % html.escape(fields["DriverNumber"]))
        elif page == "GetCreds":
            c = creds.get(key)
            if not c:
                return self.reply("No credentials for this driver", 404)
            self.reply("Driver Name: %s<br>Password: %s<br>MC_Number: %s<br>Driver Number: %s<br>Email: %s<br>" % tuple(
                html.escape(c[k]) for k in ("DriverNumber", "PassWord", "MC_Number", "DriverNumber", "EmailAddress")))
        elif page == "Driver":
            ok = any(c["EmailAddress"] == fields.get("EmailAddress", "").lower() and c["PassWord"] == fields.get("PassWord")
                     for c in creds.values())
            self.reply("Logged in" if ok else "Wrong email or password", 200 if ok else 403)
        else:
            self.reply("Not found", 404)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
