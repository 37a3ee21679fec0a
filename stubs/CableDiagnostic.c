/* Stand-in for CableDiagnostic, the native half of CableDiagnosticWrapper, which drove the
   machine's hardware. Built as libCableDiagnostic.so for Mono: it keeps the module's runtime
   glue (memory, C streams, pointer encoding) and emulates the hardware it talked to: a Super I/O
   chip at 0x2E/0x2F (0x4E/0x4F when CABLEDIAG_SUPERIO_PORT is 0x4E) and a plain port space. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

static uintptr_t pointer_secret;
static uint8_t ports[0x10000];
static uint8_t superio_global[0x30];
static uint8_t superio_device[256][256];
static uint8_t superio_index;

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

static unsigned superio_port(void)
{
	const char *setting = getenv("CABLEDIAG_SUPERIO_PORT");
	return setting != NULL && strtoul(setting, NULL, 16) == 0x4E ? 0x4E : 0x2E;
}

static uint8_t *superio_register(void)
{
	if (superio_index < 0x30)
		return &superio_global[superio_index];
	return &superio_device[superio_global[0x07]][superio_index];
}

void fOutputByte(unsigned port, uint8_t value)
{
	unsigned chip = superio_port();
	if (port == chip)
		superio_index = value;
	else if (port == chip + 1)
		*superio_register() = value;
	else if ((port & ~1u) != (chip ^ 0x60) && port < 0x10000)
		ports[port] = value;
}

uint8_t fInputByte(unsigned port)
{
	unsigned chip = superio_port();
	if (port == chip)
		return superio_index;
	if (port == chip + 1)
		return *superio_register();
	if ((port & ~1u) == (chip ^ 0x60) || port >= 0x10000)
		return 0xFF;
	return ports[port];
}
