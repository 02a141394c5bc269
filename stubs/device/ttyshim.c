/* Stand-in for the modem-control lines of a real serial port, loaded with LD_PRELOAD into the
 * program. The simulated device's port is a pty, which has no modem lines: the kernel answers
 * the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC requests with ENOTTY, and Mono's SerialPort then fails
 * to open it (it sets DTR and RTS when it opens a port). Here those requests succeed instead
 * (no line is up); every other ioctl, and every one that works, is left as it is. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
