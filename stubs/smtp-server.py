#!/usr/bin/python3
# Stand-in for Office 365's SMTP server (see README): SMTP with STARTTLS and AUTH on 127.0.0.1, from
# Debian's python3-aiosmtpd, accepting the two sender accounts and passwords UserController sends
# with, and storing each message received in a Maildir.
# Usage: smtp-server.py PORT CERT_PEM KEY_PEM MAILDIR
import mailbox
import signal
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult, LoginPassword

ACCOUNTS = {
    b"event@openday.example": b"<MAIL_APP_PASSWORD_1>",
    b"event2@openday.example": b"<MAIL_APP_PASSWORD_2>",
}


def authenticate(server, session, envelope, mechanism, auth_data):
    known = isinstance(auth_data, LoginPassword) and ACCOUNTS.get(auth_data.login) == auth_data.password
    return AuthResult(success=known)


port, cert, key, maildir = sys.argv[1:5]
mailbox.Maildir(maildir, create=True)
tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(cert, key)
tls.set_ciphers("DEFAULT:@SECLEVEL=0")  # Mono's SmtpClient still signs with older algorithms
controller = Controller(Mailbox(maildir), hostname="127.0.0.1", port=int(port), server_hostname="localhost",
                        tls_context=tls, require_starttls=True, authenticator=authenticate, auth_required=True)
controller.start()
signal.sigwait({signal.SIGINT, signal.SIGTERM})
controller.stop()
