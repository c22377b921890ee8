/* Stand-in for the Windows wininet.dll entry points our code calls: answers from this machine's real
   network state (a default route / an interface up) and by really connecting to the URL's host. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <fcntl.h>
#include <poll.h>
#include <errno.h>
#include <netdb.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_CONFIGURED 0x40

static int has_default_route(void)
{
	char line[512], iface[64];
	unsigned long dest;
	int found = 0;
	FILE *f = fopen("/proc/net/route", "r");
	if (!f) return 0;
	while (fgets(line, sizeof line, f))
		if (sscanf(line, "%63s %lx", iface, &dest) == 2 && dest == 0) { found = 1; break; }
	fclose(f);
	return found;
}

static int has_interface_up(void)
{
	struct ifaddrs *list, *i;
	int found = 0;
	if (getifaddrs(&list) != 0) return 0;
	for (i = list; i; i = i->ifa_next)
		if (i->ifa_addr && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK)
			&& (i->ifa_addr->sa_family == AF_INET || i->ifa_addr->sa_family == AF_INET6)) { found = 1; break; }
	freeifaddrs(list);
	return found;
}

int InternetGetConnectedState(int *flags, int reserved)
{
	int connected = has_default_route() || has_interface_up();
	if (flags) *flags = connected ? INTERNET_CONNECTION_LAN | INTERNET_CONNECTION_CONFIGURED : 0;
	return connected;
}

/* Whether a TCP connection to the URL's host (and port, else the scheme's), or to the proxy of http_proxy,
   opens within 5 seconds. */
int InternetCheckConnection(const char *url, int flags, int reserved)
{
	char host[512] = "", port[16] = "80";
	const char *p, *end, *proxy;
	struct addrinfo hints, *res, *a;
	int ok = 0;
	if (!url || !*url) return InternetGetConnectedState(NULL, 0);
	p = strstr(url, "://");
	if (p) {
		if (!strncasecmp(url, "https", 5)) strcpy(port, "443");
		else if (!strncasecmp(url, "ftp", 3)) strcpy(port, "21");
		p += 3;
	} else p = url;
	end = p + strcspn(p, "/?#");
	if ((size_t)(end - p) >= sizeof host) return 0;
	memcpy(host, p, (size_t)(end - p));
	host[end - p] = 0;
	if (host[0] != '[' && (p = strrchr(host, ':')) != NULL) { snprintf(port, sizeof port, "%s", p + 1); host[p - host] = 0; }
	/* as WinINet with a proxy set for the machine: outside this machine, the check connects to the proxy */
	if ((proxy = getenv("http_proxy")) != NULL && *proxy && strcmp(host, "127.0.0.1") && strcasecmp(host, "localhost")) {
		p = strstr(proxy, "://");
		p = p ? p + 3 : proxy;
		snprintf(host, sizeof host, "%.*s", (int)strcspn(p, "/"), p);
		strcpy(port, "80");
		if ((p = strrchr(host, ':')) != NULL) { snprintf(port, sizeof port, "%s", p + 1); host[p - host] = 0; }
	}
	memset(&hints, 0, sizeof hints);
	hints.ai_socktype = SOCK_STREAM;
	if (getaddrinfo(host, port, &hints, &res) != 0) return 0;
	for (a = res; a && !ok; a = a->ai_next) {
		int s = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
		if (s < 0) continue;
		fcntl(s, F_SETFL, O_NONBLOCK);
		if (connect(s, a->ai_addr, a->ai_addrlen) == 0) ok = 1;
		else if (errno == EINPROGRESS) {
			struct pollfd pfd = { s, POLLOUT, 0 };
			int err = 0;
			socklen_t len = sizeof err;
			if (poll(&pfd, 1, 5000) == 1 && getsockopt(s, SOL_SOCKET, SO_ERROR, &err, &len) == 0 && err == 0) ok = 1;
		}
		close(s);
	}
	freeaddrinfo(res);
	return ok;
}
