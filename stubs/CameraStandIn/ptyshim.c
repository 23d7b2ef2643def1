/* Lets Mono 6.8 open the camera stand-in's pseudo-terminal as a serial port. SerialPort.Open reads
   and sets the modem lines (TIOCMGET, TIOCMSET), which a pseudo-terminal does not have: the kernel
   answers ENOTTY and Open fails. Here those two calls succeed on a pseudo-terminal, with no lines
   set. Build: gcc -shared -fPIC -o /tmp/ptyshim.so ptyshim.c -ldl; run mono with
   LD_PRELOAD=/tmp/ptyshim.so. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	va_start(args, request);
	void *arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}
