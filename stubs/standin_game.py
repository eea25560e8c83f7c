#!/usr/bin/env python3
"""Stand-in for the game's install: a plain replacement, not the game.

The face editor reads its cut-in icons from the game's resource file and opens face files from the
game's user folder; the library's example reads a person data file. The game cannot be had here, so
this script writes small files of the same layouts into a folder that its caller names:

  DIR/install/Media/<resource file>  the resource file in the layout of s11ResourceFile's summary,
                                     under the name MainForm prefers (--normal: the other name)
  DIR/user/FaceData/sample.fce       a face file of six faces in the layout s11FaceFile reads
  DIR/user/person.dat                a person data file of four persons, as s11PersonFile reads it

and points the registry values that DialogRegistry reads at DIR/install and DIR/user, in Mono's
registry (/etc/mono/registry/LocalMachine/software/s11game/values.xml).

The file names and the person file's signature are taken from the editor's and the library's own
source, so that they stand in one place.

Usage: python3 stubs/standin_game.py DIR [--normal]
"""
import os
import re
import struct
import sys
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.dirname(HERE)

FONT = {  # 3x5 digits and letters, a row a string
    "0": ["111", "101", "101", "101", "111"], "1": ["010", "110", "010", "010", "111"],
    "2": ["111", "001", "111", "100", "111"], "3": ["111", "001", "111", "001", "111"],
    "4": ["101", "101", "111", "001", "001"], "5": ["111", "100", "111", "001", "111"],
    "6": ["111", "100", "111", "101", "111"], "7": ["111", "001", "001", "001", "001"],
    "8": ["111", "101", "111", "101", "111"], "9": ["111", "101", "111", "001", "111"],
    "L": ["100", "100", "100", "100", "111"], "R": ["110", "101", "110", "101", "101"],
}


def source(path, pattern):
    with open(os.path.join(ROOT, path), encoding="utf-8") as f:
        return re.search(pattern, f.read()).group(1)


def colour(n):
    """A colour of its own for each number, as B, G, R."""
    return ((n * 71) % 200 + 40, (n * 137) % 200 + 40, (n * 29) % 200 + 40)


def image(width, height, number, text):
    """A 24-bit image in B, G, R order without row padding: a plain colour, a frame, and text."""
    bg = colour(number)
    px = [[bg] * width for _ in range(height)]
    for x in range(width):
        px[0][x] = px[height - 1][x] = (0, 0, 0)
    for y in range(height):
        px[y][0] = px[y][width - 1] = (0, 0, 0)
    scale = max(1, min(width // (4 * len(text) + 1), height // 7))
    left = (width - (4 * len(text) - 1) * scale) // 2
    top = (height - 5 * scale) // 2
    for i, ch in enumerate(text):
        for row, bits in enumerate(FONT[ch]):
            for col, bit in enumerate(bits):
                if bit == "1":
                    for dy in range(scale):
                        for dx in range(scale):
                            px[top + row * scale + dy][left + (i * 4 + col) * scale + dx] = (255, 255, 255)
    return b"".join(bytes(p) for line in px for p in line)


def header(width, height, bits=24):
    """The 8-byte header that s11Image.SaveHeader writes: width, height, depth, palette, mag - 1."""
    return struct.pack("<HHBBBB", width, height, bits, 0, 0, 0)


def resource_file(path):
    count = 570
    kovs, other = 10, 11
    body = b""
    table = []
    start = 4 + 12 * count
    for rid in range(count):
        if 447 <= rid <= 561:
            data = struct.pack("<I", 1) + header(64, 64) + image(64, 64, rid, str(rid))
            kind = 1  # WFTX
        elif rid == kovs:
            data, kind = b"\0" * 16, 9  # KOVS
        elif rid == other:
            data, kind = b"\0" * 8, 8  # LINK
        else:
            data, kind = b"\0" * 4, 0  # NONE
        table.append(struct.pack("<III", kind, start + len(body), len(data)))
        body += data
    with open(path, "wb") as f:
        f.write(struct.pack("<I", count) + b"".join(table) + body)


def face_file(path):
    faces = 6
    empty = 3  # this face has no images
    records, large, small, images = b"", [], [], b""
    first = 20 + 4 * faces + 8 * faces + 16 * faces
    for i in range(faces):
        records += bytes([(i * 16) % 81, (i * 12) % 61, i * 5, 2])  # middle X, Y, cut-in, FACE
        if i == empty:
            large.append((0, 0))
            small.append((0, 0, 0, 0))
            continue
        big = header(240, 240) + image(240, 240, i, str(2200 + i))
        large.append((first + len(images), len(big)))
        images += big
        left = header(64, 80) + image(64, 80, i, "L" + str(i))
        right = header(64, 80) + image(64, 80, i + 50, "R" + str(i))
        small.append((first + len(images), len(left), first + len(images) + len(left), len(right)))
        images += left + right
    with open(path, "wb") as f:
        f.write(b"FACE@\0\0\0" + struct.pack("<iii", 2200, faces, 200) + records)
        f.write(b"".join(struct.pack("<II", *e) for e in large))
        f.write(b"".join(struct.pack("<IIII", *e) for e in small))
        f.write(images)


def field(text, size):
    """A zero-terminated string field of size + 1 bytes."""
    return text.encode("cp932").ljust(size + 1, b"\0")


def person_file(path, signature):
    persons = [("Ann", "Lee"), ("Bo", "Kim"), ("", ""), ("Cy", "Park")]
    out = bytearray(0x5A)
    out[3] = len(persons)
    out[4:8] = struct.pack("<I", 850)
    out[8:18] = signature.encode("cp932")
    for last, first in persons:
        out += field(last, 4) + field(first, 4) + field("", 4) + field("", 0x18) + field("", 0x0C)
        out += bytes(0x2A + 0x0C + 0x1C + 0x0E + 3)
        out += field("", 0x1F4) + field("", 0x51) + bytes(6 + 0x10)
    with open(path, "wb") as f:
        f.write(out)


def registry(install, user):
    folder = "/etc/mono/registry/LocalMachine/software/s11game"
    os.makedirs(folder, exist_ok=True)
    with open(os.path.join(folder, "values.xml"), "w", encoding="utf-8") as f:
        f.write('<values>\n<value name="InstallPath"\ntype="string">%s</value>\n'
                '<value name="MyLocalPath"\ntype="string">%s</value>\n</values>\n' % (escape(install), escape(user)))


def main(argv):
    if len(argv) < 2 or argv[1].startswith("-"):
        sys.exit(__doc__)
    base = os.path.abspath(argv[1])
    form = "s11EditorFaceEditor/src/MainForm.cs"
    name = source(form, r'FileInfo pk = new FileInfo\(path \+ @"\\Media\\([^"]+)"')
    if "--normal" in argv:
        name = source(form, r'FileInfo nm = new FileInfo\(path \+ @"\\Media\\([^"]+)"')
    signature = source("s11Editor/src/PersonEditor/s11Person.cs", r'sig == "([^"]+)"')
    install, user = os.path.join(base, "install"), os.path.join(base, "user")
    os.makedirs(os.path.join(install, "Media"), exist_ok=True)
    os.makedirs(os.path.join(user, "FaceData"), exist_ok=True)
    for old in os.listdir(os.path.join(install, "Media")):
        os.remove(os.path.join(install, "Media", old))
    resource_file(os.path.join(install, "Media", name))
    face_file(os.path.join(user, "FaceData", "sample.fce"))
    person_file(os.path.join(user, "person.dat"), signature)
    registry(install, user)
    print("stand-in game written to " + base)


if __name__ == "__main__":
    main(sys.argv)
