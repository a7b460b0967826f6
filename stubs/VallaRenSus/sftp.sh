#!/bin/bash
# Stand-in for the SFTP side of the VallaRen SUS server: POSVallaRen's VallaRenProxyMenuIntegration downloads
# /sec/fms2/menu/mmsmenu.mnu.Z from SusIp:22 as SusUsername/SusPassword. Needs root. It installs Debian's
# openssh-server (its own service kept from starting by /etc/ssh/sshd_not_to_be_run) and ncompress, makes the
# local user (default sus/sus, no shell), compresses mmsmenu.mnu beside this script with compress(1) into
# /srv/vallaren-sus/sec/fms2/menu/mmsmenu.mnu.Z, and runs a private sshd in the foreground on 127.0.0.1:22 that
# lets only that user in, for read-only SFTP chrooted to /srv/vallaren-sus. Stop it by its pid. It first prints the
# host key's fingerprint, the value of the POS config's SusHostKeyFingerprint.
#   bash stubs/VallaRenSus/sftp.sh [user] [password]
set -e
USER_NAME=${1:-sus}; PASSWORD=${2:-sus}; ROOT=/srv/vallaren-sus; CONF=/srv/vallaren-sus-sshd; HERE=$(cd "$(dirname "$0")" && pwd)
if [ ! -x /usr/sbin/sshd ] || ! command -v compress > /dev/null; then
  mkdir -p /etc/ssh && touch /etc/ssh/sshd_not_to_be_run
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends openssh-server ncompress
fi
id "$USER_NAME" > /dev/null 2>&1 || useradd --no-create-home --home-dir / --shell /usr/sbin/nologin "$USER_NAME"
echo "$USER_NAME:$PASSWORD" | chpasswd
mkdir -p "$ROOT/sec/fms2/menu" "$CONF" /run/sshd
compress -c "$HERE/mmsmenu.mnu" > "$ROOT/sec/fms2/menu/mmsmenu.mnu.Z"
[ -f "$CONF/host_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$CONF/host_key"
cat > "$CONF/sshd_config" <<EOF
ListenAddress 127.0.0.1
Port 22
HostKey $CONF/host_key
PidFile $CONF/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PermitRootLogin no
AllowUsers $USER_NAME
Subsystem sftp internal-sftp
ChrootDirectory $ROOT
ForceCommand internal-sftp -R
AllowTcpForwarding no
X11Forwarding no
EOF
echo "SusHostKeyFingerprint: $(ssh-keygen -lf "$CONF/host_key.pub" | cut -d' ' -f2 | cut -d: -f2)"
exec /usr/sbin/sshd -D -e -f "$CONF/sshd_config"
