/* Stand-in for user32.dll, which Windows itself provides: only the two calls that
   Global.EnableWndCloseButton makes. The window handle serves as its system menu handle, and
   each menu item's enable flag is kept here. */
#include <stdint.h>

#define MAX_ITEMS 64

static struct
{
    intptr_t hMenu;
    unsigned int nItemId;
    unsigned int nFlag;
} g_items[MAX_ITEMS];
static int g_nItems = 0;

intptr_t GetSystemMenu(intptr_t hWnd, int bRevert)
{
    (void)bRevert;
    return hWnd;
}

/* Keeps the flag for this menu and item and returns the one it had, -1 the first time. */
int EnableMenuItem(intptr_t hMenu, unsigned int nItemId, unsigned int nEnable)
{
    int i, nPrevious;
    for (i = 0; i < g_nItems; i++)
    {
        if (g_items[i].hMenu == hMenu && g_items[i].nItemId == nItemId)
        {
            nPrevious = (int)g_items[i].nFlag;
            g_items[i].nFlag = nEnable;
            return nPrevious;
        }
    }
    if (g_nItems < MAX_ITEMS)
    {
        g_items[g_nItems].hMenu = hMenu;
        g_items[g_nItems].nItemId = nItemId;
        g_items[g_nItems].nFlag = nEnable;
        g_nItems++;
    }
    return -1;
}
