#!/usr/bin/python3
"""Stand-in for GalviVio's FTP server: serves the folder ROOT read-only on
127.0.0.1:PORT with Debian's python3-pyftpdlib, to the two accounts that
ServerFtp_Credentials names, until stopped.

    python3 stubs/ftp/server.py ROOT PORT
"""
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Handler(FTPHandler):
    # Mono's FtpWebRequest asks for SIZE without switching to binary first.
    def ftp_SIZE(self, path):
        mode, self._current_type = self._current_type, "i"
        try:
            return super().ftp_SIZE(path)
        finally:
            self._current_type = mode


def main(root, port):
    authorizer = DummyAuthorizer()
    authorizer.add_user("uploader@files.example", "<FTP_PASSWORD_1>", root, perm="elr")
    authorizer.add_user("updates@files.example", "<FTP_PASSWORD>", root, perm="elr")
    Handler.authorizer = authorizer
    FTPServer(("127.0.0.1", int(port)), Handler).serve_forever()


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
