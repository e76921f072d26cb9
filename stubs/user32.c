/*
 * Stand-in for the two user32.dll entry points the Font Editor calls and Mono lacks:
 * GetSystemMenu and EnableMenuItem. Mapped by the <dllmap> in MixToolFontEditor.exe.config.
 * Each window gets its own system menu handle; the menu keeps the enabled state of its close
 * command (SC_CLOSE, the item the Font Editor sets), and EnableMenuItem returns the previous
 * state as Windows does.
 */
#include <stdlib.h>

#define SC_CLOSE 0xF060u
#define MF_STATE (0x1u | 0x2u) /* MF_GRAYED | MF_DISABLED */

typedef struct Menu {
    void *hwnd;
    unsigned int closeState;
    struct Menu *next;
} Menu;

static Menu *menus = NULL;

void *GetSystemMenu(void *hWnd, int bRevert)
{
    Menu *m = menus;
    while (m != NULL && m->hwnd != hWnd) m = m->next;
    if (m == NULL) {
        m = calloc(1, sizeof(Menu));
        if (m == NULL) return NULL;
        m->hwnd = hWnd;
        m->next = menus;
        menus = m;
    }
    return m;
}

unsigned int EnableMenuItem(void *hMenu, unsigned int uIDEnableItem, unsigned int uEnable)
{
    Menu *m = menus;
    unsigned int previous;
    while (m != NULL && m != hMenu) m = m->next;
    if (m == NULL || uIDEnableItem != SC_CLOSE) return (unsigned int)-1;
    previous = m->closeState;
    m->closeState = uEnable & MF_STATE;
    return previous;
}
