/*
 * STAND-IN for the Windows desktop (user32.dll / kernel32.dll), not part of WallpaperChanger.
 * Exports the Win32 functions that NativeMethods declares and FormMain calls, so that the
 * program runs under Mono on Linux. What the "desktop" does is written to the state file
 * $WINSTUB_STATE/desktop.state (wallpaper path, hotkey, desktop icons shown or hidden),
 * one "key=value" a line, for a person or a test to read. Built by run.sh.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

#define SPI_SETDESKWALLPAPER 0x0014

/* Windows' last error is errno here: Mono on Linux reads it as Marshal.GetLastWin32Error */
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_WINDOW_HANDLE 1400

/* the desktop's windows: Program Manager > SHELLDLL_DefView > FolderView */
#define HWND_PROGMAN ((intptr_t)0x10010)
#define HWND_DEFVIEW ((intptr_t)0x10020)
#define HWND_FOLDERVIEW ((intptr_t)0x10030)

static char wallpaper[4096];
static unsigned hotkey_modifiers, hotkey_vk;
static int hotkey_registered;
static int icons_hidden;

/* the desktop keeps what an earlier run of a program set */
static void read_state(void)
{
    static int done;
    const char *dir = getenv("WINSTUB_STATE");
    char path[4096], line[4200];
    FILE *f;

    if (done || !dir)
        return;
    done = 1;
    snprintf(path, sizeof path, "%s/desktop.state", dir);
    f = fopen(path, "r");
    if (!f)
        return;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\n")] = 0;
        if (strncmp(line, "wallpaper=", 10) == 0)
            snprintf(wallpaper, sizeof wallpaper, "%s", line + 10);
        else if (strcmp(line, "desktop_icons=hidden") == 0)
            icons_hidden = 1;
    }
    fclose(f);
}

static void write_state(void)
{
    const char *dir = getenv("WINSTUB_STATE");
    char path[4096], tmp[4200];
    FILE *f;

    if (!dir)
        return;
    read_state();
    snprintf(path, sizeof path, "%s/desktop.state", dir);
    snprintf(tmp, sizeof tmp, "%s.%d", path, (int)getpid());
    f = fopen(tmp, "w");
    if (!f)
        return;
    fprintf(f, "wallpaper=%s\n", wallpaper);
    if (hotkey_registered)
        fprintf(f, "hotkey=%u+%u\n", hotkey_modifiers, hotkey_vk);
    fprintf(f, "desktop_icons=%s\n", icons_hidden ? "hidden" : "shown");
    fclose(f);
    rename(tmp, path);
}

int SystemParametersInfo(int action, int param, const char *value, int winini)
{
    (void)param; (void)winini;
    if (action != SPI_SETDESKWALLPAPER || !value) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    if (access(value, R_OK) != 0) {
        errno = ERROR_FILE_NOT_FOUND;
        return 0;
    }
    snprintf(wallpaper, sizeof wallpaper, "%s", value);
    write_state();
    return 1;
}

intptr_t FindWindowEx(intptr_t parent, int child_after, const char *class_name, const char *window)
{
    (void)child_after; (void)window;
    if (class_name && parent == 0 && strcasecmp(class_name, "Progman") == 0)
        return HWND_PROGMAN;
    if (class_name && parent == HWND_PROGMAN && strcasecmp(class_name, "SHELLDLL_DefView") == 0)
        return HWND_DEFVIEW;
    if (class_name && parent == HWND_DEFVIEW && strcasecmp(class_name, "SysListView32") == 0)
        return HWND_FOLDERVIEW;
    errno = ERROR_FILE_NOT_FOUND;
    return 0;
}

/* returns whether the window was visible before */
int ShowWindow(intptr_t hwnd, int cmd)
{
    int was_visible;

    read_state();
    was_visible = !icons_hidden;

    if (hwnd == HWND_FOLDERVIEW) {
        icons_hidden = (cmd == 0);
        write_state();
    }
    return was_visible;
}

int RegisterHotKey(intptr_t hwnd, int id, unsigned modifiers, unsigned vk)
{
    (void)hwnd; (void)id;
    if ((modifiers & ~0x400Fu) != 0 || vk == 0 || vk > 0xFE) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    hotkey_modifiers = modifiers;
    hotkey_vk = vk;
    hotkey_registered = 1;
    write_state();
    return 1;
}

int BringWindowToTop(intptr_t hwnd)
{
    return hwnd != 0;
}

int ShutdownBlockReasonCreate(intptr_t hwnd, const uint16_t *reason)
{
    (void)reason;
    return hwnd != 0;
}

int ShutdownBlockReasonDestroy(intptr_t hwnd)
{
    return hwnd != 0;
}

typedef struct { unsigned cbSize; unsigned dwTime; } LASTINPUTINFO;

/* the time of the last input the X server saw, on the clock of Environment.TickCount */
int GetLastInputInfo(LASTINPUTINFO *info)
{
    Display *display = XOpenDisplay(NULL);
    XScreenSaverInfo *saver;
    struct timespec now;
    int ok = 0;

    if (!display)
        return 0;
    saver = XScreenSaverAllocInfo();
    if (saver && XScreenSaverQueryInfo(display, DefaultRootWindow(display), saver)) {
        clock_gettime(CLOCK_MONOTONIC, &now);
        info->dwTime = (unsigned)(now.tv_sec * 1000 + now.tv_nsec / 1000000) - (unsigned)saver->idle;
        ok = 1;
    }
    XFree(saver);
    XCloseDisplay(display);
    return ok;
}

int FormatMessage(int flags, int source, int id, int language, char *buffer, int size, int args)
{
    const char *text;

    (void)flags; (void)source; (void)language; (void)args;
    switch (id) {
    case ERROR_FILE_NOT_FOUND: text = "The system cannot find the file specified."; break;
    case ERROR_INVALID_PARAMETER: text = "The parameter is incorrect."; break;
    case ERROR_INVALID_WINDOW_HANDLE: text = "Invalid window handle."; break;
    default: return 0;
    }
    snprintf(buffer, size, "%s", text);
    return (int)strlen(buffer);
}
