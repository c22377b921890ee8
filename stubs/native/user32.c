/* Stand-in for the Windows user32.dll entry points our code calls through DllImport: the borderless
   forms' "drag by the mouse" (ReleaseCapture then SendMessage WM_NCLBUTTONDOWN). There is no Windows
   message queue here, so both do nothing and the form stays where it is. */
int ReleaseCapture(void) { return 1; }
long SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
