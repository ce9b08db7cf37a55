/* Stands in for the lines of a real serial port (LD_PRELOAD library, libserialline.so) when the
   port is a pty. Mono's SerialPort sets RTS through TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC; a pty has
   no modem lines and fails them with ENOTTY: here they succeed (TIOCMGET reads 0). A pty has no
   parity either: Linux drops PARENB, and glibc's tcsetattr then fails with EINVAL once the pty
   keeps PARODD from an earlier open: here it is retried without parity. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, act, t);
    if (r == -1 && errno == EINVAL && (t->c_cflag & PARENB)) {
        struct termios noParity = *t;
        noParity.c_cflag &= ~(PARENB | PARODD);
        r = real(fd, act, &noParity);
    }
    return r;
}
