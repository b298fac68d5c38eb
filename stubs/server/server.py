#!/usr/bin/env python3
"""Stand-in for the recording upload server that src/Http.cs talks to over HTTPS.

It serves the four paths Http.cs names, on the address and port given, with the certificate
made by start.sh. Terminals come from terminals.json beside this file, read anew on every
request; uploads are stored in the data folder given. Every answer is HTTP/1.1 with
Content-Length. As an HTTP/1.1 server does, it keeps the connection open for the next request
unless the request says Connection: close; then the answer says so too and the socket is closed.

Result codes, as Http.cs names them: 0000 normal, 9000 SHA-1 mismatch, 9100 terminal not
registered, 9101 other authorisation failure (the terminal is suspended), 9102 identification
mismatch, 9103 OS mismatch (the terminal is registered for another OS than the User-Agent's).
"""
import base64, hashlib, json, os, ssl, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
UPLOAD_PATH = "/evrovio/recdata/"


def terminals():
    with open(os.path.join(HERE, "terminals.json"), encoding="utf-8") as f:
        return json.load(f)


def find(key, value):
    return next((t for t in terminals() if t[key] == value), None)


def terminal_code(terminal, identification, agent):
    if terminal is None:
        return "9100"
    if terminal.get("suspended"):
        return "9101"
    if identification != terminal["terminal_identification"]:
        return "9102"
    if "os" in terminal and agent.split(",")[0].strip() != terminal["os"]:
        return "9103"
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    timeout = 75  # seconds a kept-alive connection may stay idle

    def answer(self, status, body=b"", content_type="text/plain"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        if self.close_connection:
            self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(body)

    def result(self, code):
        self.answer(200, ("result=" + code).encode())

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length", 0)))

    def form(self):
        fields = parse_qs(self.body().decode("ascii"), keep_blank_values=True)
        return {k: v[0] for k, v in fields.items()}

    def caller(self):
        """The terminal whose account and password are the request's Basic credentials."""
        value = (self.headers.get("Authorization") or "").strip()
        if not value.startswith("Basic "):
            return None
        try:
            account, _, password = base64.b64decode(value[6:]).decode("utf-8").partition(":")
        except ValueError:
            return None
        return next((t for t in terminals() if t["account"] == account and t["password"] == password), None)

    def do_POST(self):
        agent = self.headers.get("User-Agent", "")
        if self.path == "/evrovio/init/confirm.php":
            form = self.form()
            terminal = find("terminal_num", form.get("terminal_num"))
            identification = form.get("terminal_identification", "")
            if terminal is None:
                reply = {"InitialSetting": "9100"}
            elif identification and identification != terminal["terminal_identification"]:
                reply = {"InitialSetting": "9102"}
            else:
                reply = {"InitialSetting": "0000",
                         "terminal_name": terminal["terminal_name"],
                         "terminal_identification": terminal["terminal_identification"],
                         "Account": terminal["account"],
                         "Password": terminal["password"],
                         "CompressionPassword": terminal["compression_password"],
                         "FileDeleteMethod": terminal["delete_method"]}
            self.answer(200, json.dumps(reply).encode(), "application/json")
        elif self.path == "/evrovio/confirmsend.php":
            form = self.form()
            if self.caller() is None:
                return self.answer(401)
            terminal = find("terminal_num", form.get("terminal_num"))
            self.result(terminal_code(terminal, form.get("terminal_identification"), agent) or "0000")
        elif self.path == "/evrovio/hashchk.php":
            form = self.form()
            caller = self.caller()
            if caller is None:
                return self.answer(401)
            identification = form.get("terminal_identification")
            if find("terminal_identification", identification) is None:
                return self.result("9100")
            code = terminal_code(caller, identification, agent)
            if code:
                return self.result(code)
            stored = os.path.join(DATA, os.path.basename(form.get("fileName", "")))
            digest = hashlib.sha1(open(stored, "rb").read()).hexdigest() if os.path.isfile(stored) else ""
            self.result("0000" if digest == form.get("hash") else "9000")
        else:
            self.answer(404)

    def do_PUT(self):
        if not self.path.startswith(UPLOAD_PATH):
            return self.answer(404)
        data = self.body()
        if self.caller() is None:
            return self.answer(401)
        with open(os.path.join(DATA, os.path.basename(self.path)), "wb") as f:
            f.write(data)
        self.answer(201)


if __name__ == "__main__":
    address, port, cert, key, DATA = sys.argv[1], int(sys.argv[2]), sys.argv[3], sys.argv[4], sys.argv[5]
    os.makedirs(DATA, exist_ok=True)
    server = ThreadingHTTPServer((address, port), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
