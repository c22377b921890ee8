/* Stand-in for the Windows advapi32.dll entry point our code calls (OpenProcessToken): the process
   handle stands for its token, as every process here runs as the current user. */
int OpenProcessToken(void *process, unsigned access, void **token)
{
	if (!process) return 0;
	*token = process;
	return 1;
}
