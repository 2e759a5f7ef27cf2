#!/usr/bin/env python3
"""Stand-in for the outside hosts the program calls: the weather service's city search and
weather data, the satellite image service and the connection probe.

It listens on 127.0.0.1 and serves as the program's HTTP proxy (http_proxy), so the URLs in the
code stay as they are. Every answer is computed from the request, the city table below and the
clock. The satellite service is a renderer and gets a plain stand-in: a one-colour PNG of the size
asked for, its colour taken from lat/lon. Any other URL gets 200 with a short body.

Usage: weather_server.py PORT
"""
import datetime
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import quoteattr, escape

# name, location code, state, lat, lon, GMT offset (hours), sunrise, sunset,
# base temperature (C), humidity (%), wind speed (m/s), wind direction index, condition index
CITIES = [
    ("Istanbul, Turkey", "EUR|TR|TU001|ISTANBUL", "Istanbul", 41.01, 28.97, 3, "07:58", "16:40", 9, 72, 5.5, 0, 2),
    ("Istanbul Airport, Turkey", "EUR|TR|TU002|ISTANBUL AIRPORT", "Istanbul", 41.26, 28.74, 3, "07:59", "16:41", 8, 75, 7.0, 1, 3),
    ("Ankara, Turkey", "EUR|TR|TU003|ANKARA", "Ankara", 39.93, 32.86, 3, "07:42", "16:31", 2, 64, 3.0, 4, 1),
    ("Izmir, Turkey", "EUR|TR|TU004|IZMIR", "Izmir", 38.42, 27.14, 3, "08:00", "16:59", 12, 68, 4.5, 12, 0),
    ("London", "EUR|UK|UK001|LONDON", "England", 51.51, -0.13, 0, "07:59", "15:51", 7, 85, 6.0, 10, 4),
    ("Londonderry", "EUR|UK|UK002|LONDONDERRY", "Northern Ireland", 55.00, -7.31, 0, "08:49", "16:00", 6, 88, 8.5, 11, 3),
    ("New London", "NAM|US|CT003|NEW LONDON", "CT", 41.36, -72.10, -5, "07:07", "16:23", 1, 70, 5.0, 14, 5),
    ("New York", "NAM|US|NY001|NEW YORK", "NY", 40.71, -74.01, -5, "07:12", "16:29", 3, 60, 4.0, 13, 1),
    ("Paris", "EUR|FR|FR001|PARIS", "Ile-de-France", 48.86, 2.35, 1, "08:37", "16:53", 6, 82, 3.5, 9, 2),
    ("Parma", "EUR|IT|IT012|PARMA", "Emilia-Romagna", 44.80, 10.33, 1, "07:56", "16:38", 4, 90, 1.5, 7, 3),
    ("Berlin", "EUR|DE|GM001|BERLIN", "Berlin", 52.52, 13.40, 1, "08:10", "15:53", 1, 84, 4.0, 6, 5),
    ("Tokyo", "ASI|JP|JA001|TOKYO", "Tokyo", 35.68, 139.69, 9, "06:43", "16:29", 10, 55, 3.0, 3, 0),
]

COMPASS = ["N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW"]

# day text, day icon, night text, night icon
CONDITIONS = [
    ("Sunny", "01", "Clear", "33"),
    ("Partly Sunny", "03", "Partly Cloudy", "35"),
    ("Mostly Cloudy", "06", "Mostly Cloudy", "38"),
    ("Showers", "12", "Showers", "39"),
    ("Rain", "18", "Rain", "40"),
    ("Snow", "22", "Snow", "44"),
]


def search(text):
    found = [c for c in CITIES if text.lower() in c[0].lower()]
    rows = "".join("<location city=%s state=%s location=%s/>" % (quoteattr(c[0]), quoteattr(c[2]), quoteattr(c[1]))
                   for c in found)
    return ('<?xml version="1.0" encoding="utf-8"?><adc_database><citylist us="0" intl="%d" extra="0">%s'
            '</citylist></adc_database>' % (len(found), rows))


def fields(values):
    return "".join("<%s>%s</%s>" % (k, escape(str(v)), k) for k, v in values)


def weather(city, metric):
    name, code, state, lat, lon, gmt, sunrise, sunset, temp, humidity, wind, direction, condition = city
    now = datetime.datetime.utcnow() + datetime.timedelta(hours=gmt)

    def t(celsius):
        return round(celsius) if metric else round(celsius * 9 / 5 + 32)

    def speed(ms):
        return round(ms, 1) if metric else round(ms * 2.237, 1)

    days = []
    for i in range(5):
        date = now + datetime.timedelta(days=i)
        shift = (i * 3) % 7 - 3
        parts = []
        for part, offset, text, icon in (("daytime", 0, 0, 1), ("nighttime", 6, 2, 3)):
            cond = CONDITIONS[(condition + i) % len(CONDITIONS)]
            w = wind + (i + offset / 6) * 0.8
            parts.append("<%s>%s</%s>" % (part, fields([
                ("txtshort", cond[text]), ("txtlong", cond[text] + " today" if part == "daytime" else cond[text] + " tonight"),
                ("weathericon", cond[icon]),
                ("hightemperature", t(temp + shift + 4 - offset)), ("lowtemperature", t(temp + shift - 3 - offset)),
                ("realfeelhigh", t(temp + shift + 2 - offset)), ("realfeellow", t(temp + shift - 6 - offset)),
                ("windspeed", speed(w)), ("winddirection", COMPASS[(direction + i + offset // 3) % 16]),
                ("windgust", speed(w * 1.6)), ("maxuv", max(0, 3 - i)),
                ("rainamount", "0.%d" % i), ("snowamount", "0"), ("precipamount", "0.%d" % i),
                ("tstormprob", 10 * i)]), part))
        days.append("<day number=\"%d\">%s%s</day>" % (i + 1, fields([
            ("daycode", date.strftime("%A")), ("obsdate", date.strftime("%m/%d/%Y")),
            ("sunrise", sunrise), ("sunset", sunset)]), "".join(parts)))
    cond = CONDITIONS[condition]
    local = fields([("city", name.split(",")[0]), ("state", state), ("lat", lat), ("lon", lon),
                    ("time", now.strftime("%H:%M")), ("gmtdiff", gmt), ("ufdb", code)])
    current = fields([("temperature", t(temp)), ("realfeel", t(temp - 2)), ("humidity", "%d%%" % humidity),
                      ("weathertext", cond[0]), ("weathericon", cond[1]), ("windgusts", speed(wind * 1.6)),
                      ("windspeed", speed(wind)), ("winddirection", COMPASS[direction]), ("visibility", 10),
                      ("precip", "0.0"), ("uvindex", 2), ("pressure", 1015)])
    return ('<?xml version="1.0" encoding="utf-8"?><adc_database><local>%s</local>'
            '<currentconditions>%s</currentconditions><forecast>%s</forecast></adc_database>'
            % (local, current, "".join(days)))


def png(width, height, rgb):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff)
    rows = b"".join(b"\0" + bytes(rgb) * width for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        status, kind, body = 200, "text/plain", b"ok"
        if url.path.endswith("/locate_city.asp"):
            kind, body = "text/xml", search(query.get("location", "")).encode("utf-8")
        elif url.path.endswith("/weather_data.asp"):
            city = next((c for c in CITIES if c[1] == query.get("location")), None)
            if city is None:
                status, body = 404, b"unknown location"
            else:
                kind, body = "text/xml", weather(city, query.get("metric") == "1").encode("utf-8")
        elif url.path.endswith("/WUBLAST"):
            lat, lon = float(query.get("lat", 0)), float(query.get("lon", 0))
            rgb = (int(abs(lat) * 2) % 256, int(abs(lon)) % 256, 160)
            kind, body = "image/png", png(int(query.get("width", 240)), int(query.get("height", 320)), rgb)
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        sys.stdout.write("%s\n" % (format % args))
        sys.stdout.flush()


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
