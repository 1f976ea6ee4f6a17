# The print host of the label designer's driver printing (Mono's System.Drawing.Printing prints through CUPS):
# source it (`. stubs/printer/cups.sh`). It points CUPS_SERVER at a cupsd of its own on the socket cups.sock in
# $CUPS_STANDIN_DIR (default /tmp/cups-standin; cupsd's user lp must reach it), starts that cupsd (Debian's
# cups-daemon, with its own cupsd.conf and cups-files.conf there) when none answers, and adds the printer stand-in's
# printer as the queue of a 203-dpi label printer whose device is the file $PRINTER_STANDIN_DIR/job-cups.prn: each
# job replaces it with what Mono sent (PostScript), passed on unchanged by the queue's one filter (cupsd writes a
# file device only through a filter).
CUPS_STANDIN_DIR=${CUPS_STANDIN_DIR:-/tmp/cups-standin}
export CUPS_SERVER=$CUPS_STANDIN_DIR/cups.sock
mkdir -p "$CUPS_STANDIN_DIR/spool/tmp" "$CUPS_STANDIN_DIR/cache" "$CUPS_STANDIN_DIR/state" "${PRINTER_STANDIN_DIR:=/tmp/printer-standin}"
chmod 755 "$CUPS_STANDIN_DIR"
if [ "$(lpstat -r 2>/dev/null)" != "scheduler is running" ]; then
  printf '%s\n' "Listen $CUPS_SERVER" "Browsing No" "WebInterface No" "LogLevel warn" \
    "<Location />" "Order allow,deny" "Allow all" "</Location>" \
    "<Policy default>" "<Limit All>" "Order deny,allow" "</Limit>" "</Policy>" > "$CUPS_STANDIN_DIR/cupsd.conf"
  printf '%s\n' "FileDevice Yes" "ServerRoot $CUPS_STANDIN_DIR" "RequestRoot $CUPS_STANDIN_DIR/spool" \
    "TempDir $CUPS_STANDIN_DIR/spool/tmp" "CacheDir $CUPS_STANDIN_DIR/cache" "StateDir $CUPS_STANDIN_DIR/state" \
    "AccessLog $CUPS_STANDIN_DIR/access_log" "ErrorLog $CUPS_STANDIN_DIR/error_log" \
    "PageLog $CUPS_STANDIN_DIR/page_log" > "$CUPS_STANDIN_DIR/cups-files.conf"
  /usr/sbin/cupsd -c "$CUPS_STANDIN_DIR/cupsd.conf" -s "$CUPS_STANDIN_DIR/cups-files.conf"
  for i in $(seq 50); do [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ] && break; sleep 0.1; done
fi
printf '#!/bin/sh\nexec cat ${6:+"$6"}\n' > "$CUPS_STANDIN_DIR/passthrough"
chmod 755 "$CUPS_STANDIN_DIR/passthrough"
printf '%s\n' '*PPD-Adobe: "4.3"' '*FormatVersion: "4.3"' '*FileVersion: "1.0"' '*LanguageVersion: English' \
  '*LanguageEncoding: ISOLatin1' '*PCFileName: "LABEL.PPD"' '*Manufacturer: "Stand-in"' '*Product: "(Label)"' \
  '*ModelName: "Label printer"' '*NickName: "Label printer"' '*ShortNickName: "Label printer"' \
  '*PSVersion: "(3010.000) 0"' '*LanguageLevel: "3"' '*ColorDevice: False' '*DefaultColorSpace: Gray' \
  "*cupsFilter: \"application/postscript 0 $CUPS_STANDIN_DIR/passthrough\"" \
  '*OpenUI *Resolution: PickOne' '*DefaultResolution: 203dpi' \
  '*Resolution 203dpi: "<</HWResolution[203 203]>>setpagedevice"' '*CloseUI: *Resolution' \
  '*OpenUI *PageSize: PickOne' '*DefaultPageSize: w288h432' '*PageSize w288h432: "<</PageSize[288 432]>>setpagedevice"' \
  '*CloseUI: *PageSize' '*DefaultImageableArea: w288h432' '*ImageableArea w288h432: "0 0 288 432"' \
  '*DefaultPaperDimension: w288h432' '*PaperDimension w288h432: "288 432"' > "$CUPS_STANDIN_DIR/label.ppd"
lpadmin -p USB_Label_Printer -E -P "$CUPS_STANDIN_DIR/label.ppd" -v "file://$(cd "$PRINTER_STANDIN_DIR" && pwd)/job-cups.prn"
