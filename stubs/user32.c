/*
 * Stand-in for Windows' user32.dll on Linux (built to libuser32.so beside AldaLix.exe).
 * Holds the hot keys that KeyboardHook registers, refuses a key that is already
 * registered as Windows does, and logs every call to stderr. It grabs no key from
 * the X server and raises no window: SetForegroundWindow only logs.
 */
#include <stdint.h>
#include <stdio.h>

#define MAX_HOT_KEYS 64

struct hot_key { intptr_t hwnd; int32_t id; uint32_t modifiers; uint32_t vk; int used; };
static struct hot_key hot_keys[MAX_HOT_KEYS];

int RegisterHotKey(intptr_t hwnd, int32_t id, uint32_t modifiers, uint32_t vk)
{
	int i, free_slot = -1;
	for (i = 0; i < MAX_HOT_KEYS; i++) {
		if (hot_keys[i].used && hot_keys[i].modifiers == modifiers && hot_keys[i].vk == vk) {
			fprintf(stderr, "user32: RegisterHotKey(%ld, %d, 0x%x, 0x%x) refused: already registered\n", (long)hwnd, id, modifiers, vk);
			return 0;
		}
		if (!hot_keys[i].used && free_slot < 0)
			free_slot = i;
	}
	if (free_slot < 0) {
		fprintf(stderr, "user32: RegisterHotKey(%ld, %d, 0x%x, 0x%x) refused: no room\n", (long)hwnd, id, modifiers, vk);
		return 0;
	}
	hot_keys[free_slot] = (struct hot_key){ hwnd, id, modifiers, vk, 1 };
	fprintf(stderr, "user32: RegisterHotKey(%ld, %d, 0x%x, 0x%x)\n", (long)hwnd, id, modifiers, vk);
	return 1;
}

int UnregisterHotKey(intptr_t hwnd, int32_t id)
{
	int i;
	for (i = 0; i < MAX_HOT_KEYS; i++) {
		if (hot_keys[i].used && hot_keys[i].hwnd == hwnd && hot_keys[i].id == id) {
			hot_keys[i].used = 0;
			fprintf(stderr, "user32: UnregisterHotKey(%ld, %d)\n", (long)hwnd, id);
			return 1;
		}
	}
	fprintf(stderr, "user32: UnregisterHotKey(%ld, %d) failed: not registered\n", (long)hwnd, id);
	return 0;
}

int SetForegroundWindow(int hwnd)
{
	fprintf(stderr, "user32: SetForegroundWindow(%d)\n", hwnd);
	return 1;
}
