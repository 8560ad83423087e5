#!/usr/bin/env python3
"""Stand-in for a CureLog device: an emulator on a pseudo-terminal whose other end is linked as
/dev/ttyUSB<n>, answering the serial protocol that steuerungDatenlogger speaks.

    python3 curelog_device.py DATA.json [LINK]

DATA.json holds the device info, the channels (name, range, calibration factor), the settings and
the stored measurements (start time, rate index, values per channel in mW/cm²; "corrupt": true
makes one unreadable); sample.json beside this file is an example. LINK defaults to the first
free /dev/ttyUSB<n>. The link is printed once the device answers, then every command it answers;
the link is removed when the device stops (SIGTERM, SIGINT).
"""
import json
import os
import select
import signal
import sys
import tty
from datetime import datetime

SPS = [1, 40, 80, 125, 200, 500, 1000, 2000]


class Device:
    def __init__(self, data):
        self.info = data
        self.channels = data["channels"]
        self.measurements = data["measurements"]
        self.clock = None
        self.date = None
        self.checksum = "0 0"

    def counts_per_unit(self, channel):
        """The program turns a raw sample into mW/cm² with calibration · range / 2^23."""
        return 2 ** 23 / (channel["calibration"] * channel["range"])

    def encode(self, value, channel):
        """A 3-byte sample as convertRawData decodes it: 21 significant bits, gain index 0."""
        raw = int(round(value * self.counts_per_unit(channel))) & ~7
        raw = max(-2 ** 23, min(2 ** 23 - 8, raw)) & 0xFFFFFF
        return bytes([raw >> 16, (raw >> 8) & 0xFF, raw & 0xFF])

    def info01(self):
        d = self.info
        fields = [d["serial"], d["firmware"], d["type"], d["rateIndex"], len(self.measurements),
                  "%s%%" % d["battery"], len(self.channels), 0, 0, d["language"], "%d%%" % d["storage"],
                  "%.3f" % d["threshold"], 0, d["deleteOld"], 0, d["deviceType"]]
        return "\t".join(str(f) for f in fields)

    def info02(self):
        return "\t".join("%s\t%d\t%.6f" % (c["name"], c["range"], c["calibration"]) for c in self.channels)

    def measurement(self, number):
        if 1 <= number <= len(self.measurements):
            return self.measurements[number - 1]
        return None

    def info_mess(self, number):
        m = self.measurement(number)
        if m is None or m.get("corrupt"):
            return "NACK"
        rate = SPS[m["rateIndex"]]
        peaks = ["%.3f" % max(values) for values in m["values"]]
        doses = ["%.3f" % (sum(values) / rate) for values in m["values"]]
        start = datetime.strptime(m["start"], "%Y-%m-%d %H:%M:%S")
        fields = [m["rateIndex"]] + peaks + doses + [len(m["values"][0]) * len(self.channels) * 3,
                  "%02d" % start.hour, "%02d" % start.minute, "%02d" % start.second,
                  "%02d" % start.day, "%02d" % start.month, start.year, "%.3f" % self.info["threshold"]]
        return "\t".join(str(f) for f in fields)

    def transfer(self, number):
        """The raw samples, interleaved by channel; the checksum covers what was sent."""
        m = self.measurement(number)
        data = b""
        if m is not None:
            # Each value is encoded once per channel: a full memory holds millions of samples.
            encoded = {(ch, v): self.encode(v, c) for ch, c in enumerate(self.channels) for v in set(m["values"][ch])}
            data = b"".join(encoded[ch, m["values"][ch][i]]
                            for i in range(len(m["values"][0])) for ch in range(len(self.channels)))
        self.checksum = "%d %d" % (sum(data) % 255, len(data))
        return data

    def set_command(self, name, values):
        if name == "SetUhrzeit":
            self.clock = values[:3]
        elif name == "SetDate":
            self.date = values[:3]
        elif name == "SetSPS":
            self.info["rateIndex"] = int(values[0])
        elif name == "SetThreshold":
            self.info["threshold"] = float(values[0])
        elif name == "SetKalib":
            for channel, factor in zip(self.channels, values):
                channel["calibration"] = float(factor)
        elif name == "SetDeleteLastMeas":
            self.info["deleteOld"] = int(values[0])

    def answer(self, line):
        """The reply to one command line (bytes), or None for a line that is not a command."""
        if line in ("InfoNr:01?", "InfoNr:02?"):
            return (self.info01() if line.endswith("1?") else self.info02()).encode() + b"\r\n"
        if line.startswith("InfoMess:"):
            return self.info_mess(int(line[9:])).encode() + b"\r\n"
        if line.startswith("TransfMeas:"):
            return self.transfer(int(line[11:]))
        if line.startswith("GetCheckSumme:"):
            return self.checksum.encode() + b"\r\n"
        if line == "EraseFlash!":
            self.measurements.clear()
            return b"ACK\r\n"
        name, _, rest = line.partition(":")
        if name in ("SetUhrzeit", "SetDate", "SetSPS", "SetThreshold", "SetKalib", "SetDeleteLastMeas"):
            self.set_command(name, [v for v in rest.split("\t") if v.strip()])
            return b"ACK\r\n"
        return None


def free_link():
    n = 0
    while os.path.lexists("/dev/ttyUSB%d" % n):
        n += 1
    return "/dev/ttyUSB%d" % n


def main():
    with open(sys.argv[1], encoding="utf-8") as f:
        device = Device(json.load(f))
    link = sys.argv[2] if len(sys.argv) > 2 else free_link()
    master, slave = os.openpty()
    tty.setraw(slave)
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        if os.path.islink(link):
            os.unlink(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print(link, flush=True)
    pending = b""
    try:
        while True:
            select.select([master], [], [])
            pending += os.read(master, 4096)
            while b"\n" in pending:
                line, pending = pending.split(b"\n", 1)
                command = line.decode("latin-1").strip("\r")
                reply = device.answer(command)
                if reply is not None:
                    print(command, flush=True)
                reply = memoryview(reply or b"")
                while reply:
                    reply = reply[os.write(master, reply):]
    finally:
        stop()


if __name__ == "__main__":
    main()
