#!/bin/bash
# Builds the native stand-ins into stubs/out (put it on LD_LIBRARY_PATH) and fetches swfobject.js.
set -e
cd "$(dirname "$0")"
mkdir -p out
for lib in ttsPdfConverterDll ttsPDFViewerDll; do
  gcc -shared -fPIC -O2 -o out/lib$lib.so $lib.c -lqpdf
done
for lib in ttsMessageDll ttsRegisterDll; do
  gcc -shared -fPIC -O2 -o out/lib$lib.so $lib.c
done
gcc -shared -fPIC -O2 -o out/libshell32.so shell32.c -L/usr/lib -lgdiplus
if [ ! -f out/swfobject/package/index.js ]; then
  mkdir -p out/swfobject && (cd out/swfobject && tar xzf "$(npm pack swfobject@2.2.1 --silent)")
  sed -i "/^module.exports=swfobject;$/d" out/swfobject/package/index.js
fi
