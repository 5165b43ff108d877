/* Stand-in for the Windows APIs winmm.dll mciSendString and user32.dll SendMessage and
 * FlashWindowEx (part of the project's stubs/). Linux has none of them, so these exports
 * do nothing and report 0. */

int mciSendString(const char *cmd, char *ret, int retLen, void *hwnd)
{
    (void)cmd;
    (void)ret;
    (void)retLen;
    (void)hwnd;
    return 0;
}

int SendMessage(void *hwnd, int msg, void *w, void *l)
{
    (void)hwnd;
    (void)msg;
    (void)w;
    (void)l;
    return 0;
}

int FlashWindowEx(void *info)
{
    (void)info;
    return 0;
}
