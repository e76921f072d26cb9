/*
 * Stand-in for the two user32.dll entry points the Font Editor calls and Mono lacks:
 * GetSystemMenu and EnableMenuItem. Mapped by the <dllmap> in MixToolFontEditor.exe.config.
 * Each window gets its own system menu handle; the menu keeps the enabled state of its items
 * (the standard system commands), and EnableMenuItem returns the previous state as Windows does.
 */
#include <stdlib.h>

#define MF_BYPOSITION 0x400u
#define MF_STATE (0x1u | 0x2u) /* MF_GRAYED | MF_DISABLED */
#define ITEM_COUNT 7

/* A window menu: SC_RESTORE, SC_MOVE, SC_SIZE, SC_MINIMIZE, SC_MAXIMIZE, a separator, SC_CLOSE. */
static const unsigned int item_ids[ITEM_COUNT] = { 0xF120, 0xF010, 0xF000, 0xF020, 0xF030, 0, 0xF060 };

typedef struct Menu {
    void *hwnd;
    unsigned int state[ITEM_COUNT];
    struct Menu *next;
} Menu;

static Menu *menus = NULL;

static void reset(Menu *m)
{
    for (int i = 0; i < ITEM_COUNT; i++) m->state[i] = 0;
}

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
    if (bRevert) {
        /* Windows restores the default menu and returns NULL. */
        reset(m);
        return NULL;
    }
    return m;
}

unsigned int EnableMenuItem(void *hMenu, unsigned int uIDEnableItem, unsigned int uEnable)
{
    Menu *m = menus;
    while (m != NULL && m != hMenu) m = m->next;
    if (m == NULL) return (unsigned int)-1;
    for (int i = 0; i < ITEM_COUNT; i++) {
        int match = (uEnable & MF_BYPOSITION) ? (uIDEnableItem == (unsigned int)i) : (item_ids[i] != 0 && uIDEnableItem == item_ids[i]);
        if (match) {
            unsigned int previous = m->state[i];
            m->state[i] = uEnable & MF_STATE;
            return previous;
        }
    }
    return (unsigned int)-1;
}
