#!/usr/bin/env bash
# Makes the accounting-server stand-in's certificate for localhost (flexibee.pfx in the given
# folder) and has this machine trust it: the system's CA store and Mono's, through cert-sync.
set -euo pipefail
folder="${1:-.}"
mkdir -p "$folder"
if [ ! -f "$folder/flexibee.pfx" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
        -keyout "$folder/flexibee.key" -out "$folder/flexibee.crt" 2>/dev/null
    openssl pkcs12 -export -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey "$folder/flexibee.key" -in "$folder/flexibee.crt" -out "$folder/flexibee.pfx"
fi
if ! cmp -s "$folder/flexibee.crt" /usr/local/share/ca-certificates/kcollect-flexibee.crt; then
    cp "$folder/flexibee.crt" /usr/local/share/ca-certificates/kcollect-flexibee.crt
    update-ca-certificates >/dev/null
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
