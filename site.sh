#!/bin/bash
# Compila o site e o inicia em http://127.0.0.1:8080/, com o servidor de e-mail em 127.0.0.1:2525.
# ./site.sh: em primeiro plano, até Ctrl+C.
# ./site.sh test: numa base nova, em segundo plano; roda os testes e para o que iniciou.
# ./site.sh mail: só o servidor de e-mail, em segundo plano (os testes o reiniciam assim).
set -e
cd "$(dirname "$0")"
mkdir -p logs
if [ "$1" = mail ]; then
    python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >> logs/mail.log 2>&1 & echo $! > logs/mail.pid
    sleep 1
    exit
fi
dotnet build PubliteNET -o src/Bin
if [ "$1" = test ]; then rm -f src/App_Data/PubliteNET.db; fi
[ -f src/App_Data/PubliteNET.db ] || sqlite3 src/App_Data/PubliteNET.db < src/App_Data/PubliteNET.sql
"$0" mail
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > logs/fastcgi.log 2>&1 & fastcgi=$!
trap 'kill $(cat logs/mail.pid) $fastcgi $nginx 2> /dev/null' EXIT
if [ "$1" != test ]; then
    nginx -p "$PWD/" -c nginx.conf
    exit
fi
nginx -p "$PWD/" -c nginx.conf & nginx=$!
curl -sf --retry 60 --retry-delay 1 --retry-all-errors -o /dev/null http://127.0.0.1:8080/ambiente.aspx
dotnet test tests
