/* Stand-in for a serial port's modem-control lines on a pseudo-terminal (part of the device stand-in).
 * Mono's SerialPort.Open sets DTR/RTS through TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty
 * refuses (ENOTTY/EINVAL). Preloaded into mono, this lets those four requests succeed on a pty;
 * every other ioctl, and every fd where the real call works, is passed through unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
        if (req == TIOCMGET) {
            if (arg)
                *(int *)arg = 0;
            errno = 0;
            return 0;
        }
        if (req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC) {
            errno = 0;
            return 0;
        }
    }
    return r;
}
