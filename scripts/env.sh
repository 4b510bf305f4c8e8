# Sourced by start.sh and test.sh: what FilmBrowser needs around it on Linux under Mono (README).
# RUN is the run's own folder: its HOME (registry, Mono certificate store, documents), the site
# replacement's certificates and the X display's log.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=${RUN:-$ROOT/.run}
mkdir -p "$RUN/home"
RUN=$(cd "$RUN" && pwd)
export HOME="$RUN/home"
export MONO_IOMAP=all
export PATH="$ROOT/stubs/bin:$PATH"

# stubs/site: TLS for its hosts from a local CA that only this HOME's Mono store trusts.
if [ ! -f "$RUN/site.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=FilmBrowser stubs-site CA" \
    -keyout "$RUN/ca.key" -out "$RUN/ca.pem" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=www.imdb.com" -keyout "$RUN/site.key" -out "$RUN/site.csr" 2>/dev/null
  echo "subjectAltName=DNS:www.imdb.com,DNS:m.media-amazon.com,DNS:www.updates.example" > "$RUN/site.ext"
  openssl x509 -req -in "$RUN/site.csr" -CA "$RUN/ca.pem" -CAkey "$RUN/ca.key" -CAcreateserial -days 3650 \
    -extfile "$RUN/site.ext" -out "$RUN/site.pem" 2>/dev/null
  cert-sync --user "$RUN/ca.pem" >/dev/null
fi

SITE_PORT=${SITE_PORT:-8899}
python3 "$ROOT/stubs/site/site.py" --port "$SITE_PORT" --data "${SITE_DATA:-$ROOT/stubs/site/films.json}" \
  --cert "$RUN/site.pem" --key "$RUN/site.key" &
SITE_PID=$!
for _ in $(seq 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$SITE_PORT") 2>/dev/null && break
  sleep 0.1
done
export http_proxy="http://127.0.0.1:$SITE_PORT" https_proxy="http://127.0.0.1:$SITE_PORT" no_proxy=""

XVFB_PID=
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=${XVFB_DISPLAY:-:97}
  Xvfb "$DISPLAY" -screen 0 1600x1000x24 >"$RUN/xvfb.log" 2>&1 &
  XVFB_PID=$!
  for _ in $(seq 100); do
    [ -e "/tmp/.X11-unix/X${DISPLAY#:}" ] && break
    sleep 0.1
  done
fi
trap 'kill $SITE_PID $XVFB_PID 2>/dev/null' EXIT
