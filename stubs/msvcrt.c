/* Stand-in for msvcrt.dll, the Microsoft C runtime that InstallFilters calls on Windows: only the members that
 * the module calls. Built by the InstallFilters build into libmsvcrt.so beside the assembly.
 * The module keeps native pointers in 32-bit ints, as under the x86 CRT, so `new` hands out blocks that lie
 * below 2 GB: each one is mapped on its own at the next free address after the last, going round at LOW_END. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <time.h>
#include <unistd.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define LOW_START 0x10000000UL
#define LOW_END 0x80000000UL
#define HEADER 16

static uintptr_t next_address = LOW_START;
static uintptr_t cookie;

__attribute__((constructor)) static void make_cookie(void)
{
	cookie = ((uintptr_t)getpid() << 20) ^ (uintptr_t)time(NULL) ^ (uintptr_t)&cookie;
}

void *new(unsigned int size)
{
	size_t page = (size_t)sysconf(_SC_PAGESIZE);
	size_t length = ((size_t)size + HEADER + page - 1) / page * page;
	for (uintptr_t tried = 0; tried < LOW_END - LOW_START; tried += length) {
		uintptr_t at = __atomic_fetch_add(&next_address, length, __ATOMIC_RELAXED);
		if (at + length > LOW_END) {
			__atomic_store_n(&next_address, LOW_START, __ATOMIC_RELAXED);
			continue;
		}
		void *block = mmap((void *)at, length, PROT_READ | PROT_WRITE,
				   MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
		if (block == MAP_FAILED)
			continue;
		if (block != (void *)at) {
			munmap(block, length);
			continue;
		}
		*(size_t *)block = length;
		return (char *)block + HEADER;
	}
	return NULL;
}

void delete(void *pointer)
{
	if (pointer == NULL)
		return;
	char *block = (char *)pointer - HEADER;
	munmap(block, *(size_t *)block);
}

/* The module passes a 32-bit count: only its low half is meant. */
void *memcpy(void *destination, const void *source, size_t count)
{
	return memmove(destination, source, (unsigned int)count);
}

void *_encode_pointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ cookie);
}

void *_decode_pointer(void *pointer)
{
	return (void *)((uintptr_t)pointer ^ cookie);
}

void _cexit(void)
{
	fflush(NULL);
}
