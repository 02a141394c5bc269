#!/usr/bin/python3
"""Stand-in for Google's geocoding service (maps.googleapis.com, https), which the program asks
for the address of the device's position (MainForm GetAddressFromGPS):

    GET /maps/api/geocode/json?latlng=LAT,LON   ->  {"results": [...], "status": "OK"}

The answer is worked out from the coordinates asked: the nearest city of the system time-zone
table (/usr/share/zoneinfo/zone.tab, the countries' names from iso3166.tab), with the distance
and compass direction from it when the point is more than 10 km away ("12 km NE of Rome,
Italy"). A point more than 1000 km from every city of the table gets ZERO_RESULTS, a latlng that
is not two numbers within range INVALID_REQUEST, as the real service answers.

The program reaches it the way it reaches Google: maps.googleapis.com is mapped to 127.0.0.1 in
/etc/hosts, and the server answers https on port 443 with a self-signed certificate for that
name, which the machine trusts: it goes to /usr/local/share/ca-certificates and
update-ca-certificates adds it to the system's store and, through its Mono hook (cert-sync), to
Mono's. The key and certificate are made once with openssl and kept in /var/lib/oops-geocoding.
All of this needs root.

    geocoding-server.py start [--port N]
    geocoding-server.py stop

start returns once the server accepts connections; its pid and log are
/tmp/oops-geocoding-server.pid and .log.
"""
import argparse
import json
import math
import os
import ssl
import subprocess
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

import background

HOST_NAME = "maps.googleapis.com"
PORT = 443
PATH = "/maps/api/geocode/json"
KEEP = "/var/lib/oops-geocoding"
TRUSTED = "/usr/local/share/ca-certificates/oops-geocoding-server.crt"
RUN = "/tmp/oops-geocoding-server"
ZONE_TABLE = "/usr/share/zoneinfo/zone.tab"
COUNTRY_TABLE = "/usr/share/zoneinfo/iso3166.tab"
EARTH_RADIUS_KM = 6371.0
NEAR_KM = 10
FAR_KM = 1000
DIRECTIONS = ["N", "NE", "E", "SE", "S", "SW", "W", "NW"]


def iso6709(text, degree_digits):
    """A coordinate as the time-zone table writes it: +DDMM[SS] or +DDDMM[SS]."""
    value = int(text[1:1 + degree_digits]) + int(text[1 + degree_digits:3 + degree_digits]) / 60
    if len(text) > 3 + degree_digits:
        value += int(text[3 + degree_digits:5 + degree_digits]) / 3600
    return -value if text[0] == "-" else value


def load_places():
    countries = {}
    with open(COUNTRY_TABLE, encoding="utf-8") as f:
        for line in f:
            if not line.startswith("#") and "\t" in line:
                code, name = line.rstrip("\n").split("\t")[:2]
                countries[code] = name
    places = []
    with open(ZONE_TABLE, encoding="utf-8") as f:
        for line in f:
            fields = line.rstrip("\n").split("\t")
            if line.startswith("#") or len(fields) < 3:
                continue
            split = max(fields[1].rfind("+"), fields[1].rfind("-"))
            city = fields[2].rsplit("/", 1)[-1].replace("_", " ")
            places.append((iso6709(fields[1][:split], 2), iso6709(fields[1][split:], 3), city,
                           fields[0], countries.get(fields[0], fields[0])))
    return places


def distance_and_direction(lat1, lon1, lat2, lon2):
    """Great-circle distance in km from point 1 to point 2, and the compass direction of point 2
    as seen from point 1."""
    p1, p2, dl = math.radians(lat1), math.radians(lat2), math.radians(lon2 - lon1)
    a = math.sin((p2 - p1) / 2) ** 2 + math.cos(p1) * math.cos(p2) * math.sin(dl / 2) ** 2
    km = 2 * EARTH_RADIUS_KM * math.asin(math.sqrt(min(1.0, a)))
    bearing = math.degrees(math.atan2(math.sin(dl) * math.cos(p2),
                                      math.cos(p1) * math.sin(p2) - math.sin(p1) * math.cos(p2) * math.cos(dl)))
    return km, DIRECTIONS[int(((bearing + 360) % 360 + 22.5) // 45) % 8]


def geocode(places, latlng):
    """The service's answer (a dict) for the latlng parameter."""
    try:
        lat, lng = (float(part) for part in latlng.split(","))
    except (AttributeError, ValueError):
        lat = lng = float("nan")
    if not (abs(lat) <= 90 and abs(lng) <= 180):
        return {"error_message": "Invalid request. Invalid 'latlng' parameter.", "results": [],
                "status": "INVALID_REQUEST"}
    km, place = min((distance_and_direction(p[0], p[1], lat, lng), p) for p in places)
    if km[0] > FAR_KM:
        return {"results": [], "status": "ZERO_RESULTS"}
    _, _, city, code, country = place
    where = "%s, %s" % (city, country)
    if km[0] > NEAR_KM:
        where = "%d km %s of %s" % (round(km[0]), km[1], where)
    return {
        "results": [{
            "address_components": [
                {"long_name": city, "short_name": city, "types": ["locality", "political"]},
                {"long_name": country, "short_name": code, "types": ["country", "political"]},
            ],
            "formatted_address": where,
            "geometry": {"location": {"lat": lat, "lng": lng}, "location_type": "APPROXIMATE"},
            "types": ["locality", "political"],
        }],
        "status": "OK",
    }


class Handler(BaseHTTPRequestHandler):
    places = []

    def do_GET(self):
        url = urlparse(self.path)
        if url.path != PATH:
            self.send_error(404)
            return
        body = json.dumps(geocode(self.places, parse_qs(url.query).get("latlng", [""])[0]), indent=3).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def trust_certificate():
    """Makes the key and certificate once and has the machine (and Mono) trust the certificate."""
    cert, key = os.path.join(KEEP, "cert.pem"), os.path.join(KEEP, "key.pem")
    if not (os.path.exists(cert) and os.path.exists(key)):
        os.makedirs(KEEP, exist_ok=True)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-subj", "/CN=" + HOST_NAME, "-addext", "subjectAltName=DNS:" + HOST_NAME,
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
    with open(cert, "rb") as f:
        pem = f.read()
    if not os.path.exists(TRUSTED) or open(TRUSTED, "rb").read() != pem:
        with open(TRUSTED, "wb") as f:
            f.write(pem)
        subprocess.run(["update-ca-certificates"], check=True, capture_output=True)
    return cert, key


def serve(port):
    Handler.places = load_places()
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(KEEP, "cert.pem"), os.path.join(KEEP, "key.pem"))
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


def start(args):
    if background.running_pid(RUN):
        print("geocoding server already running")
        return 0
    background.map_host_name(HOST_NAME)
    trust_certificate()
    return background.start(["/usr/bin/python3", os.path.abspath(__file__), "serve", "--port", str(args.port)],
                            RUN, args.port, "geocoding server on https://%s:%d" % (HOST_NAME, args.port))


def main():
    parser = argparse.ArgumentParser(description="geocoding service stand-in")
    commands = parser.add_subparsers(dest="command", required=True)
    for name in ("start", "stop", "serve"):
        commands.add_parser(name).add_argument("--port", type=int, default=PORT)
    args = parser.parse_args()
    if args.command == "start":
        return start(args)
    if args.command == "stop":
        return background.stop(RUN)
    serve(args.port)
    return 0


if __name__ == "__main__":
    sys.exit(main())
