/* Stand-in for the serial device's modem lines: a pty has none and answers ENOTTY when Mono
 * opens the port and sets RTS. Where a TIOCM* request fails that way, this answers as a port
 * whose modem lines are all low; every other ioctl passes through. Built and preloaded by loopback. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET
                                       || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
