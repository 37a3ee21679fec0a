/* Stand-in for CableDiagnostic, the native half of CableDiagnosticWrapper, which drove the
   machine's hardware. Built as libCableDiagnostic.so for Mono: it keeps the module's runtime
   glue (memory, C streams, pointer encoding) and emulates the hardware it talked to: a Super I/O
   chip at 0x2E/0x2F (0x4E/0x4F when CABLEDIAG_SUPERIO_PORT is 0x4E), PCI configuration
   mechanism 1 at 0xCF8/0xCFC, a plain port space, the BIOS SMI functions listed in
   CABLEDIAG_SMI_FUNCTIONS and a BMC that answers when CABLEDIAG_BMC is 1. The C library functions
   that the module imports by their own names resolve to the system C library through this one. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static uintptr_t pointer_secret;
static uint8_t ports[0x10000];
static uint8_t superio_global[0x30];
static uint8_t superio_device[256][256];
static uint8_t superio_index;
static uint32_t pci_address;
static struct
{
	uint32_t address;
	uint32_t value;
} pci_space[256];
static int pci_count;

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

static uint32_t *pci_dword(uint32_t address, int create)
{
	address &= 0xFFFFFFFC;
	for (int i = 0; i < pci_count; i++)
		if (pci_space[i].address == address)
			return &pci_space[i].value;
	if (!create || pci_count == 256)
		return NULL;
	pci_space[pci_count].address = address;
	return &pci_space[pci_count++].value;
}

static uint32_t pci_read(uint32_t address)
{
	uint32_t *dword = pci_dword(address, 0);
	return dword != NULL ? *dword : 0xFFFFFFFF;
}

void fOutputDWord(unsigned port, uint32_t value)
{
	if (port == 0xCF8)
		pci_address = value;
	else if (port == 0xCFC)
	{
		uint32_t *dword = pci_dword(pci_address, 1);
		if (dword != NULL)
			*dword = value;
	}
	else
		for (int i = 0; i < 4; i++)
			fOutputByte(port + i, (uint8_t)(value >> (8 * i)));
}

uint32_t fInputDWord(unsigned port)
{
	if (port == 0xCF8)
		return pci_address;
	if (port == 0xCFC)
		return pci_read(pci_address);
	uint32_t value = 0;
	for (int i = 0; i < 4; i++)
		value |= (uint32_t)fInputByte(port + i) << (8 * i);
	return value;
}

int fPciReadConfigDWord(unsigned busDeviceFunction, unsigned offset, uint32_t *value)
{
	*value = pci_read(0x80000000 | busDeviceFunction << 8 | (offset & 0xFC));
	return 1;
}

int fIsBiosSWSmiFunctionSupported(uint16_t function)
{
	const char *list = getenv("CABLEDIAG_SMI_FUNCTIONS");
	while (list != NULL && *list != '\0')
	{
		char *end;
		unsigned long listed = strtoul(list, &end, 16);
		if (end == list)
			break;
		if (listed == function)
			return 1;
		list = end + strspn(end, ", ");
	}
	return 0;
}

int fIpmiAttachLibrary(void)
{
	const char *bmc = getenv("CABLEDIAG_BMC");
	return bmc != NULL && strcmp(bmc, "1") == 0;
}

int fIpmiReleaseLibrary(void)
{
	return 1;
}

int fSmbiosAttachLibrary(void)
{
	return 1;
}

void fDelayMs(int milliseconds)
{
	usleep((useconds_t)milliseconds * 1000);
}

int FilePutChar(int character, FILE *file)
{
	return fputc(character, file);
}

int mbstowcs_s(size_t *converted, uint16_t *destination, size_t size, const char *source, size_t count)
{
	size_t length = 0;
	while (length < count && source[length] != '\0')
		length++;
	*converted = 0;
	if (length >= size)
	{
		if (size != 0)
			destination[0] = 0;
		return 34;
	}
	for (size_t i = 0; i < length; i++)
		destination[i] = (unsigned char)source[i];
	destination[length] = 0;
	*converted = length + 1;
	return 0;
}
