// Stand-in for the label scales on the network that the transfer tools (scaletools.c) connect to:
// a scale at 127.0.0.1 that answers on port 3001 (托利多, the port scaleaddress.ini gives) and
// 5001 (容大). It takes each connection and closes it; what the scale received is kept by the tools.
#include <arpa/inet.h>
#include <poll.h>
#include <stdio.h>
#include <sys/socket.h>
#include <unistd.h>

int main(void)
{
    int ports[] = { 3001, 5001 }, one = 1;
    struct pollfd p[2];
    for (int i = 0; i < 2; i++) {
        struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(ports[i]) };
        a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
        p[i].fd = socket(AF_INET, SOCK_STREAM, 0);
        p[i].events = POLLIN;
        setsockopt(p[i].fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
        if (bind(p[i].fd, (struct sockaddr *)&a, sizeof a) || listen(p[i].fd, 8)) { perror("labelscale"); return 1; }
    }
    for (;;) {
        poll(p, 2, -1);
        for (int i = 0; i < 2; i++) {
            int c = p[i].revents & POLLIN ? accept(p[i].fd, NULL, NULL) : -1;
            if (c >= 0) close(c);
        }
    }
}
