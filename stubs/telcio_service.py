#!/usr/bin/env python3
"""Remplaçant local du service web TelCIO (le serveur de l'éditeur ne peut pas être obtenu ici).

Petit serveur HTTP (bibliothèque standard) qui répond aux appels que fait TelCIO, en calculant chaque
réponse depuis son dossier de données :
  accounts.json               [{"Id", "Password", "Products": [{"Name", "Description"}]}]
  products/<P>/*.zip          zip du produit P ; products/CIOdm/Delta/*.zip : deltas CIOdm
  app/<nom>_<version>.zip     zips de l'application
  configurations/<Id>.xml     configurations reçues par SendConfiguration (écrites ici)
Usage : python3 telcio_service.py <port> <dossier de données>
"""
import base64, hashlib, json, os, sys, urllib.parse
from http.server import HTTPServer, BaseHTTPRequestHandler

DATA = None


def version(name):
    name = name[:-4] if name.endswith('.zip') else name
    return tuple(int(p) for p in name.rsplit('_', 1)[-1].split('.') if p.isdigit())


def zips(folder):
    return sorted(f for f in os.listdir(folder) if f.endswith('.zip')) if os.path.isdir(folder) else []


class Handler(BaseHTTPRequestHandler):
    def log_message(self, fmt, *args):
        sys.stderr.write('%s QueryMode=%s %s\n' % (self.log_date_time_string(), self.headers.get('QueryMode'), fmt % args))

    def send(self, code, body=b'', ctype='application/octet-stream', headers=()):
        self.send_response(code)
        if code != 204:
            self.send_header('Content-Type', ctype)
            self.send_header('Content-Length', str(len(body)))
        for k, v in headers:
            self.send_header(k, v)
        self.end_headers()
        if code != 204:
            self.wfile.write(body)

    def send_file(self, path, headers=()):
        if not os.path.isfile(path):
            return self.send(404)
        with open(path, 'rb') as f:
            self.send(200, f.read(), 'application/zip', headers)

    def account(self):
        try:
            user, password = base64.b64decode(self.headers['Authorization'].split(' ', 1)[1]).decode().split(':', 1)
        except Exception:
            return None
        with open(os.path.join(DATA, 'accounts.json'), encoding='utf-8') as f:
            return next((a for a in json.load(f) if a['Id'] == user and a['Password'] == password), None)

    def do_GET(self):
        self.handle_call()

    def do_POST(self):
        self.handle_call()

    def handle_call(self):
        acc = self.account()
        if acc is None:
            return self.send(401)
        url = urllib.parse.urlparse(self.path)
        query = {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
        names = [p['Name'] for p in acc['Products']]
        product = query.get('productName')
        if product is not None and product not in names:
            return self.send(403)
        route = url.path.lower()
        if route == '/api/user/getuserinfo':
            body = {'ProductsList': acc['Products'], 'Products': names}
            return self.send(200, json.dumps(body).encode(), 'application/json')
        if route == '/api/user/sendconfiguration':
            body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
            os.makedirs(os.path.join(DATA, 'configurations'), exist_ok=True)
            with open(os.path.join(DATA, 'configurations', acc['Id'] + '.xml'), 'wb') as f:
                f.write(body)
            return self.send(204)
        if route == '/api/distribution/getproductupdatefile':
            folder = os.path.join(DATA, 'products', product)
            files = [(f, os.path.join(folder, f), '') for f in zips(folder)]
            delta = os.path.join(folder, 'Delta')
            files += [(f, os.path.join(delta, f), 'Delta') for f in zips(delta)]
            xml = '<Update><Files>'
            for name, path, mapdir in files:
                with open(path, 'rb') as f:
                    digest = hashlib.md5(f.read()).hexdigest().upper()
                xml += '<File><Name>%s</Name><HashCode>%s</HashCode><MapDirectory>%s</MapDirectory></File>' % (name, digest, mapdir)
            return self.send(200, (xml + '</Files></Update>').encode(), 'application/xml')
        if route == '/api/distribution/getlatestproduct':
            folder = os.path.join(DATA, 'products', product)
            latest = zips(folder)
            return self.send_file(os.path.join(folder, latest[-1])) if latest else self.send(204)
        if route == '/api/distribution/getciodmdelta':
            if 'CIOdm' not in names:
                return self.send(403)
            return self.send_file(os.path.join(DATA, 'products', 'CIOdm', 'Delta', os.path.basename(query.get('deltaName', ''))))
        apps = sorted(zips(os.path.join(DATA, 'app')), key=version)
        if route == '/api/softwareupdate/getlastversionidtelcio':
            body = {'VersionId': '.'.join(map(str, version(apps[-1]))) if apps else None}
            return self.send(200, json.dumps(body).encode(), 'application/json')
        if route == '/api/softwareupdate/getlastversiontelcio':
            if not apps or version(apps[-1]) <= version(self.headers.get('TelCIOVersion', '')):
                return self.send(204)
            return self.send_file(os.path.join(DATA, 'app', apps[-1]),
                                  [('Content-Disposition', 'attachment; filename=' + apps[-1])])
        self.send(404)


if __name__ == '__main__':
    DATA = os.path.abspath(sys.argv[2])
    HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
