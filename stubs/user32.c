/*
 * Stand-in for user32.dll under Mono on Linux (not the Windows library).
 *
 * Form1 imports three functions from user32.dll to let the tool panel be dragged by moveLabel:
 * SetCapture, ReleaseCapture and SendMessage(WM_SYSCOMMAND, SC_MOVE). Mono finds no such library
 * here, so the drag handler threw EntryPointNotFoundException. This library answers the three calls
 * so that the handler runs; moving the panel is Windows' own work and is not rebuilt: nothing moves.
 * src/MaskingTape.csproj builds it with gcc, and src/App.config maps user32.dll to it for Mono.
 */
#include <stdint.h>

/* No window takes the mouse capture here: there is no previous capture window to return. */
intptr_t SetCapture(intptr_t hWnd)
{
    (void)hWnd;
    return 0;
}

/* Releasing a capture that was never taken succeeds. */
int ReleaseCapture(void)
{
    return 1;
}

/* No window procedure answers the message: the result is 0, as for a message nobody handles. */
intptr_t SendMessage(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
