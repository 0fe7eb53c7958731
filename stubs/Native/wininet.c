/* Stand-in for wininet.dll's InternetGetConnectedState (FrmMain, FrmThongTinCapNhat): reports whether this machine has a
   network interface other than loopback that is up (/sys/class/net/<name>/operstate is "up"). Connected: flags
   INTERNET_CONNECTION_LAN (0x02) and TRUE; otherwise INTERNET_CONNECTION_OFFLINE (0x20) and FALSE. */
#include <dirent.h>
#include <stdio.h>
#include <string.h>

int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    int up = 0;
    DIR *dir = opendir("/sys/class/net");
    struct dirent *e;
    (void)dwReserved;
    while (dir && !up && (e = readdir(dir)) != NULL)
    {
        char path[512], state[16] = "";
        FILE *f;
        if (e->d_name[0] == '.' || strcmp(e->d_name, "lo") == 0) continue;
        snprintf(path, sizeof path, "/sys/class/net/%s/operstate", e->d_name);
        f = fopen(path, "r");
        if (!f) continue;
        if (fgets(state, sizeof state, f) && strncmp(state, "up", 2) == 0) up = 1;
        fclose(f);
    }
    if (dir) closedir(dir);
    if (lpdwFlags) *lpdwFlags = up ? 0x02 : 0x20;
    return up;
}
