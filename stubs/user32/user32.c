/*
 * Stand-in for Windows' user32.dll, so that the library's window calls
 * (E3series.Simplify.Helpers.Native.WinApi) run on Linux.
 *
 * It keeps a few windows in memory: which one is in the foreground, where
 * the cursor is and which window lies under it, each window's class name
 * and visibility, and the list of messages posted (hwnd, msg, wParam, lParam).
 * The exported functions answer from that model with Windows' semantics.
 * The StandIn_* functions are for tests only: they set up and read the model.
 *
 * Built by user32.targets with gcc into the output directory as
 * libuser32.dll.so, the name .NET probes for DllImport("user32.dll").
 */
#include <stdint.h>
#include <string.h>
#include <pthread.h>

typedef int32_t BOOL;                       /* Win32 BOOL: 4 bytes */
typedef struct { int32_t x, y; } POINT;     /* Win32 POINT */

#define MAX_WINDOWS 64
#define MAX_CLASS 256
#define MAX_MESSAGES 1024

typedef struct {
    intptr_t hwnd;
    char class_name[MAX_CLASS];             /* "" = no class set */
    int visible;
} Window;

typedef struct {
    intptr_t hwnd;
    uint32_t msg;
    intptr_t wparam, lparam;
} Message;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Window windows[MAX_WINDOWS];
static int window_count;
static intptr_t foreground;
static POINT cursor;
static intptr_t window_under_cursor;
static Message messages[MAX_MESSAGES];
static int message_count;

/* Finds the window, adding it (visible, no class) when create is set. Call under lock. */
static Window *find_window(intptr_t hwnd, int create)
{
    if (hwnd == 0)
        return NULL;
    for (int i = 0; i < window_count; i++)
        if (windows[i].hwnd == hwnd)
            return &windows[i];
    if (!create || window_count == MAX_WINDOWS)
        return NULL;
    Window *w = &windows[window_count++];
    memset(w, 0, sizeof *w);
    w->hwnd = hwnd;
    w->visible = 1;
    return w;
}

/* ---- user32 functions imported by WinApi ---- */

intptr_t GetForegroundWindow(void)
{
    pthread_mutex_lock(&lock);
    intptr_t h = foreground;
    pthread_mutex_unlock(&lock);
    return h;
}

/* Handle 0 is a window too: .NET on Linux gives every process' MainWindowHandle as 0,
   so E3's main window, as the library finds it, is window 0. */
BOOL SetForegroundWindow(intptr_t hwnd)
{
    pthread_mutex_lock(&lock);
    find_window(hwnd, 1);
    foreground = hwnd;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* Returns whether the window was visible before; SW_HIDE (0) hides, any other command shows. */
BOOL ShowWindow(intptr_t hwnd, int32_t cmd)
{
    pthread_mutex_lock(&lock);
    Window *w = find_window(hwnd, 1);
    BOOL was_visible = 0;
    if (w) {
        was_visible = w->visible ? 1 : 0;
        w->visible = cmd != 0;
    }
    pthread_mutex_unlock(&lock);
    return was_visible;
}

BOOL PostMessage(intptr_t hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    pthread_mutex_lock(&lock);
    if (message_count < MAX_MESSAGES) {
        Message *m = &messages[message_count++];
        m->hwnd = hwnd;
        m->msg = msg;
        m->wparam = wparam;
        m->lparam = lparam;
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

BOOL GetCursorPos(POINT *point)
{
    if (!point)
        return 0;
    pthread_mutex_lock(&lock);
    *point = cursor;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* The window under the cursor when the point is the cursor position, else none. */
intptr_t WindowFromPoint(POINT point)
{
    pthread_mutex_lock(&lock);
    intptr_t h = (point.x == cursor.x && point.y == cursor.y) ? window_under_cursor : 0;
    pthread_mutex_unlock(&lock);
    return h;
}

/* Writes the class name as UTF-16, NUL-terminated and truncated to fit max_count
 * characters; returns the number of characters written without the NUL, 0 for an
 * unknown window or one without a class. */
int32_t GetClassName(intptr_t hwnd, uint16_t *buffer, int32_t max_count)
{
    if (!buffer || max_count <= 0)
        return 0;
    int32_t n = 0;
    pthread_mutex_lock(&lock);
    Window *w = find_window(hwnd, 0);
    if (w && w->class_name[0]) {
        const char *s = w->class_name;         /* class names are ASCII */
        while (s[n] && n < max_count - 1) {
            buffer[n] = (uint16_t)(unsigned char)s[n];
            n++;
        }
        buffer[n] = 0;
    }
    pthread_mutex_unlock(&lock);
    return n;
}

/* ---- for tests only ---- */

/* Creates the window if needed and sets its class name (NULL or "" clears it). */
void StandIn_SetWindowClass(intptr_t hwnd, const char *class_name)
{
    pthread_mutex_lock(&lock);
    Window *w = find_window(hwnd, 1);
    if (w) {
        w->class_name[0] = 0;
        if (class_name) {
            strncpy(w->class_name, class_name, MAX_CLASS - 1);
            w->class_name[MAX_CLASS - 1] = 0;
        }
    }
    pthread_mutex_unlock(&lock);
}

/* Puts the cursor at (x, y) with the window hwnd (0 = none) under it. */
void StandIn_SetCursor(int32_t x, int32_t y, intptr_t hwnd)
{
    pthread_mutex_lock(&lock);
    find_window(hwnd, 1);
    cursor.x = x;
    cursor.y = y;
    window_under_cursor = hwnd;
    pthread_mutex_unlock(&lock);
}

/* 1 if the window is visible, 0 if hidden or unknown. */
BOOL StandIn_IsWindowVisible(intptr_t hwnd)
{
    pthread_mutex_lock(&lock);
    Window *w = find_window(hwnd, 0);
    BOOL v = w && w->visible ? 1 : 0;
    pthread_mutex_unlock(&lock);
    return v;
}

int32_t StandIn_GetPostedMessageCount(void)
{
    pthread_mutex_lock(&lock);
    int32_t n = message_count;
    pthread_mutex_unlock(&lock);
    return n;
}

/* Reads the posted message at index (0 = oldest); returns 0 if there is none. */
BOOL StandIn_GetPostedMessage(int32_t index, intptr_t *hwnd, uint32_t *msg, intptr_t *wparam, intptr_t *lparam)
{
    pthread_mutex_lock(&lock);
    BOOL ok = index >= 0 && index < message_count;
    if (ok) {
        const Message *m = &messages[index];
        if (hwnd) *hwnd = m->hwnd;
        if (msg) *msg = m->msg;
        if (wparam) *wparam = m->wparam;
        if (lparam) *lparam = m->lparam;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Forgets all windows and messages; no foreground window, cursor at (0, 0) over nothing. */
void StandIn_Reset(void)
{
    pthread_mutex_lock(&lock);
    window_count = 0;
    foreground = 0;
    cursor.x = cursor.y = 0;
    window_under_cursor = 0;
    message_count = 0;
    pthread_mutex_unlock(&lock);
}
