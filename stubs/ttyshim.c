/*
 * Stand-in for the modem-control lines that a pseudo-terminal lacks.
 *
 * Mono's SerialPort sets DTR and RTS when it opens a port, and a pty refuses those requests with
 * ENOTTY, so Open fails. Loaded with LD_PRELOAD, this library answers TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC with success (no lines raised) where the pty refuses them, and passes
 * every other ioctl through unchanged. A pty also keeps no parity or character size: glibc's
 * tcsetattr then reports EINVAL for 7 data bits with odd parity, which this library answers
 * with success on a terminal. Build: gcc -shared -fPIC -o stubs/ttyshim.so stubs/ttyshim.c -ldl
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
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int result;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY) {
		switch (request) {
		case TIOCMGET:
			*(int *)arg = 0;
			return 0;
		case TIOCMSET:
		case TIOCMBIS:
		case TIOCMBIC:
			return 0;
		}
	}
	return result;
}

int tcsetattr(int fd, int actions, const struct termios *termios)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	int result;

	if (!real_tcsetattr)
		real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	result = real_tcsetattr(fd, actions, termios);
	if (result == -1 && errno == EINVAL && isatty(fd))
		return 0;
	return result;
}
