/*
 * Stand-in for the Windows host library winmm.dll (joystick capture). joySetCapture reads Linux
 * joystick events (struct js_event) from /dev/input/js<id>, or for the first joystick from the
 * file named by BELDELIX_JOYSTICK (a FIFO a run writes js_event records to), on a thread of its
 * own, and posts MM_JOY1MOVE/ZMOVE/BUTTONDOWN/BUTTONUP to the window as winmm does, through
 * Mono's WinForms driver (XplatUI.PostMessage). joyReleaseCapture stops it.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include <linux/joystick.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>
#include <mono/metadata/threads.h>

#define JOYERR_NOERROR 0
#define JOYERR_PARMS 165
#define JOYERR_NOCANDO 166
#define JOYERR_UNPLUGGED 167
#define MM_JOY1MOVE 0x3A0
#define MM_JOY1ZMOVE 0x3A2
#define MM_JOY1BUTTONDOWN 0x3B5
#define MM_JOY1BUTTONUP 0x3B7
#define MAXJOY 2   /* winmm posts for JOYSTICKID1 and JOYSTICKID2 */
/* lParam: x in the low word, y in the high word */
#define POS(x, y) ((intptr_t)(y) << 16 | (x))

/* Mono's (mono/utils/mono-threads-api.h, not installed): while the thread waits for the device,
 * it is in a GC-safe region, so that a collection need not wait for it. */
void *mono_threads_enter_gc_safe_region(void **stackdata);
void mono_threads_exit_gc_safe_region(void *cookie, void **stackdata);

static struct capture {
    int active, fd, period, changed;
    volatile int stop;
    intptr_t hwnd;
    MonoDomain *domain;   /* the caller's: the window's WinForms driver lives there */
    char path[256];
    pthread_t thread;
} caps[MAXJOY];

/* -32767..32767 from the driver to winmm's 0..65535. */
static int32_t scale(int v)
{
    long s = ((long)v + 32767) * 65535 / 65534;
    return s < 0 ? 0 : s > 65535 ? 65535 : s;
}

/* XplatUI.PostMessage(IntPtr hwnd, Msg message, IntPtr wParam, IntPtr lParam) */
static void post(MonoMethod *m, struct capture *c, int msg, intptr_t wparam, intptr_t lparam)
{
    int32_t message = msg + (int)(c - caps);   /* MM_JOY2* follow MM_JOY1* */
    void *args[] = { &c->hwnd, &message, &wparam, &lparam };
    mono_runtime_invoke(m, NULL, args, NULL);
}

static void *capture_thread(void *arg)
{
    struct capture *c = arg;
    MonoThread *self = mono_thread_attach(c->domain);
    MonoImage *img = mono_image_loaded("System.Windows.Forms");
    MonoClass *klass = img ? mono_class_from_name(img, "System.Windows.Forms", "XplatUI") : NULL;
    MonoMethod *m = klass ? mono_class_get_method_from_name(klass, "PostMessage", 4) : NULL;
    int buttons = 0, x = scale(0), y = scale(0), z = scale(0);
    struct js_event e;

    while (m && !c->stop) {
        struct pollfd p = { c->fd, POLLIN, 0 };
        void *stackdata, *cookie = mono_threads_enter_gc_safe_region(&stackdata);
        int n = poll(&p, 1, c->period);
        mono_threads_exit_gc_safe_region(cookie, &stackdata);
        if (n == 0 && !c->changed)
            post(m, c, MM_JOY1MOVE, buttons, POS(x, y));
        if (n <= 0)
            continue;
        ssize_t r = read(c->fd, &e, sizeof e);
        if (r == 0) {
            /* The writer of a FIFO went away: wait for the next one. */
            close(c->fd);
            if ((c->fd = open(c->path, O_RDONLY | O_NONBLOCK)) < 0)
                break;
            continue;
        }
        if (r < 0 && (errno == EAGAIN || errno == EINTR))
            continue;
        if (r != sizeof e)
            break;
        int init = e.type & JS_EVENT_INIT;   /* the state at open: kept, not posted */
        if ((e.type & ~JS_EVENT_INIT) == JS_EVENT_BUTTON && e.number < 4) {
            /* JOY_BUTTON1..4 pressed now, JOY_BUTTON1CHG..4CHG the one that changed */
            int bit = 1 << e.number, now = e.value ? buttons | bit : buttons & ~bit;
            if (now == buttons)
                continue;
            buttons = now;
            if (!init)
                post(m, c, e.value ? MM_JOY1BUTTONDOWN : MM_JOY1BUTTONUP, buttons | bit << 8, POS(x, y));
        } else if ((e.type & ~JS_EVENT_INIT) == JS_EVENT_AXIS && e.number < 3) {
            int v = scale(e.value);
            if (e.number == 0) x = v; else if (e.number == 1) y = v; else z = v;
            if (!init)
                post(m, c, e.number < 2 ? MM_JOY1MOVE : MM_JOY1ZMOVE, buttons, e.number < 2 ? POS(x, y) : z);
        }
    }
    close(c->fd);
    mono_thread_detach(self);
    return NULL;
}

int32_t joySetCapture(intptr_t hwnd, uint32_t id, uint32_t period, int32_t changed)
{
    if (id >= MAXJOY || !hwnd)
        return JOYERR_PARMS;
    struct capture *c = &caps[id];
    if (c->active)
        return JOYERR_NOCANDO;
    const char *env = getenv("BELDELIX_JOYSTICK");
    if (id == 0 && env && *env)
        snprintf(c->path, sizeof c->path, "%s", env);
    else
        snprintf(c->path, sizeof c->path, "/dev/input/js%u", id);
    /* Non-blocking, so that a FIFO without a writer yet does not hold the caller. */
    if ((c->fd = open(c->path, O_RDONLY | O_NONBLOCK)) < 0)
        return JOYERR_UNPLUGGED;
    c->hwnd = hwnd;
    c->domain = mono_domain_get();
    c->period = period < 10 ? 10 : period > 1000 ? 1000 : period;   /* JOY_PERIOD_MIN..MAX */
    c->changed = changed;
    c->stop = 0;
    if (pthread_create(&c->thread, NULL, capture_thread, c)) {
        close(c->fd);
        return JOYERR_NOCANDO;
    }
    c->active = 1;
    return JOYERR_NOERROR;
}

int32_t joyReleaseCapture(uint32_t id)
{
    if (id >= MAXJOY)
        return JOYERR_PARMS;
    struct capture *c = &caps[id];
    if (!c->active)
        return JOYERR_NOERROR;
    c->stop = 1;
    pthread_join(c->thread, NULL);
    c->active = 0;
    return JOYERR_NOERROR;
}
