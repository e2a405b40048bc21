/*
 * STAND-IN for the Windows API (user32, kernel32, shell32, uxtheme, dwmapi, imm32, mpr).
 *
 * The program calls these libraries through P/Invoke; under Mono on Linux they do not exist.
 * FileCatalog.exe.config (app.config) maps their names to this library, which exports the
 * functions that the program calls and Mono does not answer itself. Each does the least that
 * lets its caller go on: a call on a window, the input method or the shell does nothing and
 * returns its "nothing done" value (0, NULL or FALSE), a theme call returns S_OK, a network call
 * returns ERROR_NOT_SUPPORTED. No call makes up a result. Where Linux does the same work the call
 * is handed on: LoadLibrary/GetProcAddress/FreeLibrary to dlopen/dlsym/dlclose,
 * GetCurrentThreadId to gettid, and the Local* memory calls to malloc/free (the memory is fixed,
 * so its handle is its address, as with LMEM_FIXED).
 *
 * Built by FileCatalog.csproj (target WinApiStandIn) with gcc into libwinapi.so next to the
 * program. Types: int and BOOL are 32-bit, handles and IntPtr are pointer-sized.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef void *HANDLE;
typedef int32_t BOOL;

/* user32: windows, messages, hooks, input. */
intptr_t SendMessage(HANDLE window, int32_t message, intptr_t wParam, intptr_t lParam) { return 0; }
intptr_t SendMessageTimeout(HANDLE window, uint32_t message, uintptr_t wParam, intptr_t lParam,
                            uint32_t flags, uint32_t timeout, uintptr_t *result)
{
    *result = 0;
    return 0;
}
BOOL ShowWindow(HANDLE window, int32_t command) { return 0; }
BOOL SetWindowPos(HANDLE window, HANDLE insertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy,
                  uint32_t flags) { return 0; }
BOOL AnimateWindow(HANDLE window, uint32_t time, uint32_t flags) { return 0; }
BOOL LockWindowUpdate(HANDLE window) { return 0; }
BOOL UpdateWindow(HANDLE window) { return 0; }
intptr_t GetWindowLong(HANDLE window, int32_t index) { return 0; }
intptr_t SetWindowLong(HANDLE window, int32_t index, uint32_t value) { return 0; }
BOOL GetWindowRect(HANDLE window, int32_t *rect)
{
    memset(rect, 0, 4 * sizeof(int32_t));
    return 0;
}
BOOL GetScrollInfo(HANDLE window, int32_t bar, void *info) { return 0; }
BOOL GetComboBoxInfo(HANDLE window, void *info) { return 0; }
HANDLE FindWindowEx(HANDLE parent, HANDLE childAfter, const char *className, const char *title) { return NULL; }
uint32_t RegisterWindowMessage(const uint16_t *name) { return 0; }
HANDLE SetWindowsHookEx(int32_t type, void *procedure, HANDLE module, uintptr_t threadId) { return NULL; }
intptr_t CallNextHookEx(HANDLE hook, int32_t code, intptr_t wParam, intptr_t lParam) { return 0; }
BOOL UnhookWindowsHookEx(HANDLE hook) { return 0; }
uint32_t keybd_event(uint8_t key, uint8_t scan, uint32_t flags, int32_t extraInfo) { return 0; }
BOOL DestroyIcon(HANDLE icon) { return 0; }

/* uxtheme, dwmapi: no themes here; the window keeps its look. */
int32_t SetWindowTheme(HANDLE window, const uint16_t *subAppName, const uint16_t *subIdList) { return 0; }
int32_t DwmSetWindowAttribute(HANDLE window, int32_t attribute, const void *value, int32_t size) { return 0; }

/* imm32: no input method context. */
HANDLE ImmGetContext(HANDLE window) { return NULL; }
BOOL ImmReleaseContext(HANDLE window, HANDLE context) { return 0; }
int32_t ImmGetOpenStatus(HANDLE context) { return 0; }
int32_t ImmGetCompositionString(HANDLE context, int32_t index, char *buffer, int32_t size) { return 0; }

/* shell32: no shell information or icons. */
HANDLE SHGetFileInfo(const void *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags) { return NULL; }
HANDLE ExtractAssociatedIcon(HANDLE instance, const char *path, int32_t *index) { return NULL; }
HANDLE ExtractIcon(HANDLE instance, const char *path, int32_t index) { return NULL; }

/* mpr: no network connections. */
#define ERROR_NOT_SUPPORTED 50
int32_t WNetAddConnection2(void *resource, const uint16_t *password, const uint16_t *user, int32_t flags)
{
    return ERROR_NOT_SUPPORTED;
}
int32_t WNetCancelConnection2(const uint16_t *name, int32_t flags, BOOL force) { return ERROR_NOT_SUPPORTED; }

/* kernel32: handed on to Linux. */
uintptr_t GetCurrentThreadId(void) { return (uintptr_t)syscall(SYS_gettid); }
HANDLE LoadLibrary(const char *path) { return dlopen(path, RTLD_NOW | RTLD_LOCAL); }
void *GetProcAddress(HANDLE module, const char *name) { return dlsym(module, name); }
BOOL FreeLibrary(HANDLE module) { return dlclose(module) == 0; }

#define LMEM_ZEROINIT 0x40
HANDLE LocalAlloc(uint32_t flags, size_t size)
{
    return (flags & LMEM_ZEROINIT) ? calloc(1, size ? size : 1) : malloc(size ? size : 1);
}
void *LocalLock(HANDLE memory) { return memory; }
BOOL LocalUnlock(HANDLE memory) { return 0; }
HANDLE LocalFree(HANDLE memory)
{
    free(memory);
    return NULL;
}
