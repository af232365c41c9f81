/*
 * Stand-in for a serial port's hardware, loaded with LD_PRELOAD under Mono.
 * The CNC machine's line here is a pseudo-terminal pair made by socat. A pseudo-terminal has no
 * modem lines (DTR, RTS, CTS, DSR), and it keeps 8-bit frames without parity: the kernel ignores
 * a 7-bit or parity setting, and glibc's tcsetattr then reports EINVAL. Mono's SerialPort sets
 * both when it opens a port, so Open throws. This library answers the modem-line ioctls with
 * success on a terminal that refuses them (TIOCMGET reads all lines low), and accepts a frame
 * setting that such a terminal did not take; bytes still pass as they are. Every other call goes
 * to the real function.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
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

int tcsetattr(int fd, int action, const struct termios *settings)
{
    static int (*real_tcsetattr)(int, int, const struct termios *) = 0;
    struct termios kept;
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    result = real_tcsetattr(fd, action, settings);
    if (result == -1 && errno == EINVAL && tcgetattr(fd, &kept) == 0 &&
        (kept.c_cflag & ~(CSIZE | PARENB | PARODD)) == (settings->c_cflag & ~(CSIZE | PARENB | PARODD)))
        return 0;
    return result;
}
