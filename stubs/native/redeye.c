/* Stand-in for the ArcSoft red-eye engine (redeye.dll): no detector here, so no eyes are found, nothing
   is corrected (the image is unchanged) and every call reports success (ARER_OK = 0). */
typedef struct { int left, top, right, bottom; } T_Rect;

int ARER_AutoDetect(void *image, void *attributes, void *memory, void *eyes, unsigned capacity,
	void *callback, void *user, void *faces, unsigned faceCount, int mode) { return 0; }
int ARER_ManualDetect(void *image, void *eyes, T_Rect *rect, unsigned confidence, void *callback, void *user) { return 0; }
int ARER_AutoCorrect(void *image, void *attributes, void *memory, void *eyes, unsigned eyeCount) { return 0; }

/* A square of a tenth of the picture's shorter side around the click, kept inside the picture. */
int ARER_GetDefaultRECT(int width, int height, int x, int y, T_Rect *rect)
{
	int half = (width < height ? width : height) / 20;
	if (half < 1) half = 1;
	rect->left = x - half < 0 ? 0 : x - half;
	rect->top = y - half < 0 ? 0 : y - half;
	rect->right = x + half > width ? width : x + half;
	rect->bottom = y + half > height ? height : y + half;
	return 0;
}
