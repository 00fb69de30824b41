#!/usr/bin/env python3
"""Stand-in for the KeepTruckin ELD web service (v1 GET endpoints the safety window and the
settlements' log analysis call). It answers from the JSON files in data/ (or the folder given
with --data), filtering by the ids, dates, type/status and paging asked for, in the service's
wrapper shape ({"users":[{"user":{...}}], "pagination":{...}}). Requests need an x-api-key header
listed in data/api_keys.txt. Start: python3 stubs/KeepTruckin/kt_server.py [--port 8091]
and point the KeepTruckinBaseUrl setting at http://127.0.0.1:8091/v1/."""
import argparse, json, os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")


def load(name):
    path = os.path.join(DATA, name + ".json")
    if not os.path.exists(path):
        return []
    with open(path) as f:
        return json.load(f)


def day(value):
    """yyyyMMdd, yyyy-MM-dd or an ISO time -> yyyy-MM-dd."""
    value = (value or "").strip()
    if len(value) >= 8 and value[:8].isdigit():
        return value[:4] + "-" + value[4:6] + "-" + value[6:8]
    return value[:10]


def person(u):
    return {k: u.get(k) for k in ("id", "first_name", "last_name", "username", "email", "driver_company_id", "status", "role")}


def vehicle_summary(v):
    return {k: v.get(k) for k in ("id", "number", "year", "make", "model", "vin")}


def by_id(items, ident):
    return next((i for i in items if i.get("id") == ident), None)


def collection(endpoint):
    """(wrapper name, item name, items, driver id of an item, vehicle id of an item, day of an item)"""
    users, vehicles = load("users"), load("vehicles")
    if endpoint == "users":
        items = [{k: v for k, v in u.items() if k not in ("current_location", "current_vehicle_id", "available_time", "last_hos_status", "last_cycle_reset")} for u in users]
        return "users", "user", items, lambda i: i["id"], None, None
    if endpoint == "vehicles":
        items = []
        for v in vehicles:
            item = {k: x for k, x in v.items() if k not in ("current_location", "current_driver_id")}
            d = by_id(users, v.get("current_driver_id"))
            item["current_driver"] = person(d) if d else None
            items.append(item)
        return "vehicles", "vehicle", items, None, lambda i: i["id"], None
    if endpoint == "driver_locations":
        items = []
        for u in users:
            item = person(u)
            item["current_location"] = u.get("current_location")
            v = by_id(vehicles, u.get("current_vehicle_id"))
            item["current_vehicle"] = vehicle_summary(v) if v else None
            items.append(item)
        return "users", "user", items, lambda i: i["id"], None, None
    if endpoint == "vehicle_locations":
        items = []
        for v in vehicles:
            item = vehicle_summary(v)
            item["current_location"] = v.get("current_location")
            d = by_id(users, v.get("current_driver_id"))
            item["current_driver"] = person(d) if d else None
            items.append(item)
        return "vehicles", "vehicle", items, None, lambda i: i["id"], None
    if endpoint == "available_time":
        items = []
        for u in users:
            item = person(u)
            item["duty_status"] = u.get("duty_status")
            for k in ("available_time", "last_hos_status", "last_cycle_reset"):
                item[k] = u.get(k)
            items.append(item)
        return "users", "user", items, lambda i: i["id"], None, None
    simple = {
        "logs": ("logs", "log", lambda i: i["driver"]["id"], None, lambda i: i["date"]),
        "driving_periods": ("driving_periods", "driving_period", lambda i: i["driver"]["id"], lambda i: i["vehicle"]["id"], lambda i: i["start_time"]),
        "hours_of_service": ("hours_of_services", "hours_of_service", lambda i: i["driver"]["id"], None, lambda i: i["date"]),
        "hos_violations": ("hos_violations", "hos_violation", lambda i: i["user"]["id"], None, lambda i: i["start_time"]),
        "fault_codes": ("fault_codes", "fault_code", None, lambda i: i["vehicle"]["id"], lambda i: i["first_observed_at"]),
        "fuel_purchases": ("fuel_purchases", "fuel_purchase", lambda i: i["driver"]["id"], lambda i: i["vehicle"]["id"], lambda i: i["purchased_at"]),
    }
    if endpoint in simple:
        wrapper, name, drv, veh, when = simple[endpoint]
        return wrapper, name, load(endpoint), drv, veh, when
    return None


def ids(q, name):
    values = [x for v in q.get(name, []) for x in v.split(",") if x.strip()]
    return set(int(x) for x in values if x.strip().lstrip("-").isdigit())


def answer(endpoint, q):
    found = collection(endpoint)
    if found is None:
        return 404, {"error_message": "Not found"}
    wrapper, name, items, drv, veh, when = found
    driver_ids, vehicle_ids = ids(q, "driver_ids"), ids(q, "vehicle_ids")
    first = lambda k: (q.get(k) or [""])[0]
    start, end = day(first("start_date") or first("min_start_time")), day(first("end_date") or first("max_start_time"))
    out = []
    for i in items:
        try:
            if driver_ids and (drv is None or drv(i) not in driver_ids):
                continue
            if vehicle_ids and (veh is None or veh(i) not in vehicle_ids):
                continue
        except (KeyError, TypeError):
            continue
        if when and (start or end):
            d = day(when(i))
            if (start and d < start) or (end and d > end):
                continue
        if first("type") and i.get("type") != first("type"):
            continue
        if first("status") and i.get("status") != first("status"):
            continue
        if first("role") and i.get("role") != first("role"):
            continue
        out.append(i)
    per_page = int(first("per_page") or 25)
    page_no = int(first("page_no") or 1)
    page = out[(page_no - 1) * per_page: page_no * per_page]
    body = {wrapper: [{name: i} for i in page]}
    paging = {"per_page": per_page, "page_no": page_no, "total": len(out)}
    if endpoint == "fault_codes":
        body.update(paging)
    else:
        body["pagination"] = paging
    return 200, body


def lookup(q):
    users = load("users")
    for key in ("driver_company_id", "email"):
        value = (q.get(key) or [""])[0]
        if value:
            u = next((u for u in users if (u.get(key) or "").lower() == value.lower()), None)
            if u:
                return 200, {k: v for k, v in u.items() if k not in ("current_location", "current_vehicle_id", "available_time", "last_hos_status", "last_cycle_reset")}
    return 404, {"error_message": "User not found"}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = parse_qs(url.query, keep_blank_values=True)
        keys = [k.strip() for k in open(os.path.join(DATA, "api_keys.txt")).read().split() if k.strip()]
        if self.headers.get("x-api-key", "") not in keys:
            code, body = 401, {"error_message": "Invalid API key"}
        else:
            path = url.path.strip("/")
            if path.startswith("v1/"):
                path = path[3:]
            code, body = lookup(q) if path == "users/lookup" else answer(path, q)
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=int(os.environ.get("KT_STANDIN_PORT", "8091")))
    p.add_argument("--data", default=DATA)
    a = p.parse_args()
    DATA = a.data
    ThreadingHTTPServer(("127.0.0.1", a.port), Handler).serve_forever()
