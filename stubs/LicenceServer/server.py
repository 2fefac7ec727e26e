#!/usr/bin/env python3
"""Stand-in for the vendor's licence server, which AdsKiller asks at its ServerUrl setting.

A small HTTP server on 127.0.0.1. It logs every request (action, hash, partner, version) and
answers each check with "licence=" and no date: it always refuses, and nothing makes it grant a
licence. Started with --update FILE it also offers that file as an update ("update=" its own URL
serving the file), and with --message TEXT a message ("message=TEXT").

    python3 stubs/LicenceServer/server.py [--port 8931] [--update FILE] [--message TEXT] [--log FILE]
"""
import argparse
import http.server
import sys
import urllib.parse


def main():
    parser = argparse.ArgumentParser(description='Stand-in for the vendor licence server.')
    parser.add_argument('--port', type=int, default=8931)
    parser.add_argument('--update', help='a file to offer as an update')
    parser.add_argument('--message', help='a message to show in the program')
    parser.add_argument('--log', help='append the request log to this file instead of stdout')
    args = parser.parse_args()
    log = open(args.log, 'a', buffering=1) if args.log else sys.stdout

    class Handler(http.server.BaseHTTPRequestHandler):
        def do_GET(self):
            url = urllib.parse.urlsplit(self.path)
            if url.path == '/update.exe' and args.update:
                with open(args.update, 'rb') as update:
                    self.answer(update.read(), 'application/octet-stream')
                return
            query = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
            print('action=%s hash=%s partner=%s version=%s' % tuple(
                query.get(key, '') for key in ('action', 'hash', 'partner', 'version')), file=log)
            lines = []
            if query.get('action', 'check') == 'check':
                lines.append('licence=')
                if args.update:
                    lines.append('update=http://127.0.0.1:%d/update.exe' % self.server.server_port)
                if args.message:
                    lines.append('message=' + args.message)
            self.answer(''.join(line + '\n' for line in lines).encode('utf-8'), 'text/plain; charset=utf-8')

        def answer(self, body, content_type):
            self.send_response(200)
            self.send_header('Content-Type', content_type)
            self.send_header('Content-Length', str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def log_message(self, format, *values):
            pass

    server = http.server.ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    print('licence server stand-in on http://127.0.0.1:%d/' % server.server_port, file=log)
    server.serve_forever()


if __name__ == '__main__':
    main()
