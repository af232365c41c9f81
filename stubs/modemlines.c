/*
 * Stand-in for a serial port's modem lines, loaded with LD_PRELOAD under Mono.
 * The CNC machine's line here is a pseudo-terminal made by socat, and a pseudo-terminal has no
 * DTR, RTS, CTS or DSR: Mono's SerialPort sets DTR and RTS when it opens a port, and the ioctl
 * fails, so Open throws. This answers the modem-line ioctls with success on a terminal that
 * refuses them (TIOCMGET reads all lines low); every other call goes to the real ioctl.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
