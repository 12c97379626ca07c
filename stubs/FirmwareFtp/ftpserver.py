# Stand-in for the firmware FTP host (a host that can't be had here): a read-only FTP server on 127.0.0.1
# (Debian's python3-pyftpdlib) serving the firmware files of ROOT. The program logs in with the user name
# "anonymous@firmware-host.example" and a fixed password, which the stock anonymous user refuses; this server
# takes that user with any password. Point the program at it with the appSettings key FirmwareFtpServer,
# e.g. ftp://127.0.0.1:2121.
# Usage: /usr/bin/python3 stubs/FirmwareFtp/ftpserver.py ROOT [PORT]   (PORT defaults to 2121)
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class AnyPassword(DummyAuthorizer):
    def validate_authentication(self, username, password, handler):
        if not self.has_user(username):
            super().validate_authentication(username, password, handler)


root, port = sys.argv[1], int(sys.argv[2]) if len(sys.argv) > 2 else 2121
auth = AnyPassword()
auth.add_user("anonymous@firmware-host.example", "", root, perm="elr")
handler = FTPHandler
handler.authorizer = auth
FTPServer(("127.0.0.1", port), handler).serve_forever()
