/* LD_PRELOAD shim for Mono's SerialPort on a pseudo-terminal (the socat "cable" to the device stand-in).
 * A pty refuses the modem-control ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) that Mono issues for DTR/RTS,
 * so SerialPort.Open() fails with "Inappropriate ioctl for device". Only when the real call fails with ENOTTY
 * for one of those four requests, this keeps fake modem bits and returns 0. Everything else is passed through.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int fake_bits = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int result;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && arg) {
		switch (request) {
		case TIOCMGET: *(int *)arg = fake_bits; return 0;
		case TIOCMSET: fake_bits = *(int *)arg; return 0;
		case TIOCMBIS: fake_bits |= *(int *)arg; return 0;
		case TIOCMBIC: fake_bits &= ~*(int *)arg; return 0;
		}
	}
	return result;
}
