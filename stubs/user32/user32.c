/* Stand-in for the two user32.dll functions the program calls (TaskbarForm, KcastConsoleForm):
   Windows' user32 does not exist under Mono. Built as libuser32.so next to the exe, where Mono
   looks for "user32.dll". Icons made by Icon.FromHandle under Mono are managed objects, so
   DestroyIcon has nothing to free; there is no taskbar button to flash, so FlashWindow only
   reports that the window was not active. */
int DestroyIcon(void *handle)
{
    return handle != 0;
}

int FlashWindow(void *hwnd, int invert)
{
    (void)hwnd;
    (void)invert;
    return 0;
}
