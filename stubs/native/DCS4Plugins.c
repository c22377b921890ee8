/* Stand-in for the DCS4 enhancement plug-ins (DCS4Plugins.dll): no engine here, so each correction
   leaves the picture unchanged (written to the destination file as it was) and reports success
   (non-zero). */
#include <stdio.h>
#include <string.h>

static void unix_path(char *to, const char *from, size_t size)
{
	snprintf(to, size, "%s", from);
	for (; *to; to++) if (*to == '\\') *to = '/';
}

static short copy_file(const char *dest, const char *orig)
{
	char d[4096], o[4096], buffer[65536];
	size_t n;
	short ok = 1;
	FILE *in, *out;
	if (!dest || !orig) return 0;
	unix_path(d, dest, sizeof d);
	unix_path(o, orig, sizeof o);
	if (!strcmp(d, o)) return 1;
	if (!(in = fopen(o, "rb"))) return 0;
	if (!(out = fopen(d, "wb"))) { fclose(in); return 0; }
	while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
		if (fwrite(buffer, 1, n, out) != n) { ok = 0; break; }
	fclose(in);
	if (fclose(out) != 0) ok = 0;
	return ok;
}

short D_ApplyRedEye(const char *dest, const char *orig) { return copy_file(dest, orig); }
short D_ApplyPerfectlyClear(const char *dest, const char *orig) { return copy_file(dest, orig); }

/* Bitmap handles: the destination keeps its pixels. The corrections block that follows is not read. */
short L_ApplyCorrections(void *dest, void *src) { return 1; }
