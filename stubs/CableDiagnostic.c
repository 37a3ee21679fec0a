/* Stand-in for CableDiagnostic, the native half of CableDiagnosticWrapper, which drove the
   machine's hardware. Built as libCableDiagnostic.so for Mono: it keeps the module's runtime
   glue (memory, C streams, pointer encoding) and emulates the hardware it talked to. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

static uintptr_t pointer_secret;

void *EncodePointer(void *pointer)
{
	if (pointer_secret == 0)
		pointer_secret = (((uintptr_t)getpid() << 20) ^ (uintptr_t)&pointer_secret) | 1;
	return (void *)((uintptr_t)pointer ^ pointer_secret);
}

void *DecodePointer(void *pointer)
{
	return EncodePointer(pointer);
}

void *AllocateMemory(uint64_t size)
{
	return malloc(size);
}

void *AllocateRawMemory(uint64_t size)
{
	return malloc(size);
}

void FreeMemory(void *block)
{
	free(block);
}

void delete(void *block, uint64_t size)
{
	free(block);
}
