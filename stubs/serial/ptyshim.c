/* Stand-in for serial hardware: lets Mono's SerialPort open a pseudo-terminal. */
/* A pty refuses the modem-line ioctls; Mono only uses TIOCMGET and TIOCMSET (for DTR/RTS). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	va_start(ap, req);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, req, arg);
	if (r == -1 && req == TIOCMGET)
		*(int *)arg = 0;
	return r == -1 && (req == TIOCMGET || req == TIOCMSET) ? 0 : r;
}
