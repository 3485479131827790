#!/usr/bin/env python3
"""Stand-in for the printer adapter and the RFID reader hardware.

A plain simulation for running and testing the program without the devices: it makes a
pseudo-terminal, links its slave at --link PATH, prints "ready" and answers there until
killed.  Open the link as the program's serial port with the modem-line shim
(stubs/ptyshim.c) preloaded.

    python3 stubs/device_standin.py --link /dev/ttyUSB90 [--print-file FILE]
                                    [--no-blank] [--no-card | --two-cards] [-v]

Wire format, printer adapter
  Command:  1C 22 <body> 22  (<FS>"...").  Bodies: "0" clear (ejects the sheet, ready at
            once), "1" status, CR real status, FF (0C) sheet length, "2" load a sheet,
            "4"+13 chars print a barcode, "5" read a barcode, "6"+V+H absolute position
            (V = ";" or "1"/"0" + 4 digits: 1/240 inch from the top / from the bottom;
            H = ";" or 3 digits: 1/120 inch), "7"+3 digits left position, "8"+digit printer type.
  Any other byte is printer data: text in code page 1251, CR, LF (1/6 inch), FF (ejects),
  ESC x n, ESC l n, ESC J n (n/216 inch).  Text is printed as it comes; text followed by
  <FS>"1" gets its status once printed.  A lone FF byte while a load waits is the soft
  reset that aborts the load.
  Answer:   02 <status> [data] 03  (STX, status, data, ETX).  The receiver keeps the STX
            as AnswerKadr[0], the status is AnswerKadr[1], data follow; the ETX is not kept,
            so AnswLen counts STX, status and data.  Nothing is ever sent unasked.
  Status:   30 sheet loaded / done, 31 no sheet, 32 print or position outside the sheet,
            46 head at the sheet's bottom edge, 58 load aborted (answer to FF), 3F bad command.
  Sheet length: 02 <digits> 03, the length in 1/240 inch ("0" with no sheet); the first
            digit stands where the status would.
  Barcode read: 02 30 <13 chars> 03; or 02 31 03 check digit wrong, 32 more than one in
            view, 33 not 13 digits, 34 none near the head.
  Load: answered 30 when a sheet is in (at once, from a stack of blanks); with --no-blank
            no answer until FF (58) or clear.
  Each blank (A4) carries its 13-digit number as a barcode twice: the counterfoil's 78.5 mm
  from the top, the requisition's 25.5 mm from the bottom, both 85 mm from the left.
  A read finds a barcode whose centre is within 40/240 inch vertically and 90/120 inch
  horizontally of the head.  Printed barcodes are added to the sheet where the head stands.
  --print-file gets each text line printed on a sheet (UTF-8) and the lines [SHEET number],
  [BAR code] and [EJECT number]; text sent with no sheet in or below the edge is lost.

Wire format, RFID reader
  Request:  [AA] FD <body> <crc lo> <crc hi> FE, body = 00 <frame no> <command> <data>.
  Answer:   FD <body> <crc lo> <crc hi> FE, body = 00 <frame no> <command> <status> <data>.
  Inside FD..FE the bytes FD, FE, FF are sent as FF followed by the complemented byte.
  CRC: CRC-16/X-25 (reflected 0x8408, start FFFF, final complement) over the unescaped body.
  Frames with a bad CRC are not answered.  A frame is recognised at FD (or AA FD) only when
  the adapter side is between commands; if no valid frame follows, the bytes are printer data.
  Statuses: 00 OK, FF no card answers, FC authentication failed, F7 bad or missing key,
  F6 block not authenticated, F1 write refused (block 0), F4 data too short,
  E9 unknown command, E8 reader chip off.
  Commands: 04 chip off, 10 chip on, 0E state (data: mode byte, flags 80 chip on, 40 field on),
  51 set RF mode, 20 field off/on, 05 sound, 07 LED, 64 version, 22 serial number,
  43 idle A / 44 wakeup A (data: ATQ 2, SAK, UID length, UID), 1D halt,
  16 host-code a key (12 bytes), 17 store a key (type, record, 6 bytes), 18 authenticate with
  a coded key, 15 authenticate with a stored key (type, UID 4, record, block),
  19 read a block (16 bytes), 1A write a block.
  Cards: MIFARE 1K, 16 sectors x 4 blocks, keys A and B FF..FF in each trailer, access bits
  stored but not enforced, key A reads back as zeros, block 0 holds the UID.
"""
import argparse
import os
import select
import signal
import sys
import tty

STX, ETX = 0x02, 0x03
S_OK, S_NOSHEET, S_OUTSIDE, S_EDGE, S_ABORTED, S_BAD = 0x30, 0x31, 0x32, 0x46, 0x58, 0x3F
B_CHECK, B_SCAN, B_LEN, B_NONE = 0x31, 0x32, 0x33, 0x34

SHEET_LEN = 2806        # A4 length, 1/240 inch
SHEET_WIDTH = 992       # A4 width, 1/120 inch
EDGE = 17               # the head cannot print closer to the bottom, 1/240 inch
LINE = 40               # line feed, 1/240 inch
CHAR = 12               # character width at 10 cpi, 1/120 inch
BAR_K_Y = 741           # counterfoil barcode centre from the top
BAR_T_D = 241           # requisition barcode centre from the bottom
BAR_X = 401
NEAR_Y, NEAR_X = 40, 90

verbose = False


def log(*a):
    if verbose:
        print(*a, file=sys.stderr, flush=True)


def ean13(body):
    s = sum(int(c) * (3 if i % 2 else 1) for i, c in enumerate(body))
    return body + str((10 - s % 10) % 10)


class Adapter:
    def __init__(self, blanks, print_file):
        self.blanks = blanks
        self.out = open(print_file, "w", encoding="utf-8") if print_file else None
        self.next_no = 200000000001
        self.sheet = None           # [number, [(y, x, code), ...]]
        self.y = self.x = self.margin = 0
        self.outside = False
        self.load_waits = False
        self.cmd = None             # body of an <FS>" command being received
        self.quote = False
        self.esc = None
        self.line = bytearray()

    def idle(self):
        return self.cmd is None and self.esc is None and not self.line

    def write(self, s):
        if self.out:
            self.out.write(s + "\n")
            self.out.flush()

    def status(self):
        if not self.sheet:
            return S_NOSHEET
        if self.y > SHEET_LEN - EDGE:
            return S_EDGE
        return S_OUTSIDE if self.outside else S_OK

    def answer(self, status, data=b""):
        return bytes([STX, status]) + data + bytes([ETX])

    def abort_load(self):
        self.load_waits = False
        return self.answer(S_ABORTED)

    # ---------------------------------------------------------------- printer data
    def flush(self, empty_too):
        if self.line or empty_too:
            if self.sheet and self.y <= SHEET_LEN - EDGE:
                self.write(self.line.decode("cp1251", "replace"))
            self.line = bytearray()

    def feed(self, n):
        self.flush(False)
        self.y += n

    def eject(self):
        if self.sheet:
            self.write("[EJECT %s]" % self.sheet[0])
        self.sheet = None
        self.y = self.x = 0
        self.outside = False

    def data(self, b):
        if self.esc is not None:
            self.esc.append(b)
            if len(self.esc) == 1 and b in b"xlJ":
                return
            if self.esc[0] == ord("l"):
                self.margin = self.x = b * CHAR
            elif self.esc[0] == ord("J"):
                self.feed(b * 240 // 216)
            self.esc = None
        elif b == 0x1B:
            self.esc = bytearray()
        elif b == 0x0A:
            self.flush(True)
            self.y += LINE
            self.x = self.margin
        elif b == 0x0D:
            self.x = self.margin
        elif b == 0x0C:
            self.flush(False)
            self.eject()
        elif b >= 0x20:
            if self.x + CHAR > SHEET_WIDTH:
                self.outside = True
            else:
                self.line.append(b)
            self.x += CHAR

    # ---------------------------------------------------------------- commands
    def byte(self, b):
        if self.cmd is None:
            if b == 0x1C and self.esc is None:
                self.cmd = bytearray()
                self.quote = False
            else:
                self.data(b)
            return b""
        if not self.quote:
            if b == 0x22:
                self.quote = True
                return b""
            self.cmd = None
            return self.byte(b)
        if b == 0x22 and not (self.cmd[:1] == b"4" and len(self.cmd) < 14):
            body, self.cmd = bytes(self.cmd), None
            self.flush(False)
            log("adapter <", body)
            a = self.command(body)
            log("adapter >", a)
            return a
        self.cmd.append(b)
        return b""

    def command(self, body):
        c, arg = body[:1], body[1:]
        if c == b"0":
            self.load_waits = False
            self.eject()
            self.margin = 0
            return self.answer(S_OK)
        if c in (b"1", b"\r"):
            return self.answer(self.status())
        if c == b"\x0c":
            return bytes([STX]) + (str(SHEET_LEN).encode() if self.sheet else b"0") + bytes([ETX])
        if c == b"2":
            if self.sheet:
                return self.answer(self.status())
            if not self.blanks:
                self.load_waits = True
                return b""
            return self.load()
        if c == b"4" and len(arg) == 13:
            if self.status() in (S_NOSHEET, S_EDGE):
                return self.answer(self.status())
            code = arg.decode("cp1251")
            self.sheet[1].append((self.y, self.x, code))
            self.write("[BAR %s]" % code)
            return self.answer(S_OK)
        if c == b"5" and not arg:
            return self.read_bar()
        if c == b"6":
            return self.position(arg)
        if c == b"7" and len(arg) == 3 and arg.isdigit():
            v = int(arg)
            if v > SHEET_WIDTH:
                return self.answer(S_OUTSIDE)
            self.margin = self.x = v
            return self.answer(S_OK)
        if c == b"8" and len(arg) == 1:
            return self.answer(S_OK)
        return self.answer(S_BAD)

    def load(self):
        no = ean13("%012d" % self.next_no)
        self.next_no += 1
        self.sheet = [no, [(BAR_K_Y, BAR_X, no), (SHEET_LEN - BAR_T_D, BAR_X, no)]]
        self.y, self.x, self.outside, self.load_waits = 0, self.margin, False, False
        self.write("[SHEET %s]" % no)
        return self.answer(S_OK)

    def read_bar(self):
        if not self.sheet:
            return self.answer(B_NONE)
        seen = [c for (y, x, c) in self.sheet[1]
                if abs(y - self.y) <= NEAR_Y and abs(x - self.x) <= NEAR_X]
        if not seen:
            return self.answer(B_NONE)
        if len(seen) > 1:
            return self.answer(B_SCAN)
        code = seen[0]
        if len(code) != 13 or not code.isdigit():
            return self.answer(B_LEN)
        if ean13(code[:12]) != code:
            return self.answer(B_CHECK)
        return self.answer(S_OK, code.encode())

    def position(self, arg):
        y, x = self.y, self.x
        if arg[:1] == b";":
            arg = arg[1:]
        elif len(arg) >= 5 and arg[:1] in b"01" and arg[1:5].isdigit():
            v = int(arg[1:5])
            y = v if arg[:1] == b"1" else SHEET_LEN - v
            arg = arg[5:]
        else:
            return self.answer(S_BAD)
        if arg == b";":
            pass
        elif len(arg) == 3 and arg.isdigit():
            x = int(arg)
        else:
            return self.answer(S_BAD)
        if not self.sheet:
            return self.answer(S_NOSHEET)
        if y < 0 or y > SHEET_LEN - EDGE or x > SHEET_WIDTH:
            return self.answer(S_OUTSIDE)
        self.y, self.x, self.outside = y, x, False
        return self.answer(S_OK)


# ==================================================================== RFID reader
R_OK, R_NOTAG, R_AUTH, R_KEY, R_NOTAUTH, R_WRITE, R_SHORT, R_UNKNOWN, R_CHIPOFF = \
    0x00, 0xFF, 0xFC, 0xF7, 0xF6, 0xF1, 0xF4, 0xE9, 0xE8


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return crc ^ 0xFFFF


def frame(body):
    crc = crc16(body)
    out = bytearray([0xFD])
    for b in bytes(body) + bytes([crc & 0xFF, crc >> 8]):
        out += bytes([0xFF, ~b & 0xFF]) if b >= 0xFD else bytes([b])
    out.append(0xFE)
    return bytes(out)


class Card:
    def __init__(self, uid):
        self.uid = bytes(uid)
        self.state = "idle"
        self.auth = None
        bcc = 0
        for b in uid:
            bcc ^= b
        self.blocks = [bytearray(16) for _ in range(64)]
        self.blocks[0][:] = self.uid + bytes([bcc, 0x08, 0x04, 0x00]) + bytes(range(0x61, 0x69))
        for s in range(16):
            self.blocks[s * 4 + 3][:] = b"\xff" * 6 + b"\xff\x07\x80\x69" + b"\xff" * 6

    def reset(self):
        self.state, self.auth = "idle", None


class Reader:
    KNOWN = {0x04, 0x05, 0x07, 0x0E, 0x10, 0x15, 0x16, 0x17, 0x18, 0x19, 0x1A, 0x1D, 0x20, 0x22,
             0x43, 0x44, 0x51, 0x64}
    NEED = {0x51: 1, 0x20: 2, 0x05: 1, 0x07: 3, 0x44: 1, 0x16: 6, 0x17: 8,
            0x18: 18, 0x15: 7, 0x19: 1, 0x1A: 17}

    def __init__(self, cards):
        self.cards = [Card(u) for u in cards]
        self.chip = self.field = True
        self.mode = 0
        self.e2 = {}

    def field_cycle(self, on):
        for c in self.cards:
            c.reset()
        self.field = on

    def active(self):
        return next((c for c in self.cards if c.state == "active"), None)

    def select(self, card):
        for c in self.cards:
            if c.state == "active":
                c.reset()
        card.state, card.auth = "active", None
        return bytes([0x04, 0x00, 0x08, len(card.uid)]) + card.uid

    def request(self, body):
        nb, cmd, d = body[1], body[2], body[3:]
        log("reader <", body.hex(" "))
        st, data = self.command(cmd, d)
        ans = bytes([0, nb, cmd, st]) + data
        log("reader >", ans.hex(" "))
        return frame(ans)

    def command(self, cmd, d):
        if cmd not in self.KNOWN:
            return R_UNKNOWN, b""
        if len(d) < self.NEED.get(cmd, 0):
            return R_SHORT, b""
        if cmd == 0x04:
            self.chip = False
            self.field_cycle(False)
        elif cmd == 0x10:
            if not self.chip:
                self.chip = True
                self.field_cycle(True)
        elif cmd == 0x0E:
            return R_OK, bytes([self.mode, (0x80 if self.chip else 0) | (0x40 if self.field else 0)])
        elif cmd in (0x05, 0x07):
            pass
        elif cmd == 0x64:
            return R_OK, b"STAND-IN RC 1.0"
        elif cmd == 0x22:
            return R_OK, b"\x19\x57\x00\x01"
        elif cmd == 0x16:
            k = bytearray()
            for b in d[:6]:
                for n in (b >> 4, b & 0x0F):
                    k.append(((~n & 0x0F) << 4) | n)
            return R_OK, bytes(k)
        elif cmd == 0x17:
            if d[0] not in (0x60, 0x61):
                return R_KEY, b""
            self.e2[(d[0], d[1])] = bytes(d[2:8])
        elif not self.chip:
            return R_CHIPOFF, b""
        elif cmd == 0x51:
            self.mode = d[0]
            self.field = True
        elif cmd == 0x20:
            self.field_cycle(True)
        elif not self.field:
            return R_NOTAG, b""
        elif cmd == 0x43:
            card = next((c for c in self.cards if c.state == "idle"), None)
            return (R_OK, self.select(card)) if card else (R_NOTAG, b"")
        elif cmd == 0x44:
            card = next((c for c in self.cards if c.uid == bytes(d[1:1 + d[0]])), None)
            return (R_OK, self.select(card)) if card else (R_NOTAG, b"")
        else:
            return self.card_command(cmd, d)
        return R_OK, b""

    def card_command(self, cmd, d):
        card = self.active()
        if not card:
            return R_NOTAG, b""
        if cmd == 0x1D:
            card.state, card.auth = "halt", None
            return R_OK, b""
        if cmd in (0x15, 0x18):
            if cmd == 0x15:
                key, block = self.e2.get((d[0], d[5])), d[6]
                if key is None:
                    return R_KEY, b""
            else:
                c = d[5:17]
                if any((b >> 4) != (~b & 0x0F) for b in c):
                    return R_KEY, b""
                key = bytes(((c[2 * i] & 0x0F) << 4) | (c[2 * i + 1] & 0x0F) for i in range(6))
                block = d[17]
            if d[0] not in (0x60, 0x61) or block > 63:
                return R_KEY, b""
            trailer = card.blocks[block // 4 * 4 + 3]
            stored = trailer[0:6] if d[0] == 0x60 else trailer[10:16]
            card.auth = None
            if bytes(d[1:5]) != card.uid[-4:] or bytes(stored) != key:
                return R_AUTH, b""
            card.auth = block // 4
            return R_OK, b""
        block = d[0]
        if block > 63 or card.auth != block // 4:
            return R_NOTAUTH, b""
        if cmd == 0x19:
            data = bytearray(card.blocks[block])
            if block % 4 == 3:
                data[0:6] = bytes(6)
            return R_OK, bytes(data)
        if block == 0:
            return R_WRITE, b""
        card.blocks[block][:] = d[1:17]
        return R_OK, b""


# ==================================================================== the line
class Device:
    def __init__(self, adapter, reader):
        self.adapter, self.reader = adapter, reader
        self.buf = bytearray()

    def pending(self):
        return bool(self.buf)

    def frame_at_start(self, final):
        """None: not a frame; "more": wait for bytes; else (length, answer)."""
        buf = self.buf
        i = 1 if buf[0] == 0xAA else 0
        if len(buf) <= i:
            return None if final else "more"
        if buf[i] != 0xFD:
            return None
        end = buf.find(0xFE, i + 1)
        if end < 0:
            return None if final or len(buf) > 1100 else "more"
        body, j = bytearray(), i + 1
        while j < end:
            b = buf[j]
            if b == 0xFF:
                j += 1
                if j >= end:
                    return None
                b = ~buf[j] & 0xFF
            body.append(b)
            j += 1
        if len(body) < 5 or body[0] != 0 or crc16(body[:-2]) != body[-2] | body[-1] << 8:
            log("not a frame:", bytes(buf[:end + 1]).hex(" "))
            return None
        return end + 1, self.reader.request(body[:-2])

    def feed(self, data, final=False):
        self.buf += data
        out = bytearray()
        while self.buf:
            b = self.buf[0]
            if self.adapter.idle() and b in (0xAA, 0xFD):
                r = self.frame_at_start(final)
                if r == "more":
                    break
                if r:
                    del self.buf[:r[0]]
                    out += r[1]
                    continue
            del self.buf[0]
            if b == 0xFF and self.adapter.idle() and self.adapter.load_waits:
                log("adapter < FF (abort load)")
                out += self.adapter.abort_load()
            else:
                out += self.adapter.byte(b)
        return bytes(out)


def main():
    global verbose
    p = argparse.ArgumentParser(description="Stand-in for the printer adapter and the RFID reader.")
    p.add_argument("--link", required=True, help="path of the symbolic link to the pty")
    p.add_argument("--print-file", help="file that receives what is printed")
    p.add_argument("--no-blank", action="store_true", help="no blank to load: loads time out")
    g = p.add_mutually_exclusive_group()
    g.add_argument("--no-card", action="store_true", help="no card in the reader's field")
    g.add_argument("--two-cards", action="store_true", help="two cards in the field")
    p.add_argument("-v", "--verbose", action="store_true", help="log the traffic on stderr")
    a = p.parse_args()
    verbose = a.verbose

    cards = [] if a.no_card else [b"\x4b\xfd\x19\xa2"] + ([b"\x8e\x03\xff\x5c"] if a.two_cards else [])
    dev = Device(Adapter(not a.no_blank, a.print_file), Reader(cards))

    master, slave = os.openpty()
    tty.setraw(slave)
    name = os.ttyname(slave)
    if os.path.islink(a.link):
        os.unlink(a.link)
    os.symlink(name, a.link)

    def stop(*_):
        if os.path.islink(a.link) and os.readlink(a.link) == name:
            os.unlink(a.link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready", flush=True)

    while True:
        r, _, _ = select.select([master], [], [], 0.2 if dev.pending() else None)
        out = dev.feed(os.read(master, 4096)) if r else dev.feed(b"", final=True)
        while out:
            out = out[os.write(master, out):]


if __name__ == "__main__":
    main()
