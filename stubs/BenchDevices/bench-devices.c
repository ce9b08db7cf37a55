/* Stands in for the bench's serial devices: makes ptys COM3 (unit control port), COM4 (internal
   supply), COM5 (PCM board) and COM6 (DIO base) in the working directory and answers as those
   devices do. DIO base: keeps its outputs; a channel whose supply switch (output 0-7) is on reads
   the internal supply's set voltage (28.00 V until set), 1.5 A and their product in W, an off
   channel reads 0 (Modbus reads, CRC-16). Internal supply: keeps its registers and answers each
   write with the standard write response. PCM board: returns each frame it is given. Unit port:
   no reply; its last frame is kept in unit.txt. Every frame received is logged to
   bench-devices.log. Runs until SIGTERM/SIGINT, or until its stdin closes when stdin is a pipe. */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

enum { UNIT, SUPPLY, PCM, DIO, NDEV };
static const char *names[NDEV] = { "COM3", "COM4", "COM5", "COM6" };
static int fds[NDEV], lens[NDEV];
static unsigned char bufs[NDEV][1024];
static unsigned short supplyRegs[0x10000];   /* internal supply registers */
static unsigned char dioOut[0x20];           /* DIO output states */
static FILE *logFile;
static volatile sig_atomic_t stop;

static unsigned short crc16(const unsigned char *d, int n)  /* CRC-16/Modbus */
{
    unsigned short crc = 0xFFFF;
    for (int i = 0; i < n; i++) {
        crc ^= d[i];
        for (int j = 0; j < 8; j++)
            crc = (crc & 1) ? (crc >> 1) ^ 0xA001 : crc >> 1;
    }
    return crc;
}

static int crcOk(const unsigned char *d, int n)
{
    unsigned short c = crc16(d, n - 2);
    return d[n - 2] == (c & 0xFF) && d[n - 1] == c >> 8;
}

static void logFrame(int dev, const unsigned char *d, int n, const char *what)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    char t[16];
    strftime(t, sizeof t, "%H:%M:%S", localtime(&ts.tv_sec));
    fprintf(logFile, "%s.%03ld %s", t, ts.tv_nsec / 1000000, names[dev]);
    for (int i = 0; i < n; i++)
        fprintf(logFile, " %02X", d[i]);
    fprintf(logFile, "  %s\n", what);
}

static void reply(int dev, unsigned char *d, int n, int withCrc)
{
    if (withCrc) {
        unsigned short c = crc16(d, n);
        d[n++] = c & 0xFF;
        d[n++] = c >> 8;
    }
    if (write(fds[dev], d, n) < 0)
        perror("write");
}

static unsigned short dioRegister(int reg)
{
    int ch = (reg - 0x70) % 8, on = reg >= 0x70 && reg < 0x88 && dioOut[ch];
    double volt = supplyRegs[0] / 100.0, curr = 1.5;
    if (!on) return 0;
    if (reg < 0x78) return (unsigned short)(volt * 100 + 0.5);  /* 0.01 V */
    if (reg < 0x80) return (unsigned short)(curr * 1000 + 0.5); /* mA */
    return (unsigned short)(volt * curr + 0.5);                 /* W */
}

/* Handles the frame at the start of the device's buffer; returns the bytes used, 0 if the frame
   is not complete yet. Bytes that start no known frame are dropped one by one. */
static int handle(int dev, unsigned char *b, int n)
{
    unsigned char r[300];
    char what[80];
    if (dev == UNIT) {           /* EB 90 frames, no reply; a frame ends where the next begins */
        int len = 2;
        while (len < n - 1 && !(b[len] == 0xEB && b[len + 1] == 0x90)) len++;
        if (len >= n - 1) len = n;
        logFrame(dev, b, len, b[0] == 0xEB && n > 1 && b[1] == 0x90 ? "unit control" : "?");
        FILE *state = fopen("unit.txt", "w");   /* the unit's last frame, read by the analyser stand-in */
        for (int i = 0; state && i < len; i++)
            fprintf(state, "%02X ", b[i]);
        if (state) fclose(state);
        return len;
    }
    if (dev == DIO && b[0] == 0x7E) {
        if (n < 8) return 0;
        if (b[1] != 0x7E || b[6] != 0x0D || b[7] != 0x0A) return 1;
        dioOut[b[4] & 0x1F] = b[5];
        snprintf(what, sizeof what, "output 0x%02X %s", b[4], b[5] ? "on" : "off");
        logFrame(dev, b, 8, what);
        return 8;
    }
    if (dev == DIO && b[0] == 0x01) {
        if (n < 8) return 0;
        if (b[1] != 0x03 || !crcOk(b, 8)) return 1;
        int reg = b[2] << 8 | b[3], cnt = b[5] > 64 ? 64 : b[5];
        snprintf(what, sizeof what, "read 0x%04X x%d", reg, cnt);
        logFrame(dev, b, 8, what);
        r[0] = 0x01; r[1] = 0x03; r[2] = 2 * cnt;
        for (int i = 0; i < cnt; i++) {
            unsigned short v = dioRegister(reg + i);
            r[3 + 2 * i] = v >> 8;
            r[4 + 2 * i] = v & 0xFF;
        }
        reply(dev, r, 3 + 2 * cnt, 1);
        return 8;
    }
    if (dev == SUPPLY && b[0] == 0x00) {
        if (n < 11) return 0;
        if (b[1] != 0x10 || b[5] != 1 || b[6] != 2 || !crcOk(b, 11)) return 1;
        int reg = b[2] << 8 | b[3];
        supplyRegs[reg] = b[7] << 8 | b[8];
        snprintf(what, sizeof what, "write 0x%04X = %u", reg, supplyRegs[reg]);
        logFrame(dev, b, 11, what);
        memcpy(r, b, 6);
        reply(dev, r, 6, 1);
        return 11;
    }
    if (dev == PCM && b[0] == 0xF0) {
        if (n < 6) return 0;
        if (b[1] != 0x0F) return 1;
        int len = 6 + b[5];
        if (n < len) return 0;
        logFrame(dev, b, len, b[2] == 0x02 ? "setting" : b[2] == 0x03 ? "send" : "?");
        memcpy(r, b, len);
        usleep(10000);           /* the frames' time on the line and the board's answer */
        reply(dev, r, len, 0);   /* loop-back: the board returns each frame it is given */
        return len;
    }
    logFrame(dev, b, 1, "dropped");
    return 1;
}

static void onSignal(int s) { stop = 1; }

int main(void)
{
    int pipeIn;
    struct stat st;
    struct pollfd p[NDEV + 1];
    logFile = fopen("bench-devices.log", "a");
    if (!logFile) { perror("bench-devices.log"); return 1; }
    setvbuf(logFile, NULL, _IOLBF, 0);
    supplyRegs[0] = 2800;   /* 28.00 V until set */
    signal(SIGTERM, onSignal);
    signal(SIGINT, onSignal);
    signal(SIGHUP, onSignal);
    for (int i = 0; i < NDEV; i++) {
        struct termios t;
        fds[i] = posix_openpt(O_RDWR | O_NOCTTY);
        if (fds[i] < 0 || grantpt(fds[i]) || unlockpt(fds[i])) { perror("pty"); return 1; }
        const char *slave = ptsname(fds[i]);
        open(slave, O_RDWR | O_NOCTTY);   /* held open so that a client's close is no hang-up */
        tcgetattr(fds[i], &t);
        cfmakeraw(&t);
        tcsetattr(fds[i], TCSANOW, &t);
        unlink(names[i]);
        if (symlink(slave, names[i])) { perror(names[i]); return 1; }
        p[i].fd = fds[i];
        p[i].events = POLLIN;
    }
    pipeIn = fstat(0, &st) == 0 && S_ISFIFO(st.st_mode);
    p[NDEV].fd = pipeIn ? 0 : -1;
    p[NDEV].events = POLLIN;
    fprintf(logFile, "bench devices ready (pid %d)\n", (int)getpid());
    while (!stop) {
        if (poll(p, NDEV + 1, -1) < 0) continue;
        if (p[NDEV].revents) {
            char c[64];
            if (read(0, c, sizeof c) <= 0) break;
        }
        for (int i = 0; i < NDEV; i++) {
            if (!(p[i].revents & POLLIN)) continue;
            int k = read(fds[i], bufs[i] + lens[i], sizeof bufs[i] - lens[i]);
            if (k <= 0) continue;
            lens[i] += k;
            int used;
            while (lens[i] > 0 && (used = handle(i, bufs[i], lens[i])) > 0) {
                lens[i] -= used;
                memmove(bufs[i], bufs[i] + used, lens[i]);
            }
        }
    }
    for (int i = 0; i < NDEV; i++)
        unlink(names[i]);
    fprintf(logFile, "bench devices stopped\n");
    return 0;
}
