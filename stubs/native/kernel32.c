/* Stand-in for the Windows kernel32.dll entry points our code calls through DllImport, done with POSIX:
   INI reading, memory copy/fill, process and session queries, system info, current directory. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <stdint.h>
#include <signal.h>
#include <unistd.h>

static void unix_path(char *p) { for (; *p; p++) if (*p == '\\') *p = '/'; }

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
	return s;
}

/* The value of key in [section] of the INI file, else def; copied into ret (at most size-1 chars). */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
	char path[4096], line[4096], current[1024] = "";
	const char *value = def ? def : "";
	char found[4096];
	FILE *f;
	if (size <= 0) return 0;
	if (section && key && file) {
		snprintf(path, sizeof path, "%s", file);
		unix_path(path);
		if ((f = fopen(path, "r")) != NULL) {
			while (fgets(line, sizeof line, f)) {
				char *l = trim(line), *eq;
				if (*l == '[') {
					char *end = strchr(l, ']');
					if (end) { *end = 0; snprintf(current, sizeof current, "%s", trim(l + 1)); }
				} else if (*l != ';' && (eq = strchr(l, '=')) != NULL && !strcasecmp(current, section)) {
					*eq = 0;
					if (!strcasecmp(trim(l), key)) {
						char *v = trim(eq + 1);
						size_t n = strlen(v);
						if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; }
						snprintf(found, sizeof found, "%s", v);
						value = found;
						break;
					}
				}
			}
			fclose(f);
		}
	}
	snprintf(ret, (size_t)size, "%s", value);
	return (int)strlen(ret);
}

void CopyMemory(void *dest, const void *src, int size) { memmove(dest, src, (size_t)size); }
void FillMemory(void *dest, int size, unsigned char fill) { memset(dest, fill, (size_t)size); }

int CloseHandle(void *handle) { return 1; }

/* The process id itself is the handle; NULL when no such process. */
void *OpenProcess(unsigned access, int inherit, int pid)
{
	return (pid > 0 && kill(pid, 0) == 0) ? (void *)(intptr_t)pid : NULL;
}

/* One desktop session here: every process is in session 1, the console's. */
int ProcessIdToSessionId(unsigned pid, unsigned *session) { *session = 1; return 1; }
int WTSGetActiveConsoleSessionId(void) { return 1; }

typedef struct {
	uint16_t wProcessorArchitecture, wReserved;
	uint32_t dwPageSize;
	void *lpMinimumApplicationAddress, *lpMaximumApplicationAddress;
	uintptr_t dwActiveProcessorMask;
	uint32_t dwNumberOfProcessors, dwProcessorType, dwAllocationGranularity;
	uint16_t wProcessorLevel, wProcessorRevision;
} SYSTEM_INFO;

void GetSystemInfo(SYSTEM_INFO *info)
{
	long cpus = sysconf(_SC_NPROCESSORS_ONLN);
	memset(info, 0, sizeof *info);
	info->wProcessorArchitecture = sizeof(void *) == 8 ? 9 : 0; /* AMD64 : x86 */
	info->dwPageSize = (uint32_t)sysconf(_SC_PAGESIZE);
	info->lpMinimumApplicationAddress = (void *)(uintptr_t)0x10000;
	info->lpMaximumApplicationAddress = (void *)(uintptr_t)(sizeof(void *) == 8 ? 0x7FFFFFFEFFFFULL : 0x7FFEFFFFUL);
	info->dwNumberOfProcessors = (uint32_t)(cpus > 0 ? cpus : 1);
	info->dwActiveProcessorMask = info->dwNumberOfProcessors >= 64 ? ~(uintptr_t)0 : (((uintptr_t)1 << info->dwNumberOfProcessors) - 1);
	info->dwProcessorType = sizeof(void *) == 8 ? 8664 : 586;
	info->dwAllocationGranularity = 65536;
	info->wProcessorLevel = 6;
}

short SetCurrentDirectory(const char *path)
{
	char p[4096];
	snprintf(p, sizeof p, "%s", path);
	unix_path(p);
	return chdir(p) == 0;
}
