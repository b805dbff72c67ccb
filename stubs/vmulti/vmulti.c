/* Stand-in for vmultiDLL.dll, the client library of the vmulti virtual HID driver: instead of
 * reaching the driver it writes each keyboard, mouse and media report it receives as a line to
 * the file named by the environment variable VMULTI_REPORT_FILE (standard output if unset). */
#include <stdio.h>
#include <stdlib.h>

void *vmulti_open(void)
{
    const char *path = getenv("VMULTI_REPORT_FILE");
    return path ? fopen(path, "a") : stdout;
}

void vmulti_close(void *vmulti)
{
    if (vmulti != stdout)
        fclose(vmulti);
}

static void report(void *vmulti, const char *kind, const unsigned char *bytes, int n)
{
    flockfile(vmulti);
    fputs(kind, vmulti);
    for (int i = 0; i < n; i++)
        fprintf(vmulti, " %02X", bytes[i]);
    fputc('\n', vmulti);
    fflush(vmulti);
    funlockfile(vmulti);
}

void vmulti_keyboard(void *vmulti, unsigned char keyFlag, const unsigned char *keyCode)
{
    unsigned char bytes[7] = { keyFlag };
    for (int i = 0; i < 6; i++)
        bytes[i + 1] = keyCode[i];
    report(vmulti, "keyboard", bytes, 7);
}

void vmulti_relative_mouse(void *vmulti, const unsigned char *data)
{
    report(vmulti, "mouse", data, 8);
}

void vmulti_media(void *vmulti, unsigned char key)
{
    report(vmulti, "media", &key, 1);
}
