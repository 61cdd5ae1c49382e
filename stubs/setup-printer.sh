#!/bin/bash
# Stand-in for the printers (see README): starts CUPS if it is not running and makes the PDF
# printer of printer-driver-cups-pdf the default, so that a print becomes a PDF file under
# ~/PDF of the user who printed.
set -euo pipefail
running() { LC_ALL=C lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
running || { cupsd; for _ in $(seq 50); do running && break; sleep 0.2; done; }
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
lpadmin -d PDF
