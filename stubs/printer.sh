#!/bin/bash
# Stand-in for a printer: CUPS from Debian's packages (cups, printer-driver-cups-pdf) with one PDF
# printer, "PDF", set as the default; printed pages arrive as PDF files in ~/PDF/. Mono's print
# preview needs an installed printer. Starts cupsd when it is not running, and adds the printer once.
running() { lpstat -r 2> /dev/null | grep -q "scheduler is running"; }
if ! running; then
  /usr/sbin/cupsd
  for i in $(seq 20); do running && break; sleep 0.5; done
fi
if ! lpstat -p PDF > /dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2> /dev/null
  lpoptions -d PDF > /dev/null
fi
