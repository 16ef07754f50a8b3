#!/usr/bin/env bash
# Stand-in for the pedal (a device, not rebuilt): Debian's OpenSSH server on 127.0.0.1, with the
# user, password and firmware folder that the settings name (AppSettings: User, Password,
# RemoteFirmwareFolderPath). Runs as root and needs the openssh-server package.
# The program reaches it with --AppSettings:UnixIp=127.0.0.1 --AppSettings:Port=2222.
set -euo pipefail
port=${PEDAL_PORT:-2222}
user=update
password=YOUR_DEVICE_PASSWORD
firmware_folder=/firmware

id "$user" >/dev/null 2>&1 || useradd -m "$user"
echo "$user:$password" | chpasswd
mkdir -p /run/sshd "$firmware_folder"
chown "$user" "$firmware_folder"

dir=$(mktemp -d)
ssh-keygen -q -t ed25519 -N '' -f "$dir/host_key"
cat > "$dir/sshd_config" <<CONF
ListenAddress 127.0.0.1
Port $port
HostKey $dir/host_key
PidFile $dir/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
Subsystem sftp internal-sftp
CONF
/usr/sbin/sshd -f "$dir/sshd_config"
echo "Pedal stand-in: sshd on 127.0.0.1:$port, user $user, firmware folder $firmware_folder"
