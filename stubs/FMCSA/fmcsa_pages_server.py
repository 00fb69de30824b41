#!/usr/bin/env python3
"""Stand-in for the outside FMCSA, eCFR and SAFER web pages the safety window and the setup
window's broker panel load. A request for http://127.0.0.1:PORT/<host>/<path>?<query> answers
what https://<host>/<path>?<query> is asked for, built from pages/data.json: regulation sections
and their guidance, the eCFR part page, the SAFER carrier search and snapshot (by USDOT number,
or by MC number with query_param=MC_MX; in the "<!-- BEGIN: ... -->" sections that
FMCSA_Carrier_Or_Broker_Data reads), and the SMS BASIC inspection reports. Any other page is
served from pages/<host>/<path>.html when present. Start:
python3 stubs/FMCSA/fmcsa_pages_server.py [--port 8092], with the OutsidePagesBaseUrl setting
at http://127.0.0.1:8092."""
import argparse, html, json, os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

PAGES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "pages")
TOP = '<p class="fp"><a href="#_top"><img src="../images/ret-arrow-generic-grey.gif" alt="return arrow" /> Back to Top</a></p>'


def data():
    with open(os.path.join(PAGES, "data.json")) as f:
        return json.load(f)


def page(title, body):
    return "<!DOCTYPE html><html><head><title>%s</title></head><body>%s</body></html>" % (html.escape(title), body)


def regulation_section(number):
    s = data()["regulations"].get(number)
    if not s:
        return None
    body = "<h1>&sect; %s %s</h1><p>%s</p>" % (number, html.escape(s["title"]), html.escape(s["text"]))
    for q in s.get("guidance", []):
        body += "<P><B>Question %d: %s</B></P><P><B>Guidance: </B>%s</P>" % (q["n"], html.escape(q["question"]), html.escape(q["answer"]))
    return page("49 CFR " + number, body)


def ecfr_part(part):
    secs = sorted((k for k in data()["regulations"] if k.split(".")[0] == part), key=lambda k: int(k.split(".")[1]))
    if not secs:
        return None
    anchor = lambda k: "se49.5.%s_1%s" % (part, k.split(".")[1])
    toc = "<h1>PART %s</h1><ul>%s</ul>" % (part, "".join('<li><a href="#%s">&sect; %s %s</a></li>' % (anchor(k), k, html.escape(data()["regulations"][k]["title"])) for k in secs))
    body = toc + TOP
    for k in secs:
        s = data()["regulations"][k]
        body += '<div id="%s"><h2>&sect; %s %s.</h2><p>%s</p></div>%s' % (anchor(k), k, html.escape(s["title"]), html.escape(s["text"]), TOP)
    return page("eCFR Part " + part, body)


def carrier_search(name):
    words = name.upper().split()
    found = [c for c in data()["carriers"] if all(w in c["name"].upper() for w in words)]
    rows = "".join('<tr><th scope="row"><b><a href="query.asp?searchtype=ANY&query_type=queryCarrierSnapshot&query_param=USDOT&original_query_param=NAME&query_string=%s&original_query_string=%s">%s</a></b></th>'
                   '<td valign="top" align="center"><b>%s, %s</b></td></tr>' % (c["dot"], html.escape(c["name"]), html.escape(c["name"]), c["city"], c["state"]) for c in found)
    return page("SAFER Search Results", "<table>%s</table><p>%d record(s) found</p>" % (rows, len(found)))


def carrier_snapshot(number, param="USDOT"):
    # query_param MC_MX looks the carrier up by its MC number, any other by its USDOT number.
    c = next((c for c in data()["carriers"] if c["mc" if param == "MC_MX" else "dot"] == number), None)
    if not c:
        return page("SAFER Company Snapshot", "<p>Record Not Found</p>")
    # An address is "street<br>" and a line break before "city, ST zip", as SAFER shows it.
    address = lambda street, z: "%s<br>\r\n%s, %s %s" % (street, c["city"], c["state"], z)
    fields = [("Entity_Type", "Entity Type:", c.get("entity", "CARRIER")), ("Operating_Status", "Operating Status:", c["status"]), ("Legal_Name", "Legal Name:", c["name"]),
              ("DBA_Name", "DBA Name:", c.get("dba", "&nbsp;")), ("Physical_Address", "Physical Address:", address(c["street"], c["zip"])), ("Phone", "Phone:", c["phone"]),
              ("Mailing_Address", "Mailing Address:", address(c.get("mail_street", c["street"]), c.get("mail_zip", c["zip"]))),
              ("USDOTNumber", "USDOT Number:", c["dot"]), ("MC_MX_FF_Number", "MC/MX/FF Number(s):", '<a href="x">MC-%s</a>' % c["mc"]),
              ("Power_Units", "Power Units:", c["power_units"]), ("Drivers", "Drivers:", c["drivers"]),
              ("MCS-150_Mileage", "MCS-150 Mileage (Year):", c["mileage"]), ("Out_of_Service", "Out of Service Date:", "None")]
    rows = "".join('<TR><TH SCOPE="ROW" class="querylabelbkg"><A class="querylabel" href="saferhelp.aspx#%s">%s</A></TH><TD class="queryfield" valign="top">%s</TD></TR>' % f for f in fields)
    # The page is in "<!-- BEGIN: ... -->" marked sections; the fifth holds the US inspection
    # summary, one "\r\n " before each cell text (Type, Inspections, Out of Service, OOS %, Nat'l %).
    ins = [i for i in data()["inspections"] if i["dot"] == c["dot"]]
    vehicle = len([i for i in ins if i["basic"] == "VehicleMaint"])
    cells = lambda *v: "<TR>%s</TR>" % "".join("<TD>\r\n %s</TD>" % x for x in v)
    inspections = '<TABLE summary="Inspections">%s%s%s</TABLE>' % (cells("Type", "Inspections", "Out of Service", "Out of Service %", "Nat'l Average %"),
                                                                    cells("Vehicle", vehicle, 0, "0%", "22.26%"), cells("Driver", len(ins) - vehicle, 0, "0%", "6.67%"))
    sections = [("Company Information", '<TABLE border="1" bordercolor="silver" width=70%% cellpadding=3 cellspacing=0 summary="Review Information">%s</TABLE>' % rows),
                ("Operation Classification", '<TABLE summary="Operation Classification"><TR><TD>X Auth. For Hire</TD></TR></TABLE>'),
                ("Carrier Operation", '<TABLE summary="Carrier Operation"><TR><TD>X Interstate</TD></TR></TABLE>'),
                ("Cargo Carried", '<TABLE summary="Cargo Carried"><TR><TD>X General Freight</TD></TR></TABLE>'),
                ("US Inspection results", inspections),
                ("Carrier Safety Rating", '<TABLE summary="Rating"><TR><TD>None</TD></TR></TABLE>')]
    return page("SAFER Company Snapshot", "".join("<!-- BEGIN: %s -->%s<!-- END: %s -->" % (n, t, n) for n, t in sections))


def sms_basic(dot, basic):
    ins = [i for i in data()["inspections"] if i["dot"] == dot and i["basic"] == basic]
    head = "".join("<th>%s</th>" % h for h in ("Date", "Inspection", "State", "Plate", "Plate State", "Vehicle", "Severity", "Time Weight", "Total", "Details"))
    rows = "".join("<tr>%s<td><a href=\"https://ai.fmcsa.dot.gov/SMS/Event/%s.aspx\">view</a></td></tr>" % (
        "".join("<td>%s</td>" % html.escape(str(i[k])) for k in ("date", "number", "state", "plate", "plate_state", "vehicle", "severity", "time_weight", "total")), i["number"]) for i in ins)
    return page("SMS %s" % basic, "<table id=\"inspections\"><tr>%s</tr>%s</table>" % (head, rows))


def answer(host, path, q):
    first = lambda k: (q.get(k) or q.get(k.upper()) or [""])[0]
    if host == "www.fmcsa.dot.gov" and path.startswith("/regulations/title49/section/"):
        return regulation_section(path.rsplit("/", 1)[1])
    if host == "www.ecfr.gov" and path == "/cgi-bin/retrieveECFR":
        return ecfr_part(first("n").split(".")[-1])
    if host == "safer.fmcsa.dot.gov" and path == "/keywordx.asp":
        return carrier_search(first("searchstring"))
    if host == "safer.fmcsa.dot.gov" and path == "/query.asp":
        return carrier_snapshot(first("query_string"), first("query_param"))
    parts = path.strip("/").split("/")
    if host == "ai.fmcsa.dot.gov" and len(parts) == 5 and parts[:2] == ["SMS", "Carrier"] and parts[3] == "BASIC":
        return sms_basic(parts[2], parts[4].replace(".aspx", ""))
    f = os.path.join(PAGES, host, (path.strip("/") or "index").replace("/", os.sep) + ".html")
    if os.path.abspath(f).startswith(PAGES) and os.path.exists(f):
        return open(f).read()
    return None


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        host, _, rest = url.path.lstrip("/").partition("/")
        body = answer(host, "/" + rest, parse_qs(url.query, keep_blank_values=True))
        code = 200 if body is not None else 404
        data_ = (body if body is not None else page("Not Found", "<h1>Page not found</h1>")).encode()
        self.send_response(code)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data_)))
        self.end_headers()
        self.wfile.write(data_)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=int(os.environ.get("FMCSA_STANDIN_PORT", "8092")))
    a = p.parse_args()
    ThreadingHTTPServer(("127.0.0.1", a.port), Handler).serve_forever()
