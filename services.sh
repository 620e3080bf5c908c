#!/usr/bin/env bash
# Starts the services the program and its tests use, all on loopback:
#   Dovecot as the POP3 mailbox (stubs/mail), MariaDB as the host database with its schema
#   (src/tblBUSINESS.sql), the stand-in file server of OPOS utilities (stubs/fileserver) and the
#   billing stand-in for the payment service (stubs/PaymentService).
set -e
cd "$(dirname "$0")"
stubs/mail/start.sh
service mariadb start >/dev/null
mysql < src/tblBUSINESS.sql
# The stand-in for the vendor's file server (OPOS utility zips) on 127.0.0.1:8711.
if ! curl -s -o /dev/null http://127.0.0.1:8711/; then
  nohup python3 stubs/fileserver/serve.py 8711 >/tmp/pdo-fileserver.log 2>&1 &
  sleep 2
fi
# The billing stand-in for the payment service on 127.0.0.1:8712 (answers unpaid).
if ! curl -s -o /dev/null http://127.0.0.1:8712/; then
  dotnet build stubs/PaymentService/PaymentService.csproj -v q -nologo >/dev/null
  nohup mono stubs/PaymentService/bin/Debug/net48/PaymentService.exe http://127.0.0.1:8712/ >/tmp/pdo-payment.log 2>&1 &
fi
