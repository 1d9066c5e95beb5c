#!/usr/bin/env bash
# SMB server for the tests: Debian's Samba (smbd) on 127.0.0.1:445 with its own smb.conf, no
# systemd, one share on a temporary folder and one user with a password, and a second share on
# the same folder that lets no user in.
#
# usage: smbserver.sh DIR SHARE USER PASSWORD REFUSING_SHARE
# It makes DIR/share (the share's folder), DIR/smb.conf and its state under DIR, starts smbd and
# prints its pid once port 445 answers.
set -euo pipefail
dir=$1 share=$2 user=$3 password=$4 refusing=$5
# A server left from an earlier run of the tests is stopped first.
pkill -f "smbd -s $dir/smb.conf" 2>/dev/null && sleep 1 || true
mkdir -p "$dir/share" "$dir/private" "$dir/lock" "$dir/state" "$dir/cache" "$dir/pid" "$dir/log"
id "$user" >/dev/null 2>&1 || useradd -M -s /usr/sbin/nologin "$user"
cat > "$dir/smb.conf" <<CONF
[global]
    interfaces = 127.0.0.1
    bind interfaces only = yes
    smb ports = 445
    private dir = $dir/private
    lock directory = $dir/lock
    state directory = $dir/state
    cache directory = $dir/cache
    pid directory = $dir/pid
    ncalrpc dir = $dir/lock/ncalrpc
    log file = $dir/log/smbd.log
    passdb backend = tdbsam:$dir/private/passdb.tdb
    disable spoolss = yes
    load printers = no
    printcap name = /dev/null
    server role = standalone server
    map to guest = never
[$share]
    path = $dir/share
    read only = no
    force user = root
[$refusing]
    path = $dir/share
    valid users = nobody
CONF
printf '%s\n%s\n' "$password" "$password" | smbpasswd -c "$dir/smb.conf" -s -a "$user" >/dev/null
# In a session of its own: on stopping, smbd signals its whole process group.
setsid smbd -s "$dir/smb.conf" --foreground --no-process-group </dev/null >"$dir/log/stdout" 2>&1 &
pid=$!
for _ in $(seq 100); do
    if (exec 3<>/dev/tcp/127.0.0.1/445) 2>/dev/null; then
        echo "$pid"
        exit 0
    fi
    sleep 0.1
done
cat "$dir/log/stdout" >&2
exit 1
