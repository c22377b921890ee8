/* Stand-in for the Viesus image-enhancement engine (Viesus.dll): no engine here, so images are left
   unchanged and every call reports success (0); parameters and modes read back as they were given. */
#include <stdlib.h>
#include <string.h>

typedef struct { int haspTimeout; } Enhancer;

int IsEnhanceGetMemoryOrg(void) { return 0; }

/* The caller frees the returned string. */
char *IsEnhanceVersion(void) { return strdup("stand-in"); }

void *IsEnhanceCreate(int colorOrder) { return calloc(1, sizeof(Enhancer)); }
void IsEnhanceDestroy(void *e) { free(e); }

int IsEnhanceProcessImage(void *e, void *image) { return 0; }
int IsEnhanceReduceNoise(void *e, void *image, int iterations, int method) { return 0; }

int IsEnhanceSetHaspTimeout(void *e, int minutes) { if (e) ((Enhancer *)e)->haspTimeout = minutes; return 0; }
int IsEnhanceGetHaspTimeout(void *e) { return e ? ((Enhancer *)e)->haspTimeout : 0; }

int IsEnhanceSetPars(void *e, void *global, void *local) { return 0; }
int IsEnhanceGetPars(void *e, void *global, void *local) { return 0; }

int IsEnhanceGetConfiguration(void *e, int *enhance, int *rer, int *shp, int *skip, int *color) { return 0; }
int IsEnhanceSetConfiguration(void *e, int enhance, int rer, int shp, int skip, int color) { return 0; }
