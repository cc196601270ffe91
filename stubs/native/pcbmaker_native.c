/*
 * Stand-in for Windows' user32.dll under Mono on Linux, and a path fix for libgdiplus.
 *
 * 1. The user32 entry points that PCB Maker P/Invokes. Mono is pointed here by the dllmap in
 *    src/App.config. Keyboard state and synthetic key presses go to the X server (Xvfb or a
 *    real one) through libX11 and libXtst, loaded at run time; window calls that have no
 *    meaning for Mono's own windows answer "nothing done".
 * 2. Preloaded with LD_PRELOAD, fopen/fopen64 map the '\' separators of Windows paths to '/',
 *    so that System.Drawing (libgdiplus) opens and saves the paths the program builds.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

/* ---- path mapping for libgdiplus ---- */

typedef FILE *(*fopen_fn)(const char *, const char *);

static FILE *open_mapped(const char *name, const char *path, const char *mode)
{
    fopen_fn real = (fopen_fn)dlsym(RTLD_NEXT, name);
    if (path == NULL || strchr(path, '\\') == NULL)
        return real(path, mode);
    char *copy = strdup(path);
    for (char *p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    FILE *file = real(copy, mode);
    free(copy);
    return file;
}

FILE *fopen(const char *path, const char *mode) { return open_mapped("fopen", path, mode); }
FILE *fopen64(const char *path, const char *mode) { return open_mapped("fopen64", path, mode); }

/* ---- X11, loaded when first needed ---- */

typedef void *(*XOpenDisplay_fn)(const char *);
typedef int (*XQueryKeymap_fn)(void *, char[32]);
typedef unsigned char (*XKeysymToKeycode_fn)(void *, unsigned long);
typedef int (*XFlush_fn)(void *);
typedef int (*XTestFakeKeyEvent_fn)(void *, unsigned int, int, unsigned long);

static void *display;
static XQueryKeymap_fn pXQueryKeymap;
static XKeysymToKeycode_fn pXKeysymToKeycode;
static XFlush_fn pXFlush;
static XTestFakeKeyEvent_fn pXTestFakeKeyEvent;

static int x11(void)
{
    if (display)
        return 1;
    void *lib = dlopen("libX11.so.6", RTLD_NOW);
    if (!lib)
        return 0;
    XOpenDisplay_fn open = (XOpenDisplay_fn)dlsym(lib, "XOpenDisplay");
    pXQueryKeymap = (XQueryKeymap_fn)dlsym(lib, "XQueryKeymap");
    pXKeysymToKeycode = (XKeysymToKeycode_fn)dlsym(lib, "XKeysymToKeycode");
    pXFlush = (XFlush_fn)dlsym(lib, "XFlush");
    void *tst = dlopen("libXtst.so.6", RTLD_NOW);
    if (tst)
        pXTestFakeKeyEvent = (XTestFakeKeyEvent_fn)dlsym(tst, "XTestFakeKeyEvent");
    if (open && pXQueryKeymap && pXKeysymToKeycode)
        display = open(NULL);
    return display != NULL;
}

/* The X keysyms of a Windows virtual-key code (two for keys with a left and a right twin). */
static int keysyms(int vk, unsigned long syms[2])
{
    syms[1] = 0;
    switch (vk) {
    case 0x10: syms[0] = 0xffe1; syms[1] = 0xffe2; return 1; /* VK_SHIFT: Shift_L, Shift_R */
    case 0x11: syms[0] = 0xffe3; syms[1] = 0xffe4; return 1; /* VK_CONTROL: Control_L, Control_R */
    case 0x12: syms[0] = 0xffe9; syms[1] = 0xffea; return 1; /* VK_MENU: Alt_L, Alt_R */
    case 0xA0: syms[0] = 0xffe1; return 1;
    case 0xA1: syms[0] = 0xffe2; return 1;
    case 0xA2: syms[0] = 0xffe3; return 1;
    case 0xA3: syms[0] = 0xffe4; return 1;
    case 0x0D: syms[0] = 0xff0d; return 1; /* Return */
    case 0x1B: syms[0] = 0xff1b; return 1; /* Escape */
    case 0x2E: syms[0] = 0xffff; return 1; /* Delete */
    }
    if ((vk >= 'A' && vk <= 'Z') || (vk >= '0' && vk <= '9')) {
        syms[0] = (unsigned long)(vk >= 'A' && vk <= 'Z' ? vk + 32 : vk);
        return 1;
    }
    return 0;
}

short GetAsyncKeyState(int vKey)
{
    unsigned long syms[2];
    char keys[32];
    if (!keysyms(vKey, syms) || !x11())
        return 0;
    pXQueryKeymap(display, keys);
    for (int i = 0; i < 2 && syms[i]; i++) {
        unsigned char code = pXKeysymToKeycode(display, syms[i]);
        if (code && (keys[code / 8] & (1 << (code % 8))))
            return (short)0x8000;
    }
    return 0;
}

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, uintptr_t dwExtraInfo)
{
    unsigned long syms[2];
    (void)bScan;
    (void)dwExtraInfo;
    if (!keysyms(bVk, syms) || !x11() || !pXTestFakeKeyEvent)
        return;
    unsigned char code = pXKeysymToKeycode(display, syms[0]);
    if (!code)
        return;
    pXTestFakeKeyEvent(display, code, (dwFlags & 2) ? 0 : 1, 0); /* KEYEVENTF_KEYUP = 2 */
    pXFlush(display);
}

/* Mono's windows are not Win32 windows: these find none and change nothing. */
intptr_t SendMessage(intptr_t hWnd, unsigned int msg, int wParam, int lParam) { (void)hWnd; (void)msg; (void)wParam; (void)lParam; return 0; }
intptr_t FindWindow(const uint16_t *lpClassName, const uint16_t *lpWindowName) { (void)lpClassName; (void)lpWindowName; return 0; }
int SetForegroundWindow(intptr_t hWnd) { (void)hWnd; return 0; }
int SetFocus(intptr_t hWnd) { (void)hWnd; return 0; }
int SetApplicationWindow(intptr_t hWnd) { (void)hWnd; return 0; }
int MoveWindow(intptr_t hWnd, int x, int y, int width, int height, int redraw) { (void)hWnd; (void)x; (void)y; (void)width; (void)height; (void)redraw; return 0; }
