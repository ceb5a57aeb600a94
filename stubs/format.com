#!/bin/sh
# Stand-in for Windows' c:\windows\system32\format.com, which Linux lacks: formats nothing. It
# writes the arguments it was given to format.com.args in the working folder and exits 0.
echo "$@" > format.com.args
exit 0
