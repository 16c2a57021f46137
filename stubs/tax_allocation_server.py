#!/usr/bin/env python3
"""Stand-in for the tax authority's invoice allocation API (OAuth tokens + approval endpoint).

Usage: python3 tax_allocation_server.py [port]   (default 8765, binds 127.0.0.1)
  POST /token     form: grant_type=client_credentials|refresh_token, client_id, client_secret[, refresh_token]
                  -> {"access_token", "refresh_token", "token_type", "expires_in"}
  POST /approval  Authorization: Bearer <access_token>, JSON AllocationRequest
                  -> {"Status": 200, "Confirmation_Number": <9-digit VAT number + 6-digit check of the request>}
Tokens live in memory only; a refresh revokes the old pair. Unknown tokens get 401.
"""
import http.server, json, secrets, sys, urllib.parse, zlib

ACCESS, REFRESH = {}, {}  # token -> client_id
FIELDS = ("Invoice_ID", "Invoice_Type", "Vat_Number", "Invoice_Date", "Payment_Amount",
          "VAT_Amount", "Payment_Amount_Including_VAT")


def issue(client):
    pair = {"access_token": secrets.token_urlsafe(24), "refresh_token": secrets.token_urlsafe(24),
            "token_type": "Bearer", "expires_in": 3600}
    ACCESS[pair["access_token"]] = REFRESH[pair["refresh_token"]] = client
    return pair


def allocation_number(req):
    check = zlib.crc32("|".join(str(req[f]) for f in FIELDS).encode()) % 1000000
    return "%09d%06d" % (int(req["Vat_Number"]), check)


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keeps connections open, as clients that pool them expect

    def reply(self, code, body):
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode()
        path = urllib.parse.urlparse(self.path).path
        if path == "/token":
            form = {k: v[0] for k, v in urllib.parse.parse_qs(body).items()}
            client = (form.get("client_id"), form.get("client_secret"))
            if not all(client):
                return self.reply(401, {"error": "invalid_client"})
            if form.get("grant_type") == "client_credentials":
                return self.reply(200, issue(client))
            if form.get("grant_type") == "refresh_token" and REFRESH.get(form.get("refresh_token")) == client:
                del REFRESH[form["refresh_token"]]
                for token in [t for t, c in ACCESS.items() if c == client]:
                    del ACCESS[token]
                return self.reply(200, issue(client))
            return self.reply(400, {"error": "invalid_grant"})
        if path == "/approval":
            auth = self.headers.get("Authorization", "")
            if not auth.startswith("Bearer ") or auth[7:] not in ACCESS:
                return self.reply(401, {"error": "invalid_token"})
            try:
                req = json.loads(body)
                return self.reply(200, {"Status": 200, "Confirmation_Number": allocation_number(req)})
            except (ValueError, KeyError, TypeError):
                return self.reply(400, {"Status": 400, "Message": "bad request"})
        self.reply(404, {"error": "not found"})

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
