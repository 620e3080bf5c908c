#!/usr/bin/env bash
# Starts the services the program and its tests use, all on loopback:
#   Dovecot as the POP3 mailbox (stubs/mail), MariaDB as the host database with its schema
#   (src/tblBUSINESS.sql).
set -e
cd "$(dirname "$0")"
stubs/mail/start.sh
service mariadb start >/dev/null
mysql < src/tblBUSINESS.sql
