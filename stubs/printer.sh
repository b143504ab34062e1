#!/usr/bin/env bash
# Stand-in for the label printer: starts CUPS and adds the cups-pdf queue "PDF" (Debian's cups and
# printer-driver-cups-pdf). What is printed to it lands as a PDF file in ~/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 40); do lpstat -r >/dev/null 2>&1 && break; sleep 0.25; done
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
