/* Stand-in for the Perfectly Clear native enhancement engine (PerfectlyClearCore.dll): there is no engine
   here, so the picture given is left unchanged and success (0) is reported. The caller passes more
   arguments after the image; none is read. */
int _PerfectlyClearComprehensive(void *image) { return 0; }
