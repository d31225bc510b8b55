#!/usr/bin/env bash
# Installs what the program and its tests need on Debian, and starts the printer stand-in:
# cupsd with a cups-pdf queue "PDF" as the default printer (prints land as PDF files in ~/PDF/).
# Mono's printing throws at start when no printer is installed, so the program needs this.
set -euo pipefail
if [ "$(id -u)" -eq 0 ]; then sudo=""; else sudo="sudo"; fi
pkgs="mono-complete xvfb xauth openbox cups printer-driver-cups-pdf fonts-ipafont-gothic imagemagick gcc"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $pkgs >/dev/null
fi
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    $sudo cupsd
    for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    $sudo lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
$sudo lpadmin -d PDF
