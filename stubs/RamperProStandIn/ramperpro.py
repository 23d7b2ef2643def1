#!/usr/bin/env python3
"""Stands in for the RamperPro device (RampperPro_daldaDex.cs, RPControlForm, RPLiveViewForm).

A WebSocket server on 127.0.0.1:PORT (default 18765) taking the device's two sub-protocols.
Control (ramperprocontrol-protocol): each RPRequest text {"requestType": "n", "eventType": "n"}
(WSrequestTypes, WSeventTypes numbers) is answered with the request and the device's status;
requestTriggerEvent (5) with eventStart (0) starts a time-lapse, with eventStop (1) stops it.
Preview (ramperpro-protocol): on connecting, the device takes a preview shot and sends its
RPImagePreview as text and the picture as a binary PNG frame.
Point the program at it with the setting RamperProAddress=127.0.0.1:PORT.
Usage: python3 ramperpro.py [PORT]
"""
import base64, hashlib, json, socket, struct, sys, threading, zlib

status = {'timelapse': 'stopped', 'shots': 0}
lock = threading.Lock()


def png(width, height, rgb):
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    rows = b''.join(b'\x00' + bytes(rgb) * width for _ in range(height))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', width, height, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(rows)) + chunk(b'IEND', b''))


def send(conn, opcode, data):
    size = len(data)   # all under 64 KiB
    header = bytes([0x80 | opcode, size]) if size < 126 else bytes([0x80 | opcode, 126]) + struct.pack('>H', size)
    conn.sendall(header + data)


def receive(conn, size):
    data = b''
    while len(data) < size:
        part = conn.recv(size - len(data))
        if not part:
            raise ConnectionError('closed')
        data += part
    return data


def receive_frame(conn):
    first, second = receive(conn, 2)
    size = second & 0x7F
    if size == 126:
        size = struct.unpack('>H', receive(conn, 2))[0]
    elif size == 127:
        size = struct.unpack('>Q', receive(conn, 8))[0]
    mask = receive(conn, 4) if second & 0x80 else b'\0\0\0\0'
    return first & 0x0F, bytes(b ^ mask[i % 4] for i, b in enumerate(receive(conn, size)))


def answer(text):
    try:
        request = json.loads(text)
        with lock:
            if request['requestType'] == '5' and request['eventType'] in ('0', '1'):
                status['timelapse'] = 'running' if request['eventType'] == '0' else 'stopped'
            return dict(request, **status)
    except (ValueError, KeyError, TypeError) as ex:
        return {'error': 'bad request: %s' % ex}


def preview(conn):
    with lock:
        status['shots'] += 1
        shot = status['shots']
    image = {'Exposure': '1/%d' % (50 * shot), 'ISO': '400', 'Shots': str(shot), 'NextShot': str(shot + 1),
             'FileName': 'preview%04d.png' % shot, 'FreeSpace': '12.5'}
    send(conn, 1, json.dumps({'images': [image], 'histogram1': [0, 0, 0, 0], 'histogram2': [], 'ramped': []}).encode())
    send(conn, 2, png(32, 24, ((40 * shot) % 256, 128, 200)))


def serve(conn):
    request = b''
    while b'\r\n\r\n' not in request:
        request += receive(conn, 1)
    headers = dict(line.split(': ', 1) for line in request.decode().split('\r\n')[1:] if ': ' in line)
    protocol = headers.get('Sec-WebSocket-Protocol', '')
    if protocol not in ('ramperpro-protocol', 'ramperprocontrol-protocol') or 'Sec-WebSocket-Key' not in headers:
        conn.sendall(b'HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\n\r\n')
        return
    accept = base64.b64encode(hashlib.sha1((headers['Sec-WebSocket-Key'] + '258EAFA5-E914-47DA-95CA-C5AB0DC85B11').encode()).digest())
    conn.sendall(b'HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n'
                 b'Sec-WebSocket-Accept: ' + accept + b'\r\nSec-WebSocket-Protocol: ' + protocol.encode() + b'\r\n\r\n')
    print('open', protocol, flush=True)
    if protocol == 'ramperpro-protocol':
        preview(conn)
    while True:
        opcode, data = receive_frame(conn)
        if opcode == 8:
            send(conn, 8, data[:2])
            return
        if opcode == 9:
            send(conn, 10, data)
        elif opcode == 1:
            print('recv', data.decode(), flush=True)
            send(conn, 1, json.dumps(answer(data.decode())).encode())


def client(conn):
    try:
        serve(conn)
    except (ConnectionError, OSError, ValueError):
        pass
    finally:
        conn.close()


server = socket.socket()
server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
server.bind(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 18765))
server.listen(5)
print('RamperPro on 127.0.0.1:%d' % server.getsockname()[1], flush=True)
while True:
    threading.Thread(target=client, args=(server.accept()[0],), daemon=True).start()
