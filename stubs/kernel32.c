/* Stand-in for kernel32.dll, the Windows API that InstallFilters calls: only the members that the module calls,
 * the calling thread's last error. Built by the InstallFilters build into libkernel32.so beside the assembly. */
static __thread unsigned int last_error;

unsigned int GetLastError(void)
{
	return last_error;
}

void SetLastError(unsigned int error)
{
	last_error = error;
}
