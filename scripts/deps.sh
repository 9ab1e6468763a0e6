#!/bin/bash
# Installs from Debian's packages what the build, the tests and the program need, where missing.
set -e
pkgs="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libgdiplus xvfb xauth fonts-ipafont-gothic postgresql
  xdg-utils netsurf-gtk pcmanfm
  cups printer-driver-cups-pdf"   # xdg-open, a small browser and a file manager: Help › マニュアルの表示 opens Manual/index.html,
                                  # 設定 › 会社設定フォルダ / 利用者設定フォルダ open their folders;
                                  # a printer (cups-pdf) for the print previews and printing
pkgs="$pkgs postfix"              # a local mail server (SMTP on 127.0.0.1:25) for the PDF mails
pkgs="$pkgs ghostscript poppler-utils"  # ps2pdf: under Mono printing to a file writes PostScript; the PDF files are made from it;
                                        # pdftotext, pdftoppm: the tests read printed pages back
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq
  echo "postfix postfix/main_mailer_type select Local only" | debconf-set-selections
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $missing
fi
