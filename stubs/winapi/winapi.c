/* Stand-in for the Win32 entry points the program calls that Mono lacks (kernel32, user32,
   shell32), sent here by the dllmap in the program's .config. Only the clock does real work;
   the others report nothing found, nothing registered or failure. */
#include <stdint.h>
#include <time.h>

/* kernel32: a monotonic counter in nanoseconds. */
int QueryPerformanceCounter(int64_t *count)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    *count = (int64_t)ts.tv_sec * 1000000000 + ts.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}

/* user32: there are no Win32 windows or carets to act on. */
int HideCaret(void *hwnd) { return 0; }
void *FindWindow(const char *className, const char *windowName) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }

/* shell32: no shell notifications; a PIDL never resolves to a path. */
unsigned int SHChangeNotifyRegister(void *hwnd, int sources, unsigned int events, unsigned int msg, int count, void *entries) { return 0; }
int SHGetPathFromIDList(void *pidl, void *path) { return 0; }
