#!/usr/bin/env python3
"""Stands in for the RovoCam, a VISCA camera on a serial line (Camera.cs, VISCAHelper.cs).

Makes a pseudo-terminal, links its device at LINK (default /tmp/visca-camera) and answers VISCA
there as camera 1: address set, interface clear, commands (ACK then completion) and inquiries,
all from its own settings, which the commands change. Received frames, pan/tilt and zoom are
logged to stdout. Point the program at it with the setting VISCASerialPort=LINK; under Mono the
program needs ptyshim.c preloaded.  Usage: python3 visca_camera.py [LINK]
"""
import copy, os, sys, tty

ON, OFF = 0x02, 0x03


def nibbles(value):
    return [(value >> shift) & 0x0F for shift in (12, 8, 4, 0)]


def signed(nibs):
    value = (nibs[0] << 12) | (nibs[1] << 8) | (nibs[2] << 4) | nibs[3]
    return value - 0x10000 if value >= 0x8000 else value


# Each setting under the bytes that name it in a command (8x 01 NAME VALUE FF) and an inquiry (8x 09 NAME FF).
settings = {
    (0x04, 0x00): [ON],                                  # power
    (0x04, 0x39): [0x00],                                # exposure mode: auto
    (0x04, 0x4B): nibbles(0x11),                         # iris: F1.8
    (0x04, 0x4A): nibbles(0x06),                         # shutter: 1/60
    (0x04, 0x4C): nibbles(0x01),                         # gain: 0 dB
    (0x04, 0x38): [ON],                                  # auto focus
    (0x04, 0x48): nibbles(0x4B2B),                       # focus: 1000 mm
    (0x04, 0x06): [0x03],                                # zoom mode: optical
    (0x04, 0x47): nibbles(0),                            # zoom position: wide end
    (0x04, 0x34): [OFF],                                 # stabilizer
    (0x04, 0x53): [0x00],                                # noise reduction level
    (0x05, 0x53): [0x00, 0x00],                          # noise reduction 2D, 3D levels
    (0x04, 0x35): [0x00],                                # white balance: auto
    (0x04, 0x33): [OFF],                                 # backlight
    (0x04, 0x01): [OFF],                                 # IR cut filter
    (0x04, 0x15): [OFF],                                 # on-screen display
    (0x04, 0x66): [OFF],                                 # picture flip
    (0x04, 0x61): [OFF],                                 # left/right reverse
    (0x04, 0x75): [OFF],                                 # video mute
    (0x04, 0x22): nibbles(1),                            # camera ID
    (0x04, 0x3F): [0x00],                                # last preset
    (0x04, 0x24, 0x60): [0, 0],                          # register: digital output
    (0x04, 0x24, 0x72): [0, 0],                          # register: monitoring mode
    (0x7E, 0x04, 0x7D): [0x00],                          # color bars
    (0x7E, 0x06, 0x00): [OFF],                           # ePTZ mode
    (0x7E, 0x06, 0x20): [0, 0] + nibbles(0) + nibbles(0),  # ePTZ pan, tilt
}
presets = {}
zoom_max = {0x02: 0x7AC0, 0x03: 0x4000, 0x04: 0x59C0}   # by zoom mode: digital, optical, super
zoom_step = 0                                            # per position inquiry while a continuous zoom runs


def is_on(name):
    return settings[name][0] == ON


def inquiry(name):
    if name == (0x7E, 0x7E, 0x01):                      # camera block: white balance, backlight
        data = [0] * 13
        data[4] = settings[(0x04, 0x35)][0]
        data[7] = is_on((0x04, 0x33)) << 2
        return data
    if name == (0x7E, 0x7E, 0x02):                      # other block: power, stabilizer, IR cut, reverse, mute, display
        data = [0] * 13
        data[0] = is_on((0x04, 0x00))
        data[1] = is_on((0x04, 0x34)) << 6 | is_on((0x04, 0x01)) << 4 | is_on((0x04, 0x61)) << 2
        data[2] = is_on((0x04, 0x75)) << 4 | is_on((0x04, 0x15)) << 2
        return data
    if name == (0x04, 0x47) and zoom_step:
        position = signed(settings[name]) + zoom_step
        position = max(0, min(zoom_max.get(settings[(0x04, 0x06)][0], 0x4000), position))
        settings[name] = nibbles(position)
        print('zoom position', position, flush=True)
    return settings.get(name)


def command(frame):
    global zoom_step, settings
    name = tuple(frame[2:5] if frame[2] == 0x7E or frame[3] == 0x24 else frame[2:4])
    value = list(frame[len(name) + 2:-1])
    if name == (0x04, 0x07):                            # continuous zoom: 00 stop, 2p tele, 3p wide (speed p)
        zoom_step = {0x2: 1, 0x3: -1}.get(value[0] >> 4, 0) * 0x400 * ((value[0] & 0x0F) + 1)
        print('zoom', 'tele' if zoom_step > 0 else 'wide' if zoom_step < 0 else 'stop', flush=True)
    elif name == (0x04, 0x3F):                          # memory: 00 reset, 01 set, 02 recall
        action, slot = value
        if action == 0x00:
            presets.pop(slot, None)
        elif action == 0x01:
            presets[slot] = copy.deepcopy(settings)
        elif slot in presets:
            settings = copy.deepcopy(presets[slot])
        settings[name] = [slot]
    elif name in ((0x04, 0x10), (0x04, 0x19)):           # white balance trigger, initialize
        pass
    elif name in settings and len(value) == len(settings[name]):
        settings[name] = value
        if name == (0x7E, 0x06, 0x20):
            print('pan', signed(value[2:6]), 'tilt', signed(value[6:10]), flush=True)
        elif name == (0x04, 0x47):
            print('zoom position', signed(value), flush=True)
    else:
        return False
    return True


def answer(frame):
    reply = ((frame[0] & 0x07) + 8) << 4               # camera n answers as (n + 8) << 4
    if frame[:2] == bytes([0x88, 0x30]):                 # address set: the next free address goes on
        return [bytes([0x88, 0x30, frame[2] + 1, 0xFF])]
    if frame[1:4] == bytes([0x01, 0x00, 0x01]):          # interface clear
        return [bytes([reply, 0x50, 0xFF])]
    if frame[1] == 0x01 and command(frame):
        return [bytes([reply, 0x41, 0xFF]), bytes([reply, 0x51, 0xFF])]
    if frame[1] == 0x09:
        data = inquiry(tuple(frame[2:-1]))
        if data is not None:
            return [bytes([reply, 0x50] + data + [0xFF])]
    return [bytes([reply, 0x60, 0x02, 0xFF])]          # syntax error


link = sys.argv[1] if len(sys.argv) > 1 else '/tmp/visca-camera'
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
print('VISCA camera on', link, flush=True)
pending = b''
while True:
    pending += os.read(master, 64)
    while b'\xff' in pending:
        frame, pending = pending[:pending.index(b'\xff') + 1], pending[pending.index(b'\xff') + 1:]
        print('recv', frame.hex(' '), flush=True)
        for reply in answer(frame):
            os.write(master, reply)
