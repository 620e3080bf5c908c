#!/usr/bin/env bash
# Puts the given .eml files into the mailbox of MAIL_USER (default orders@restaurant.test).
set -e
dir="/tmp/pdo-mail/users/${MAIL_USER:-orders@restaurant.test}/new"
for f in "$@"; do
  name="$(date +%s).$$_$RANDOM.localhost"
  cp "$f" "$dir/$name"
  chown dovecot:dovecot "$dir/$name"
done
