#!/usr/bin/env bash
# Starts Dovecot as the POP3 mailbox (plain POP3 on 127.0.0.1:1110) with one user:
#   MAIL_USER (default orders@restaurant.test), MAIL_PASSWORD (default secret).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
user="${MAIL_USER:-orders@restaurant.test}"
mkdir -p /tmp/pdo-mail/run /tmp/pdo-mail/state "/tmp/pdo-mail/users/$user"/{cur,new,tmp}
echo "$user:{PLAIN}${MAIL_PASSWORD:-secret}" > /tmp/pdo-mail/passwd
chown -R dovecot:dovecot /tmp/pdo-mail/users
if [ -f /tmp/pdo-mail/run/master.pid ] && kill -0 "$(cat /tmp/pdo-mail/run/master.pid)" 2>/dev/null; then
  exit 0
fi
dovecot -c "$here/dovecot.conf"
