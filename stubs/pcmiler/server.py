#!/usr/bin/env python3
# Stand-in for the PC*Miler routing/geocoding web service, which cannot be had here. It answers
# the three calls SyneRex.BusinessLogic.address_distance makes, on 127.0.0.1 (port from argv,
# default 8731), from its own small zip table below:
#   GET /locations?query=TEXT          -> the zip/city found in TEXT, with coordinates and time zone
#   GET /reverse?lat=..&lon=..         -> the nearest table entry to a point
#   GET /route?stops=S1|S2|...         -> miles/hours per leg and miles per state; each stop is
#                                         an address text or "lon,lat"
# Road miles are great-circle miles times 1.17; hours at 55 mph; a leg's miles are shared among
# states by sampling points along it and taking the state of the nearest table entry.
import json, math, re, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

ZIPS = """
75242 DALLAS TX 32.78 -96.80|77002 HOUSTON TX 29.76 -95.37|78205 SAN ANTONIO TX 29.42 -98.49
79901 EL PASO TX 31.76 -106.49|73102 OKLAHOMA CITY OK 35.47 -97.52|74103 TULSA OK 36.15 -95.99
72201 LITTLE ROCK AR 34.75 -92.29|70112 NEW ORLEANS LA 29.95 -90.07|71101 SHREVEPORT LA 32.51 -93.75
39201 JACKSON MS 32.30 -90.18|35203 BIRMINGHAM AL 33.52 -86.81|36602 MOBILE AL 30.69 -88.04
30303 ATLANTA GA 33.75 -84.39|31401 SAVANNAH GA 32.08 -81.09|32202 JACKSONVILLE FL 30.33 -81.66
33130 MIAMI FL 25.77 -80.19|33602 TAMPA FL 27.95 -82.46|32801 ORLANDO FL 28.54 -81.38
29201 COLUMBIA SC 34.00 -81.03|28202 CHARLOTTE NC 35.23 -80.84|27601 RALEIGH NC 35.78 -78.64
23219 RICHMOND VA 37.54 -77.44|23510 NORFOLK VA 36.85 -76.29|20001 WASHINGTON DC 38.91 -77.02
21202 BALTIMORE MD 39.29 -76.61|19801 WILMINGTON DE 39.74 -75.55|19103 PHILADELPHIA PA 39.95 -75.17
15222 PITTSBURGH PA 40.44 -80.00|17101 HARRISBURG PA 40.26 -76.88|07102 NEWARK NJ 40.74 -74.17
08608 TRENTON NJ 40.22 -74.76|10001 NEW YORK NY 40.75 -73.99|14202 BUFFALO NY 42.89 -78.88
12207 ALBANY NY 42.65 -73.75|06103 HARTFORD CT 41.76 -72.67|02903 PROVIDENCE RI 41.82 -71.41
02108 BOSTON MA 42.36 -71.06|03101 MANCHESTER NH 42.99 -71.46|05401 BURLINGTON VT 44.48 -73.21
04101 PORTLAND ME 43.66 -70.26|25301 CHARLESTON WV 38.35 -81.63|40202 LOUISVILLE KY 38.25 -85.76
37203 NASHVILLE TN 36.15 -86.78|38103 MEMPHIS TN 35.15 -90.05|37402 CHATTANOOGA TN 35.05 -85.31
43215 COLUMBUS OH 39.96 -83.00|44113 CLEVELAND OH 41.49 -81.69|45202 CINCINNATI OH 39.10 -84.51
46204 INDIANAPOLIS IN 39.77 -86.16|48226 DETROIT MI 42.33 -83.05|49503 GRAND RAPIDS MI 42.96 -85.67
60601 CHICAGO IL 41.89 -87.62|62701 SPRINGFIELD IL 39.80 -89.65|53202 MILWAUKEE WI 43.04 -87.91
53703 MADISON WI 43.07 -89.38|55401 MINNEAPOLIS MN 44.98 -93.27|50309 DES MOINES IA 41.59 -93.62
63101 ST LOUIS MO 38.63 -90.19|64106 KANSAS CITY MO 39.10 -94.58|66603 TOPEKA KS 39.05 -95.68
67202 WICHITA KS 37.69 -97.34|68102 OMAHA NE 41.26 -95.94|57104 SIOUX FALLS SD 43.55 -96.73
58102 FARGO ND 46.88 -96.79|59101 BILLINGS MT 45.78 -108.50|82001 CHEYENNE WY 41.14 -104.82
80202 DENVER CO 39.75 -104.99|84101 SALT LAKE CITY UT 40.76 -111.89|83702 BOISE ID 43.62 -116.20
87102 ALBUQUERQUE NM 35.08 -106.65|85004 PHOENIX AZ 33.45 -112.07|85701 TUCSON AZ 32.22 -110.97
89101 LAS VEGAS NV 36.17 -115.14|89501 RENO NV 39.53 -119.81|90012 LOS ANGELES CA 34.05 -118.24
92101 SAN DIEGO CA 32.72 -117.16|94103 SAN FRANCISCO CA 37.77 -122.41|95814 SACRAMENTO CA 38.58 -121.49
93721 FRESNO CA 36.74 -119.79|97204 PORTLAND OR 45.52 -122.68|97401 EUGENE OR 44.05 -123.09
98104 SEATTLE WA 47.60 -122.33|99201 SPOKANE WA 47.66 -117.42|72701 FAYETTEVILLE AR 36.06 -94.16
76102 FORT WORTH TX 32.75 -97.33|78701 AUSTIN TX 30.27 -97.74|79401 LUBBOCK TX 33.58 -101.85
"""
TZ = {"EST": "CT DC DE FL GA IN KY MA MD ME MI NC NH NJ NY OH PA RI SC VA VT WV",
      "CST": "AL AR IA IL KS LA MN MO MS ND NE OK SD TN TX WI",
      "MST": "AZ CO ID MT NM UT WY", "PST": "CA NV OR WA"}
TABLE = []
for item in ZIPS.replace("\n", "|").split("|"):
    p = item.split()
    if p:
        TABLE.append({"Zip": p[0], "City": " ".join(p[1:-3]), "State": p[-3], "Lat": float(p[-2]), "Lon": float(p[-1])})

def tz(state):
    return next((k for k, v in TZ.items() if state in v.split()), "")

def miles(a, b):
    la1, lo1, la2, lo2 = map(math.radians, (a[0], a[1], b[0], b[1]))
    h = math.sin((la2 - la1) / 2) ** 2 + math.cos(la1) * math.cos(la2) * math.sin((lo2 - lo1) / 2) ** 2
    return 3958.8 * 2 * math.asin(math.sqrt(h))

def nearest(lat, lon):
    return min(TABLE, key=lambda e: miles((lat, lon), (e["Lat"], e["Lon"])))

def find(text):
    """The table entry an address text names: its last 5-digit zip, else its CITY, ST."""
    t = text.upper()
    for z in reversed(re.findall(r"\b\d{5}\b", t)):
        e = next((e for e in TABLE if e["Zip"] == z), None)
        if e:
            return e
    for e in TABLE:
        if re.search(r"\b" + re.escape(e["City"]) + r"\s*,\s*" + e["State"] + r"\b", t):
            return e
    return None

def point(stop):
    """(lat, lon) of a stop given as "lon,lat" or as address text."""
    m = re.fullmatch(r"\s*(-?\d+(?:\.\d+)?)\s*,\s*(-?\d+(?:\.\d+)?)\s*", stop)
    if m:
        return float(m.group(2)), float(m.group(1))
    e = find(stop)
    return (e["Lat"], e["Lon"]) if e else None

def located(e, street=""):
    return {"Address": {"StreetAddress": street, "City": e["City"], "State": e["State"], "Zip": e["Zip"],
                        "CountryAbbreviation": "US"},
            "Coords": {"Lat": "%.6f" % e["Lat"], "Lon": "%.6f" % e["Lon"]}, "TimeZone": tz(e["State"])}

def hours(h):
    return "%d:%02d" % divmod(int(round(h * 60)), 60)

def route(stops):
    pts = [point(s) for s in stops]
    if len(pts) < 2 or None in pts:
        return None
    legs, states, total = [], {}, 0.0
    for a, b in zip(pts, pts[1:]):
        road = miles(a, b) * 1.17
        n = max(1, int(road / 10))
        for i in range(n):
            f = (i + 0.5) / n
            st = nearest(a[0] + (b[0] - a[0]) * f, a[1] + (b[1] - a[1]) * f)["State"]
            states[st] = states.get(st, 0.0) + road / n
        total += road
        legs.append({"LMiles": "%.1f" % road, "TMiles": "%.1f" % total,
                     "LHours": hours(road / 55), "THours": hours(total / 55)})
    lines = [{"StCntry": k, "Free": "%.1f" % v, "Toll": "0.0", "Total": "%.1f" % v} for k, v in states.items()]
    return {"MileageReportLines": legs, "StateReportLines": lines}

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(u.query).items()}
        body = None
        if u.path == "/locations":
            text = q.get("query", "")
            e = find(text)
            if e:
                street = text.split(",")[0].strip().upper() if text.count(",") >= 2 else ""
                body = located(e, street)
        elif u.path == "/reverse":
            body = located(nearest(float(q.get("lat", 0)), float(q.get("lon", 0))))
        elif u.path == "/route":
            body = route([s for s in q.get("stops", "").split("|") if s.strip()])
        data = json.dumps(body if body is not None else {"Error": "not found"}).encode()
        self.send_response(200 if body is not None else 404)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *a):
        pass

if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8731), Handler).serve_forever()
