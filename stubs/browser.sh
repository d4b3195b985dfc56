#!/bin/sh
# Stub (not part of the program): a plain stand-in for the user's web browser where none is
# installed (e.g. under Xvfb). The program's sign-in opens the authorize URL in the program that
# BROWSER names; this fetches that URL and follows its redirects, as a browser would, so the
# stub server's authorize endpoint signs in at once and the redirect reaches the program's
# callback listener. Use: export BROWSER=/path/to/stubs/browser.sh
exec curl -sSL -o /dev/null "$1"
