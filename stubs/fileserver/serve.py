#!/usr/bin/env python3
"""Stand-in for the vendor's file server: serves <maker>.zip under /Files/OPOS Util/ on
127.0.0.1 (port: first argument, default 8711). The zips are built at start from the plain folders
in makers/, each ".exe" in them replaced by the build of StandIn.cs (Mono's mcs)."""
import functools, http.server, os, subprocess, sys, tempfile, zipfile

here = os.path.dirname(os.path.abspath(__file__))
port = int(sys.argv[1]) if len(sys.argv) > 1 else 8711
root = tempfile.mkdtemp(prefix="pdo-files-")
files = os.path.join(root, "Files", "OPOS Util")
os.makedirs(files)
standin = os.path.join(root, "StandIn.exe")
subprocess.run(["mcs", "-nologo", "-out:" + standin, os.path.join(here, "StandIn.cs")], check=True)

makers = os.path.join(here, "makers")
for maker in sorted(os.listdir(makers)):
    with zipfile.ZipFile(os.path.join(files, maker + ".zip"), "w", zipfile.ZIP_DEFLATED) as zf:
        for folder, _, names in os.walk(os.path.join(makers, maker)):
            for name in names:
                path = os.path.join(folder, name)
                source = standin if name.endswith(".exe") else path
                zf.write(source, os.path.relpath(path, makers))

handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=root)
print("serving", files, "on 127.0.0.1:%d" % port, flush=True)
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
