/* Stand-in for the ArcSoft dynamic-light engine (delightlib.dll): no engine here, so the "lit" image is a
   copy of the source and every call reports success (0). */
#include <string.h>
#include <stdint.h>

typedef struct {
	int32_t lWidth, lHeight, lPixelArrayFormat, lLineBytes;
	unsigned char *pPixel;
	int64_t filler1, filler2, filler3;
} T_Image;

typedef struct {
	int32_t lCodebase, lMajor, lMinor, lBuild;
	const char *Version, *BuildDate, *CopyRight;
} T_Version_ADL;

static const char version[] = "stand-in";

void ADL_GetDynamiclightVersion(T_Version_ADL *v)
{
	memset(v, 0, sizeof *v);
	v->lMajor = 1;
	v->Version = version;
}

/* The parameters block (scene intensity ... regions) starts all zero: no change. */
int ADL_GetDefaultParam(void *param) { memset(param, 0, 7 * sizeof(int32_t) + 3 * 4 * sizeof(int32_t)); return 0; }

int ADL_ImageDynamiclight(void *memory, const T_Image *src, void *param, T_Image *dst, void *callback, void *user)
{
	int y;
	if (dst && dst->pPixel && src->pPixel && dst->pPixel != src->pPixel && dst->lHeight == src->lHeight)
		for (y = 0; y < src->lHeight; y++)
			memcpy(dst->pPixel + (size_t)y * dst->lLineBytes, src->pPixel + (size_t)y * src->lLineBytes,
				(size_t)(src->lLineBytes < dst->lLineBytes ? src->lLineBytes : dst->lLineBytes));
	return 0;
}
