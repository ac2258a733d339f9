/*
 * Stand-in for the Windows host library user32.dll (window functions of the WinAPI class).
 * Window ex-styles are kept per window for GetWindowLong/SetWindowLong; SendMessage is delivered
 * synchronously to the window's procedure through Mono's WinForms driver (XplatUI); SetWindowPos
 * with HWND_TOPMOST raises the window; ShowWindow shows a window of this process.
 */
#include <stdint.h>
#include <stdlib.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

#define GWL_EXSTYLE (-20)
#define HWND_TOPMOST (-1)
#define SW_HIDE 0

/* XplatUI's static method of that name and argument count, once System.Windows.Forms is loaded. */
static MonoMethod *xplatui(const char *name, int nargs)
{
    MonoImage *img = mono_image_loaded("System.Windows.Forms");
    MonoClass *klass = img ? mono_class_from_name(img, "System.Windows.Forms", "XplatUI") : NULL;
    return klass ? mono_class_get_method_from_name(klass, name, nargs) : NULL;
}

/* Ex-styles of the windows that have been given one. */
static struct style { intptr_t hwnd; int32_t exstyle; } *styles;
static int nstyles;

static struct style *find_style(intptr_t hwnd, int create)
{
    for (int i = 0; i < nstyles; i++)
        if (styles[i].hwnd == hwnd)
            return &styles[i];
    if (!create)
        return NULL;
    styles = realloc(styles, (nstyles + 1) * sizeof *styles);
    styles[nstyles].hwnd = hwnd;
    styles[nstyles].exstyle = 0;
    return &styles[nstyles++];
}

int32_t GetWindowLong(intptr_t hwnd, int32_t index)
{
    struct style *s = index == GWL_EXSTYLE ? find_style(hwnd, 0) : NULL;
    return s ? s->exstyle : 0;
}

/* Returns the previous value. */
int32_t SetWindowLong(intptr_t hwnd, int32_t index, int32_t value)
{
    if (index != GWL_EXSTYLE)
        return 0;
    struct style *s = find_style(hwnd, 1);
    int32_t old = s->exstyle;
    s->exstyle = value;
    return old;
}

/* XplatUI.SendMessage(IntPtr hwnd, Msg message, IntPtr wParam, IntPtr lParam): the window's
 * WndProc runs before this returns (on the window's own thread). */
intptr_t SendMessage(intptr_t hwnd, uint32_t msg, int32_t wparam, int32_t lparam)
{
    MonoMethod *m = xplatui("SendMessage", 4);
    if (!m)
        return 0;
    intptr_t w = wparam, l = lparam;
    int32_t message = (int32_t)msg;
    void *args[] = { &hwnd, &message, &w, &l };
    MonoObject *ret = mono_runtime_invoke(m, NULL, args, NULL);
    return ret ? *(intptr_t *)mono_object_unbox(ret) : 0;
}

/* Only the z-order is used by the callers (SWP_NOMOVE|SWP_NOSIZE): HWND_TOPMOST brings the
 * window to the top, as XplatUI.SetZOrder(hwnd, IntPtr.Zero, top: true, bottom: false). */
int32_t SetWindowPos(intptr_t hwnd, int32_t after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    if (after != HWND_TOPMOST)
        return 1;
    MonoMethod *m = xplatui("SetZOrder", 4);
    if (!m)
        return 0;
    intptr_t none = 0;
    MonoBoolean top = 1, bottom = 0;
    void *args[] = { &hwnd, &none, &top, &bottom };
    MonoObject *ret = mono_runtime_invoke(m, NULL, args, NULL);
    return ret ? *(MonoBoolean *)mono_object_unbox(ret) : 0;
}

/* Shows (or with SW_HIDE hides) a window of this process, as XplatUI.SetVisible; returns whether
 * it was visible before, as on Windows. Another process's window is not reached: 0. */
int32_t ShowWindow(intptr_t hwnd, int32_t cmd)
{
    MonoMethod *is = xplatui("IsVisible", 1), *set = xplatui("SetVisible", 3);
    if (!is || !set)
        return 0;
    MonoObject *exc = NULL;
    void *args1[] = { &hwnd };
    MonoObject *was = mono_runtime_invoke(is, NULL, args1, &exc);
    if (exc)
        return 0;
    MonoBoolean visible = cmd != SW_HIDE, activate = 1;
    void *args3[] = { &hwnd, &visible, &activate };
    mono_runtime_invoke(set, NULL, args3, NULL);
    return *(MonoBoolean *)mono_object_unbox(was);
}
