/* ptyshim: stand-in glue so Mono 6.8 can open a pseudo-terminal as a serial port.
 * Mono's SerialPort open calls TIOCMGET/TIOCMSET/... and, for the non-standard 115000 baud,
 * TIOCGSERIAL/TIOCSSERIAL; a pty answers these with ENOTTY, so the open fails (mono/mono#21203).
 * This LD_PRELOAD library calls the real ioctl first and only when that failed with ENOTTY on a
 * pty slave (char major 136-143) for one of those requests does it report success.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <linux/serial.h>

static int modem_bits = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

static int is_pty_slave(int fd)
{
	struct stat st;
	return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
	       major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r, saved;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, request, arg);
	if (r != -1 || errno != ENOTTY)
		return r;
	saved = errno;
	if (!is_pty_slave(fd)) {
		errno = saved;
		return r;
	}
	switch (request) {
	case TIOCMGET:
		*(int *)arg = modem_bits;
		return 0;
	case TIOCMSET:
		modem_bits = (modem_bits & ~(TIOCM_DTR | TIOCM_RTS)) | (*(int *)arg & (TIOCM_DTR | TIOCM_RTS));
		return 0;
	case TIOCMBIS:
		modem_bits |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
		return 0;
	case TIOCMBIC:
		modem_bits &= ~(*(int *)arg & (TIOCM_DTR | TIOCM_RTS));
		return 0;
	case TIOCGSERIAL: {
		struct serial_struct *ss = arg;
		memset(ss, 0, sizeof *ss);
		ss->baud_base = 115200;
		ss->custom_divisor = 1;
		return 0;
	}
	case TIOCSSERIAL:
		return 0;
	}
	errno = saved;
	return r;
}
