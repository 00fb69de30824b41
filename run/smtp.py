#!/usr/bin/env python3
# The local SMTP server (Debian's python3-aiosmtpd) that the program's mail settings point at:
# STARTTLS with the certificate run/services makes (TLS 1.0 allowed, as Mono's SmtpClient asks for
# it), AUTH LOGIN/PLAIN after STARTTLS accepting any non-empty user and password, and every message
# delivered to a Maildir. Usage: smtp.py PORT MAILDIR CERT KEY
import ssl, sys, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

port, folder, cert, key = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.minimum_version = ssl.TLSVersion.MINIMUM_SUPPORTED
ctx.set_ciphers("DEFAULT:@SECLEVEL=0")
ctx.load_cert_chain(cert, key)


def authenticator(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=bool(getattr(auth_data, "login", None)) and bool(getattr(auth_data, "password", None)))


Controller(Mailbox(folder), hostname="127.0.0.1", port=port, tls_context=ctx,
           authenticator=authenticator, auth_require_tls=True).start()
while True:
    time.sleep(3600)
