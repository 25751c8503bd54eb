/*
 * Stand-in for the three functions of Windows' user32.dll that the forms import
 * (SetParent, GetWindowLong, SetWindowLong), so the plug-in runs under Mono.
 * It moves no window: it records what it is given and returns what Windows would
 * return from that record, the previous parent or the previous value (0 at first).
 */
#include <stdint.h>
#include <stdlib.h>

typedef struct Entry
{
    intptr_t hWnd;
    int nIndex;
    intptr_t value;
    struct Entry *next;
} Entry;

/* nIndex of the record that keeps a window's parent; no GetWindowLong index uses it. */
#define PARENT_RECORD 0x7fffffff

static Entry *entries;

static Entry *FindEntry(intptr_t hWnd, int nIndex)
{
    Entry *entry;

    for (entry = entries; entry != NULL; entry = entry->next)
    {
        if (entry->hWnd == hWnd && entry->nIndex == nIndex)
        {
            return entry;
        }
    }

    entry = calloc(1, sizeof(Entry));
    entry->hWnd = hWnd;
    entry->nIndex = nIndex;
    entry->next = entries;
    entries = entry;
    return entry;
}

static intptr_t Exchange(intptr_t hWnd, int nIndex, intptr_t value)
{
    Entry *entry = FindEntry(hWnd, nIndex);
    intptr_t previous = entry->value;

    entry->value = value;
    return previous;
}

intptr_t SetParent(intptr_t hWndChild, intptr_t hWndNewParent)
{
    return Exchange(hWndChild, PARENT_RECORD, hWndNewParent);
}

int GetWindowLong(intptr_t hWnd, int nIndex)
{
    return (int)FindEntry(hWnd, nIndex)->value;
}

int SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong)
{
    return (int)Exchange(hWnd, nIndex, dwNewLong);
}
