#!/usr/bin/env python3
"""Stand-in for the vendor's download site that PDF_JRE_URL and PDF_JAR_URL name.

Usage: download_site.py FOLDER [PORT]
Makes FOLDER/jre.zip (a JRE whose files total 231246305 bytes) and FOLDER/pdfjar.zip (holding
docs-to-pdf-converter-1.8.jar of 57419182 bytes) where they are missing, then serves FOLDER on
127.0.0.1. A file put there in their place is served as it is. Prints the base URL once it listens.
"""
import functools
import http.server
import os
import sys
import zipfile


def write_zip(path, entries):
    if os.path.exists(path):
        return
    with zipfile.ZipFile(path + ".part", "w", zipfile.ZIP_DEFLATED) as archive:
        for name, size in entries:
            with archive.open(name, "w", force_zip64=True) as member:
                for start in range(0, size, 1 << 20):
                    member.write(bytes(min(1 << 20, size - start)))
    os.replace(path + ".part", path)


def main():
    folder = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 0
    os.makedirs(folder, exist_ok=True)
    write_zip(os.path.join(folder, "jre.zip"), [("bin/java", 1 << 20), ("lib/rt.jar", 231246305 - (1 << 20))])
    write_zip(os.path.join(folder, "pdfjar.zip"), [("docs-to-pdf-converter-1.8.jar", 57419182)])
    handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=folder)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), handler)
    print(f"http://127.0.0.1:{server.server_port}/", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
