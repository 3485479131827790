/*
 * Modem lines for a pseudo-terminal, for use with the device stand-in (device_standin.py).
 *
 * A pty has no modem lines: ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail on it, and Mono's
 * SerialPort.Open fails with them (it sets DTR and RTS).  Preloaded, this library answers
 * those four requests itself when the real ioctl fails with ENOTTY or EINVAL on a terminal:
 * DTR and RTS read back as the program set them, CTS, DSR and DCD read as on (a device that
 * is there and ready), RI as off.  The state is one per process.
 *
 *   gcc -shared -fPIC -o ptyshim.so stubs/ptyshim.c -ldl
 *   LD_PRELOAD=$PWD/ptyshim.so mono BlankPrinter.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
   static int (*real_ioctl)(int, unsigned long, ...);
   va_list ap;
   void *arg;
   int r, e, *p;

   va_start(ap, request);
   arg = va_arg(ap, void *);
   va_end(ap);
   if (!real_ioctl)
      real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
   r = real_ioctl(fd, request, arg);
   if (r != -1)
      return r;
   e = errno;
   if ((e != ENOTTY && e != EINVAL) || !isatty(fd))
   {
      errno = e;
      return r;
   }
   p = (int *)arg;
   switch (request)
   {
   case TIOCMGET:
      *p = lines;
      return 0;
   case TIOCMSET:
      lines = (lines & ~(TIOCM_DTR | TIOCM_RTS)) | (*p & (TIOCM_DTR | TIOCM_RTS));
      return 0;
   case TIOCMBIS:
      lines |= *p & (TIOCM_DTR | TIOCM_RTS);
      return 0;
   case TIOCMBIC:
      lines &= ~(*p & (TIOCM_DTR | TIOCM_RTS));
      return 0;
   }
   errno = e;
   return r;
}
