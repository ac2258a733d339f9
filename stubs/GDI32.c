/*
 * Stand-in for the Windows host library gdi32.dll: GetDeviceCaps answers the screen's size in
 * pixels, taken from Mono's WinForms driver (XplatUI.GetDisplaySize). Nothing scales the screen
 * here, so the logical (HORZRES/VERTRES) and physical (DESKTOPHORZRES/DESKTOPVERTRES) sizes agree.
 * Built as libGDI32.dll.so for WinAPI's [DllImport("GDI32.dll")]: Mono's own config maps the
 * lower-case "gdi32.dll" to libgdiplus.
 */
#include <stdint.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

#define HORZRES 8
#define VERTRES 10
#define DESKTOPVERTRES 117
#define DESKTOPHORZRES 118

int32_t GetDeviceCaps(intptr_t hdc, int32_t index)
{
    MonoImage *img = mono_image_loaded("System.Windows.Forms");
    MonoClass *klass = img ? mono_class_from_name(img, "System.Windows.Forms", "XplatUI") : NULL;
    MonoMethod *m = klass ? mono_class_get_method_from_name(klass, "GetDisplaySize", 1) : NULL;
    if (!m)
        return 0;
    struct { int32_t width, height; } size = { 0, 0 };   /* System.Drawing.Size */
    void *args[] = { &size };
    mono_runtime_invoke(m, NULL, args, NULL);
    switch (index) {
    case HORZRES: case DESKTOPHORZRES: return size.width;
    case VERTRES: case DESKTOPVERTRES: return size.height;
    default: return 0;
    }
}
