#!/usr/bin/env python3
"""Stand-in for the tourism website's occupancy service (what clsHttpPost.UpdateGoGalilOccupation posts to).

Usage: python3 stubs/website_server.py [port=8080] [record file=./website_requests.log]
Listens on 127.0.0.1. A POST (any path) carries the website account (SendSettings row 2) and the
free units per day, as JSON {"user": .., "password": .., "days": [{"date": "yyyy-MM-dd", "free": n}, ..]}
or as a form with user, password and repeated date/free fields. Each request is appended to the
record file as one JSON line; the answer is JSON {"status": "ok", "accepted": <days taken>},
401 without a user code (the password may be empty), 400 for a body it cannot read.
"""
import json
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
RECORD = sys.argv[2] if len(sys.argv) > 2 else "website_requests.log"


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        try:
            if "json" in (self.headers.get("Content-Type") or ""):
                req = json.loads(raw)
            else:
                form = parse_qs(raw)
                req = {"user": form.get("user", [""])[0], "password": form.get("password", [""])[0],
                       "days": [{"date": d, "free": f} for d, f in zip(form.get("date", []), form.get("free", []))]}
            days = [{"date": d["date"], "free": int(d["free"])} for d in req.get("days", [])]
        except (ValueError, KeyError, TypeError, AttributeError):
            return self.answer(400, {"status": "error", "message": "bad request"})
        if not req.get("user"):
            return self.answer(401, {"status": "error", "message": "missing account"})
        with open(RECORD, "a", encoding="utf-8") as fh:
            fh.write(json.dumps({"time": time.strftime("%Y-%m-%d %H:%M:%S"), "path": self.path,
                                 "user": req["user"], "days": days}, ensure_ascii=False) + "\n")
        self.answer(200, {"status": "ok", "accepted": len(days)})


if __name__ == "__main__":
    print("Website stand-in on 127.0.0.1:%d, recording to %s" % (PORT, RECORD), flush=True)
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
