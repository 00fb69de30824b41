#!/usr/bin/python3
"""The FTP document store on this machine (Debian's python3-pyftpdlib).
Usage: docs_ftp.py HOST PORT FOLDER USER PASSWORD
Mono's FtpWebRequest sends SIZE without switching to binary first (TYPE I, as the Windows
client does), and pyftpdlib refuses SIZE in ASCII mode; this handler answers it as in binary."""
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        kept, self._current_type = self._current_type, 'i'
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = kept


host, port, folder, user, password = sys.argv[1:6]
authorizer = DummyAuthorizer()
authorizer.add_user(user, password, folder, perm='elradfmwMT')
Handler.authorizer = authorizer
FTPServer((host, int(port)), Handler).serve_forever()
