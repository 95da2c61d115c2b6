/*
 * Stand-in for the three Windows user32.dll functions that ASProcessInfo calls, under Mono on
 * Linux (built as libuser32.so). There is no window manager to ask here: no window counts as
 * minimised, and restoring or raising one always succeeds.
 */
#include <stdint.h>

int32_t IsIconic(void *hwnd)
{
    return 0;
}

int32_t ShowWindowAsync(void *hwnd, int32_t cmdShow)
{
    return 1;
}

int32_t SetForegroundWindow(void *hwnd)
{
    return 1;
}
