/*
 * Stand-in for the user32.dll call that the program makes through DllImport, so that it runs
 * under Mono on Linux. There is no taskbar here, so FlashWindow flashes nothing and returns
 * false. Duplicates.exe.config maps user32.dll onto this library (libuser32.so).
 */
int FlashWindow(void *window, int invert)
{
    (void)window;
    (void)invert;
    return 0;
}
