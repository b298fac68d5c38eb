/*
 * Stand-in for the Windows API (user32.dll, kernel32.dll) that NativeMethods declares and the
 * program calls. These machines have no Windows windowing or power management, so each function
 * does nothing and reports success. Built into libuser32.so and libkernel32.so next to the exe,
 * where Mono finds them for DllImport("user32.dll") and DllImport("kernel32.dll").
 */
#include <stdint.h>

/* user32 */
int SetForegroundWindow(void *hwnd) { return 1; }
int ShowWindowAsync(void *hwnd, int cmd) { return 1; }
int IsIconic(void *hwnd) { return 0; }
unsigned int SendInput(unsigned int count, void *inputs, int size) { return count; }
void *RegisterPowerSettingNotification(void *recipient, void *guid, int32_t flags) { return (void *)1; }
int UnregisterPowerSettingNotification(void *handle) { return 1; }

/* kernel32 */
unsigned int SetThreadExecutionState(unsigned int flags) { return flags; }
