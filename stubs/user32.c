/* Stand-in for user32's RegisterHotKey and UnregisterHotKey, which Mono can't find on Linux.
 * The key is grabbed on the X display's root window, so it works whichever window has focus;
 * each press posts WM_HOTKEY with the id to the window, as a ClientMessage of the atom
 * "_SWF_PostMessageAtom" that Mono's message loop turns into a window message. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312
#define MAX_HOTKEYS 16

struct hotkey
{
    Window hwnd;
    int id;
    KeyCode keycode;
    unsigned int modifiers;
};

static Display *display;
static Atom post_message;
static struct hotkey hotkeys[MAX_HOTKEYS];
static int hotkey_count;
static int grab_failed;

static void *listen_keys(void *unused)
{
    XEvent event;
    for (;;)
    {
        XNextEvent(display, &event);
        if (event.type != KeyPress)
            continue;
        XLockDisplay(display);
        for (int i = 0; i < hotkey_count; i++)
        {
            if (hotkeys[i].keycode != event.xkey.keycode
                || hotkeys[i].modifiers != (event.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)))
                continue;
            XEvent message = { 0 };
            message.xclient.type = ClientMessage;
            message.xclient.window = hotkeys[i].hwnd;
            message.xclient.message_type = post_message;
            message.xclient.format = 32;
            message.xclient.data.l[0] = hotkeys[i].hwnd;
            message.xclient.data.l[1] = WM_HOTKEY;
            message.xclient.data.l[2] = hotkeys[i].id;
            XSendEvent(display, hotkeys[i].hwnd, False, NoEventMask, &message);
            XFlush(display);
        }
        XUnlockDisplay(display);
    }
    return unused;
}

static int on_error(Display *d, XErrorEvent *error)
{
    grab_failed = 1;
    return 0;
}

/* Keys.Prior and Keys.Down, the keys that MediaCut registers. */
static KeySym to_keysym(int vk)
{
    switch (vk)
    {
    case 0x21: return XK_Prior;
    case 0x28: return XK_Down;
    default: return NoSymbol;
    }
}

/* Alt, Ctrl, Shift and WindowsKey of Main.KeyModifiers. */
static unsigned int to_mask(unsigned int modifiers)
{
    return (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0)
        | (modifiers & 4 ? ShiftMask : 0) | (modifiers & 8 ? Mod4Mask : 0);
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, int vk)
{
    if (display == NULL)
    {
        pthread_t thread;
        XInitThreads();
        display = XOpenDisplay(NULL);
        if (display == NULL)
            return 0;
        post_message = XInternAtom(display, "_SWF_PostMessageAtom", False);
        pthread_create(&thread, NULL, listen_keys, NULL);
    }
    KeySym keysym = to_keysym(vk);
    if (keysym == NoSymbol || hotkey_count == MAX_HOTKEYS)
        return 0;
    struct hotkey key = { (Window)hwnd, id, XKeysymToKeycode(display, keysym), to_mask(modifiers) };
    XLockDisplay(display);
    grab_failed = 0;
    XErrorHandler previous = XSetErrorHandler(on_error);
    XGrabKey(display, key.keycode, key.modifiers, DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
    XSync(display, False);
    XSetErrorHandler(previous);
    if (!grab_failed)
        hotkeys[hotkey_count++] = key;
    XUnlockDisplay(display);
    return !grab_failed;
}

int UnregisterHotKey(void *hwnd, int id)
{
    if (display == NULL)
        return 0;
    XLockDisplay(display);
    for (int i = 0; i < hotkey_count; i++)
    {
        if (hotkeys[i].hwnd != (Window)hwnd || hotkeys[i].id != id)
            continue;
        XUngrabKey(display, hotkeys[i].keycode, hotkeys[i].modifiers, DefaultRootWindow(display));
        XFlush(display);
        hotkeys[i] = hotkeys[--hotkey_count];
        XUnlockDisplay(display);
        return 1;
    }
    XUnlockDisplay(display);
    return 0;
}
