#!/usr/bin/env python3
"""Stand-in for the business's SMTP mail server (the program's e-mail settings point at it).

Usage: python3 stubs/smtp_server.py [port=25] [folder=./mailbox]
Listens on 127.0.0.1, accepts any AUTH LOGIN/PLAIN account and saves every message it is given
as an .eml file in the folder, printing the file's path.
"""
import os
import socketserver
import sys
import time

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 25
FOLDER = sys.argv[2] if len(sys.argv) > 2 else "mailbox"


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode("ascii"))

    def handle(self):
        sender, recipients = None, []
        self.reply("220 localhost SMTP stand-in ready")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            cmd, _, arg = line.decode("utf-8", "replace").strip().partition(" ")
            cmd = cmd.upper()
            if cmd == "EHLO":
                self.reply("250-localhost")
                self.reply("250-8BITMIME")
                self.reply("250 AUTH LOGIN PLAIN")
            elif cmd == "HELO":
                self.reply("250 localhost")
            elif cmd == "AUTH":
                self.auth(arg.split())
            elif cmd == "MAIL" and arg.upper().startswith("FROM:"):
                sender, recipients = arg[5:].strip(), []
                self.reply("250 OK")
            elif cmd == "RCPT" and arg.upper().startswith("TO:"):
                if sender is None:
                    self.reply("503 MAIL first")
                else:
                    recipients.append(arg[3:].strip())
                    self.reply("250 OK")
            elif cmd == "DATA":
                if not recipients:
                    self.reply("503 RCPT first")
                    continue
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                path = self.save(self.read_data())
                print("saved", path, "from", sender, "to", ", ".join(recipients), flush=True)
                sender, recipients = None, []
                self.reply("250 OK queued")
            elif cmd == "RSET":
                sender, recipients = None, []
                self.reply("250 OK")
            elif cmd == "NOOP":
                self.reply("250 OK")
            elif cmd == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")

    def auth(self, args):
        mech = args[0].upper() if args else ""
        if mech == "LOGIN":
            if len(args) < 2:
                self.reply("334 VXNlcm5hbWU6")
                self.rfile.readline()
            self.reply("334 UGFzc3dvcmQ6")
            self.rfile.readline()
        elif mech == "PLAIN":
            if len(args) < 2:
                self.reply("334 ")
                self.rfile.readline()
        else:
            self.reply("504 Unrecognized authentication type")
            return
        self.reply("235 Authentication successful")

    def read_data(self):
        lines = []
        while True:
            line = self.rfile.readline()
            if not line or line in (b".\r\n", b".\n"):
                return b"".join(lines)
            lines.append(line[1:] if line.startswith(b"..") else line)

    def save(self, data):
        os.makedirs(FOLDER, exist_ok=True)
        base = time.strftime("%Y%m%d-%H%M%S")
        n = 0
        while True:
            path = os.path.abspath(os.path.join(FOLDER, "%s-%d.eml" % (base, n)))
            try:
                with open(path, "xb") as fh:
                    fh.write(data)
                return path
            except FileExistsError:
                n += 1


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Server(("127.0.0.1", PORT), SmtpHandler) as server:
        print("SMTP stand-in on 127.0.0.1:%d, saving to %s" % (PORT, os.path.abspath(FOLDER)), flush=True)
        server.serve_forever()
