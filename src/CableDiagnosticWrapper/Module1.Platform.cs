/*
 * Holds state shared by the power button LED routines and the native access objects, and reaches
 * hardware through byte port I/O and PCI configuration reads. The Create methods build an access
 * object in native memory and keep it in a static pointer. WaitForGpiSignal reads a base address
 * from device 7 behind ports 0x2E/0x2F, then polls one input bit above that base.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Each flag starts at 1. The LED tests set all four back to 1, so the next LED call captures
	/// the registers again.
	/// </summary>
	internal static uint It8617ENeedsCapture = 1u;

	internal static uint It8669NeedsCapture = 1u;

	internal static uint It8677ENeedsCapture = 1u;

	internal static uint It8732ENeedsCapture = 1u;

	internal static byte It8617ELedFirmware;

	internal static byte It8617ELedOn;

	internal static byte It8617ELedOff;

	internal static byte It8669MultiFunction25;

	internal static byte It8669MultiFunction28;

	internal static byte It8677ELedFirmware;

	internal static byte It8677ELedOff;

	internal static byte It8677ELedOn;

	internal static byte It8732ERegister1Firmware;

	internal static byte It8732ERegister2Firmware;

	internal static byte It8732ERegister1On;

	internal static byte It8732ERegister2On;

	internal static byte It8669BlinkerUnmapped = 0x00;

	internal static byte It8669BlinkerOnGp41 = 0x21;

	internal static byte It8669Gp41Bit = 0x02;

	/// <summary>
	/// Stays null until the matching Create method runs. A non-null value stops any second
	/// allocation.
	/// </summary>
	internal unsafe static cItemAccess* ItemAccess;

	internal unsafe static cPAIDAccess* PaidAccess;

	internal unsafe static cSMBIOSAccess* SmbiosAccess;

	internal static int fCablesIsIpmiAvailable()
	{
		int available = fIpmiAttachLibrary();
		// The library is released right after a nonzero attach, so the probe returns its result
		// without keeping the library attached.
		if (available != 0)
		{
			fIpmiReleaseLibrary();
		}
		return available;
	}

	internal unsafe static void CreateItemAccess()
	{
		if (ItemAccess == null)
		{
			ItemAccess = (cItemAccess*)PlacementNew((ulong)sizeof(cItemAccess), AllocateMemory((ulong)sizeof(cItemAccess)), default(h.__clr_placement_new_t));
		}
	}

	internal unsafe static void CreatePaidAccess()
	{
		if (PaidAccess == null)
		{
			PaidAccess = (cPAIDAccess*)PlacementNew((ulong)sizeof(cPAIDAccess), AllocateMemory((ulong)sizeof(cPAIDAccess)), default(ak.__clr_placement_new_t));
		}
	}

	internal unsafe static void CreateSmbiosAccess()
	{
		if (SmbiosAccess == null)
		{
			SmbiosAccess = (cSMBIOSAccess*)PlacementNew((ulong)sizeof(cSMBIOSAccess), AllocateMemory((ulong)sizeof(cSMBIOSAccess)), default(y.__clr_placement_new_t));
		}
	}

	internal unsafe static void SmbiosAttachLibrary(cSMBIOSAccess* instance)
	{
		fSmbiosAttachLibrary();
	}

	internal unsafe static uint ReadLpcGpioBase()
	{
		uint value = 0u;
		fPciReadConfigDWord(0xF8u, 0x48u, &value);
		// Clearing the low two bits and the upper half gives the base: 0x12340A03 becomes 0x0A00.
		return value & 0xFFFCu;
	}

	internal unsafe static void WaitForGpiSignal(char* signalName, int isOptOrReq, byte gpiNum, byte expectedState)
	{
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		// 0x62 supplies the high byte and 0x63 the low byte, so 0x0A and 0x00 give 0x0A00.
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		fOutputByte(46u, 2);
		fOutputByte(47u, 2);
		int waited = 0;
		// GPI 11 reads bit 3 of the byte at base+1. The loop ends as soon as that bit equals
		// expectedState.
		while (((fInputByte(baseAddress + gpiNum / 8u) >> (gpiNum % 8)) & 1) != expectedState)
		{
			// After 100 polls of 10 ms, a nonzero isOptOrReq throws and zero returns without
			// error.
			if (waited >= 1000)
			{
				if (isOptOrReq != 0)
				{
					throw new TimeoutException("Timed out waiting for signal " + new string(signalName) + ".");
				}
				return;
			}
			fDelayMs(10);
			waited += 10;
		}
	}
}
