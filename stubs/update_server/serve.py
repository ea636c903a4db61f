#!/usr/bin/python3
# Stand-in for the update server (see README.txt beside this file): Debian's FTP server
# (python3-pyftpdlib) on 127.0.0.1 with the user name and password that FtpClass sends, serving
# a folder (by default this one, whose BCDx36HP/ holds the update files), read-only.
# Usage: /usr/bin/python3 serve.py PORT [FOLDER]
# Runs in the foreground; start it with '&' and stop it by its process id.
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

USER = "FTP_USER_PLACEHOLDER"
PASSWORD = "FTP_PASSWORD_PLACEHOLDER"


class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        # The program's FTP client asks for a size without switching to binary mode first,
        # which pyftpdlib refuses in ASCII mode; the size is answered in either mode.
        mode = self._current_type
        self._current_type = "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = mode


def main():
    if len(sys.argv) < 2:
        sys.stderr.write("usage: serve.py PORT [FOLDER]\n")
        sys.exit(2)
    port = int(sys.argv[1])
    folder = sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(os.path.abspath(__file__))
    authorizer = DummyAuthorizer()
    authorizer.add_user(USER, PASSWORD, folder, perm="elr")
    Handler.authorizer = authorizer
    server = FTPServer(("127.0.0.1", port), Handler)
    server.serve_forever()


if __name__ == "__main__":
    main()
