#!/usr/bin/env python3
"""Stand-in for the IMGT gene-table server (www.imgt.org, IMGTrepertoire "genetable" pages), which
no machine here reaches.

For each request (GET or POST, any path) it serves the page of the group named by the query
parameter group=NAME (e.g. TRBV), built from a data file of allele names, one a line (e.g.
TRBV20-1*01; '#' starts a comment). A name's gene is the part before '*', its group the first
four letters of the gene. The page lists each gene of the group on a line of its own as
<span class="gene_note"><b>GENE</b></span>, followed by one line
<span class="allele_note"><b>ALLELE</b></span> for each of its alleles: the lines that
GeneAllelDownload's two regular expressions read. An unknown group gives a page with no names.

    python3 stubs/GeneServer/server.py --port 8765 [--data genes.txt]

and point the program at it with IMGT_GENE_TABLE_URL=http://127.0.0.1:8765/genetable?group=
"""
import argparse
import html
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def read_groups(data_file):
    """Returns {group: {gene: [alleles]}}, in the order of the data file."""
    groups = {}
    with open(data_file, encoding="utf-8") as handle:
        for line in handle:
            allele = line.split("#", 1)[0].strip()
            if not allele:
                continue
            gene = allele.split("*", 1)[0]
            groups.setdefault(gene[:4], {}).setdefault(gene, []).append(allele)
    return groups


def page(group, genes):
    lines = ["<html><head><title>Gene table (stand-in): %s</title></head><body>" % html.escape(group),
             "<h1>Human %s</h1>" % html.escape(group)]
    for gene, alleles in genes.items():
        lines.append('<span class="gene_note"><b>%s</b></span>' % html.escape(gene))
        for allele in alleles:
            lines.append('<span class="allele_note"><b>%s</b></span>' % html.escape(allele))
    lines.append("</body></html>")
    return ("\n".join(lines) + "\n").encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    groups = {}

    def answer(self, body=""):
        query = parse_qs(urlsplit(self.path).query)
        query.update(parse_qs(body))
        group = query.get("group", [""])[0]
        content = page(group, self.groups.get(group, {}))
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(content)))
        self.end_headers()
        self.wfile.write(content)

    def do_GET(self):
        self.answer()

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        self.answer(self.rfile.read(length).decode("utf-8", "replace"))


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the IMGT gene-table server.")
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "genes.txt"))
    args = parser.parse_args()
    Handler.groups = read_groups(args.data)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("serving gene tables on http://127.0.0.1:%d/genetable?group=" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
