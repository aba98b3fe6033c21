/* Stand-in for Windows' wininet.dll under Mono: only InternetGetConnectedState, which
   ServerHttp.IsConnectedNet calls. Connected when a network interface is up; the
   servers this suite talks to here all listen on this machine (127.0.0.1). */
#include <ifaddrs.h>
#include <net/if.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int up = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0)
        return 0;
    for (a = list; a; a = a->ifa_next)
        if (a->ifa_flags & IFF_UP)
            up = 1;
    freeifaddrs(list);
    if (flags)
        *flags = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}
