/* Stand-in for DesktopS.exe, the outside program that FrmDesktopSharing starts when voice is on:
   a native program that only waits until it is killed. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
