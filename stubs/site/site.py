#!/usr/bin/env python3
"""REPLACEMENT for the sites FilmBrowser fetches from, which can't be reached here.

Written from what the program's own code reads, not from the real sites:
  www.imdb.com         title search, title page (ld+json and Top cast section), reviews page
                       (embedded JSON with "reviewCount"), plot summary page (summaries section,
                       over the size the program asks of it)
  m.media-amazon.com   posters and actor pictures: blank placeholders
  www.updates.example  /files/ServerVersion.txt and /files/FilmBrowserSetup.exe
It serves the films of its data file, read, searched and rendered on each request. It runs as an
HTTP proxy on 127.0.0.1 (the program gets it through http_proxy); https is tunnelled with CONNECT
and terminated here with a certificate for those hosts, signed by a CA that only the start
script's Mono user store trusts. Other hosts are refused.

usage: site.py --port N --data films.json --cert site.pem --key site.key
"""
import argparse
import html
import json
import re
import ssl
import struct
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HOSTS = ("www.imdb.com", "m.media-amazon.com", "www.updates.example")
PICTURES = "https://m.media-amazon.com/images/M/"
PLOT_PAGE_MIN = 360000  # the program drops a plot summary page under 350000 characters
ARGS = None


def load_films():
    with open(ARGS.data, encoding="utf-8") as f:
        return json.load(f)


def words(text):
    return re.sub(r"[^a-z0-9]+", " ", text.lower()).split()


def search(films, query):
    """Films whose title words all stand in the query, or whose title holds every query word;
    a film of the year the query names comes first, then the longer title."""
    asked = words(query)
    years = [w for w in asked if re.fullmatch(r"(19|20)\d\d", w)]
    plain = [w for w in asked if w not in years]
    found = []
    for film in films:
        title = words(film["title"])
        if plain and (set(title) <= set(asked) or set(plain) <= set(title)):
            found.append(film)
    found.sort(key=lambda f: (f["date"][:4] not in years, -len(words(f["title"]))))
    return found


def page(title, body, head=""):
    return ("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>%s</title>%s</head>\n<body>\n%s\n</body></html>\n"
            % (html.escape(title), head, body))


def search_page(films, query):
    found = search(films, query)
    items = "".join(
        '<li class="find-title-result"><a href="/title/%s/?ref_=fn_tt_tt_%d">%s</a> <span>%s</span> <span>%s</span></li>\n'
        % (f["tt"], i + 1, html.escape(f["title"]), f["date"][:4], f["type"]) for i, f in enumerate(found))
    results = "<ul>\n%s</ul>" % items if found else "<p>No results found for \"%s\"</p>" % html.escape(query)
    body = ('<h1>Search "%s"</h1>\n<section data-testid="find-results-section-title"><h3>Titles</h3>\n%s\n</section>'
            % (html.escape(query), results))
    return page("Find - IMDb", body)


def ld_json(film):
    data = {
        "@context": "https://schema.org",
        "@type": film["type"],
        "url": "https://www.imdb.com/title/%s/" % film["tt"],
        "name": film["title"],
        "image": PICTURES + film["poster"],
        "description": film["description"],
        "aggregateRating": {"@type": "AggregateRating", "ratingValue": film["score"]},
        "contentRating": film["rating"],
        "genre": film["genres"],
        "datePublished": film["date"],
        "keywords": film["keywords"],
        "director": [{"@type": "Person", "name": film["director"]}],
    }
    if film["trailer"]:
        data["trailer"] = {"@type": "VideoObject", "embedUrl": film["trailer"]}
    return json.dumps(data)


def title_page(film):
    cast = []
    for i, actor in enumerate(film["cast"]):
        picture = ""
        if actor["picture"]:
            url = PICTURES + actor["picture"]
            picture = ('<img alt="%s" class="ipc-image" loading="lazy" src="%s" srcset="%s 140w" sizes="140px">'
                       % (html.escape(actor["name"]), url, url))
        cast.append(
            '<div data-testid="title-cast-item" class="cast-item">'
            '<div data-testid="title-cast-item__avatar" class="avatar">%s</div>'
            '<div><a data-testid="title-cast-item__actor" href="/name/%s/?ref_=tt_cl_t_%d">%s</a>'
            '<ul><li><a href="/title/%s/characters/%s/?ref_=tt_cl_c_%d">%s</a></li></ul></div></div>'
            % (picture, actor["nm"], i + 1, html.escape(actor["name"]), film["tt"], actor["nm"], i + 1,
               html.escape(actor["character"])))
    body = ('<h1>%s</h1>\n<p>%s | %s | %s</p>\n<p>%s</p>\n'
            '<section data-testid="title-cast"><h3><span>Top cast</span></h3>\n%s\n'
            '<a href="/title/%s/fullcredits/">See full cast and crew</a></section>'
            % (html.escape(film["title"]), film["date"][:4], html.escape(film["rating"]), ", ".join(film["genres"]),
               html.escape(film["description"]), "\n".join(cast), film["tt"]))
    head = '<script type="application/ld+json">%s</script>' % ld_json(film)
    return page("%s (%s) - IMDb" % (film["title"], film["date"][:4]), body, head)


def reviews_page(film):
    data = {"props": {"pageProps": {"contentData": {
        "title": film["title"], "reviewCount": len(film["reviews"]), "reviews": film["reviews"]}}}}
    body = "<h1>%s - User reviews</h1>\n<p>%d reviews</p>" % (html.escape(film["title"]), len(film["reviews"]))
    head = '<script id="__NEXT_DATA__" type="application/json">%s</script>' % json.dumps(data)
    return page("%s - Reviews - IMDb" % film["title"], body, head)


def plot_page(film):
    summaries = "".join("<li><p>%s</p></li>" % html.escape(p) for p in film["plot"])
    body = ('<h1>%s - Plot</h1>\n<span id="summaries">Summaries</span><ul>%s</ul>\n<div class="nas-slot"></div>'
            % (html.escape(film["title"]), summaries))
    text = page("%s - Plot - IMDb" % film["title"], body)
    # Real pages carry a great deal of script; this page carries the same bulk as a comment.
    return text + "<!--" + " " * max(0, PLOT_PAGE_MIN - len(text)) + "-->\n"


def blank_png(width=100, height=148):
    rows = b"".join(b"\x00" + b"\xd0\xd0\xd0" * width for _ in range(height))

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff)

    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def respond(host, path):
    """(status, content type, body bytes) for a request to host/path."""
    url = urlsplit(path)
    if host == "www.imdb.com":
        data = load_films()
        if url.path.rstrip("/") in ("/find", ""):
            query = parse_qs(url.query).get("q", [""])[0]
            return 200, "text/html; charset=utf-8", search_page(data["films"], query).encode()
        m = re.fullmatch(r"/title/(tt\d{7,8})(/reviews|/plotsummary)?/?", url.path)
        film = next((f for f in data["films"] if m and f["tt"] == m.group(1)), None)
        if film:
            render = {None: title_page, "/reviews": reviews_page, "/plotsummary": plot_page}[m.group(2)]
            return 200, "text/html; charset=utf-8", render(film).encode()
    elif host == "m.media-amazon.com" and url.path.startswith("/images/M/"):
        return 200, "image/png", blank_png()
    elif host == "www.updates.example":
        if url.path == "/files/ServerVersion.txt":
            return 200, "text/plain", (load_films()["serverVersion"] + "\n").encode()
        if url.path == "/files/FilmBrowserSetup.exe":
            return 200, "application/octet-stream", b"FilmBrowser setup stand-in from stubs/site\n"
    return 404, "text/html", page("404 Not Found", "<h1>Not found</h1>").encode()


class Proxy(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tunnel_host = None

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        if host not in HOSTS:
            self.send_error(502, "No route to " + host)
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        self.wfile.flush()
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(ARGS.cert, ARGS.key)
        self.connection = context.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb", self.rbufsize)
        self.wfile = self.connection.makefile("wb", 0)
        self.tunnel_host = host
        self.close_connection = False

    def do_GET(self):
        if self.tunnel_host:
            host, path = self.tunnel_host, self.path
        else:
            url = urlsplit(self.path)
            host, path = url.hostname or "", url.path + ("?" + url.query if url.query else "")
        if host not in HOSTS:
            self.send_error(502, "No route to " + host)
            return
        status, kind, body = respond(host, path)
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    global ARGS
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8899)
    parser.add_argument("--data", required=True)
    parser.add_argument("--cert", required=True)
    parser.add_argument("--key", required=True)
    ARGS = parser.parse_args()
    ThreadingHTTPServer(("127.0.0.1", ARGS.port), Proxy).serve_forever()


if __name__ == "__main__":
    main()
