# Stand-in for the shop's mail server: aiosmtpd (Debian's python3-aiosmtpd) with STARTTLS and
# AUTH, as the program's SmtpClient needs them (EnableSsl on, credentials always given).
# Prints each mail it receives. Usage: smtp_server.py PORT CERT KEY USER PASSWORD
import ssl, sys, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Debugging
from aiosmtpd.smtp import AuthResult

port, cert, key, user, password = sys.argv[1:6]
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
context.set_ciphers("DEFAULT@SECLEVEL=0")  # Mono's TLS offers only older signature algorithms


def check(server, session, envelope, mechanism, data):
    return AuthResult(success=data.login.decode() == user and data.password.decode() == password)


controller = Controller(Debugging(sys.stdout), hostname="127.0.0.1", port=int(port), tls_context=context,
                        require_starttls=True, authenticator=check, auth_require_tls=True)
controller.start()
print("listening", port, flush=True)
while True:
    time.sleep(3600)
