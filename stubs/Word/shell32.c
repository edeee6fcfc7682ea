/* Stand-in for the Windows shell's ShellExecuteA: there is no browser here, so it says what it was asked to open. */
#include <stdio.h>

int ShellExecuteA(int hwnd, const char *lpOperation, const char *lpFile, const char *lpParameters,
                  const char *lpDirectory, int nShowCmd)
{
    printf("%s %s\n", lpOperation, lpFile);
    fflush(stdout);
    return 42;
}
