#!/usr/bin/python3
"""FTP server for the tests: pyftpdlib on 127.0.0.1 with one writable user, who may list the
folder "listonly" but fetch nothing from it.

usage: ftpserver.py PORT ROOT USER PASSWORD
It prints "ready" once it listens. SIZE is answered in ASCII mode too, as the app asks for a
file's size before its transfer type is binary.
"""
import os
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        kind = self._current_type
        self._current_type = 'i'
        try:
            FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = kind


def main():
    port, root, user, password = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
    authorizer = DummyAuthorizer()
    authorizer.add_user(user, password, root, perm='elradfmwMT')
    listonly = os.path.join(root, 'listonly')
    os.makedirs(listonly, exist_ok=True)
    authorizer.override_perm(user, listonly, 'el', recursive=True)
    Handler.authorizer = authorizer
    Handler.passive_ports = range(port + 1, port + 50)
    server = FTPServer(('127.0.0.1', port), Handler)
    print('ready', flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
