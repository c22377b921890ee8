/* Stand-in for the Windows shell32.dll entry point our code calls (SHGetFolderPath): the Linux folders
   standing for the Windows special folders asked for, under the user's home. */
#include <stdio.h>
#include <stdlib.h>

#define CSIDL_APPDATA 0x1a
#define CSIDL_COMMON_DOCUMENTS 0x2e

int SHGetFolderPath(void *owner, int folder, void *token, unsigned flags, char *path)
{
	const char *home = getenv("HOME"), *config = getenv("XDG_CONFIG_HOME");
	if (!home) home = "/tmp";
	switch (folder & 0xff) {
	case CSIDL_APPDATA:
		if (config && *config) snprintf(path, 260, "%s", config);
		else snprintf(path, 260, "%s/.config", home);
		return 0;
	case CSIDL_COMMON_DOCUMENTS:
		snprintf(path, 260, "%s/Documents", home);
		return 0;
	default:
		path[0] = 0;
		return (int)0x80070057; /* E_INVALIDARG */
	}
}
