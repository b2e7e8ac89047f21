#!/bin/bash
# A printer for the print jobs (종합 보고서, CD-ROM 라벨, CD-ROM 보고 명세표): Mono's printing asks
# CUPS for the installed printers, and without one even the preview stops ("No printers are
# installed"). Starts the CUPS scheduler when it is not running and adds the queue "PDF" of
# Debian's printer-driver-cups-pdf, which writes each job as a PDF into ~/PDF of the user who
# printed; it becomes the default printer when there is none.
set -e
if ! lpstat -r 2>/dev/null | grep -q "^scheduler is running"; then
    cupsd
    for i in $(seq 1 50); do
        lpstat -r 2>/dev/null | grep -q "^scheduler is running" && break
        sleep 0.1
    done
fi
if ! lpstat -v PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
if lpstat -d 2>/dev/null | grep -q "no system default"; then
    lpadmin -d PDF
fi
