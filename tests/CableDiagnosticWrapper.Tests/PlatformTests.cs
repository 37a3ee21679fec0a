/*
 * Tests the platform routines on ports programmed through StandInChip, whose base 0x0A00 is set
 * before each test. Also tests how environment settings decide which access objects get created.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public class PlatformTests
{
	private const uint Base = StandInChip.Base;

	public PlatformTests()
	{
		StandInChip.UsePort(null);
		StandInChip.SetIteBase(0x2E);
	}

	[Fact]
	public unsafe void DefinitionsAreSetUpOnlyWhereTheBiosAndBmcAllowThem()
	{
		Module1.ItemAccess = null;
		// Four SMI function entries leave both access objects null. The six-entry list, with a 0x
		// prefix and a space, lets both be created.
		Environment.SetEnvironmentVariable("CABLEDIAG_SMI_FUNCTIONS", "5700,5800,5900,5B00");
		Module1.fInitItemDefinitions();
		Module1.fInitPAIDDefinitions();
		Assert.True(Module1.ItemAccess == null);
		Assert.True(Module1.PaidAccess == null);

		Environment.SetEnvironmentVariable("CABLEDIAG_SMI_FUNCTIONS", "0x5700, 5800,5900,5B00,5C00,8000");
		Module1.fInitItemDefinitions();
		Module1.fInitPAIDDefinitions();
		Assert.True(Module1.ItemAccess != null);
		Assert.True(Module1.PaidAccess != null);

		Module1.SmbiosAccess = null;
		// While CABLEDIAG_BMC is set, the SMBIOS object stays null. Once it is cleared, the object
		// is created.
		Environment.SetEnvironmentVariable("CABLEDIAG_BMC", "1");
		Module1.fInitSMBIOSDefinitions();
		Assert.True(Module1.SmbiosAccess == null);
		Environment.SetEnvironmentVariable("CABLEDIAG_BMC", null);
		Module1.fInitSMBIOSDefinitions();
		Assert.True(Module1.SmbiosAccess != null);
	}

	[Fact]
	public unsafe void WaitForSignalReturnsOnceTheGpiBitReadsTheExpectedState()
	{
		Module1.fOutputByte(Base, 0xFF);
		// 0xF7 clears bit 3 of base+1, the bit for GPI 11, until the thread writes 0xFF 200 ms
		// later.
		Module1.fOutputByte(Base + 1, 0xF7);
		Thread raise = new Thread(() =>
		{
			Thread.Sleep(200);
			Module1.fOutputByte(Base + 1, 0xFF);
		});
		Stopwatch watch = Stopwatch.StartNew();
		raise.Start();
		fixed (char* name = "PWRGD")
		{
			Module1.WaitForSignal(name, 1, 11, 1);
		}
		raise.Join();
		// The range allows for the 10 ms poll step and for thread scheduling.
		Assert.InRange(watch.ElapsedMilliseconds, 150, 900);
	}

	[Fact]
	public unsafe void WaitForSignalTimesOutAfterASecondThrowingOnlyForARequiredSignal()
	{
		Module1.fOutputByte(Base + 1, 0xFF);
		char* name = (char*)Marshal.StringToHGlobalUni("PWRGD");
		Stopwatch watch = Stopwatch.StartNew();
		// Bit 3 stays 1 while 0 is expected. The required call therefore throws after about a
		// second, and the optional call below returns quietly.
		TimeoutException timeout = Assert.Throws<TimeoutException>(() => Module1.WaitForSignal(name, 1, 11, 0));
		Assert.Contains("PWRGD", timeout.Message);
		Assert.InRange(watch.ElapsedMilliseconds, 900, 3000);
		Module1.WaitForSignal(name, 0, 11, 0);
		Marshal.FreeHGlobal((IntPtr)name);
	}

	[Fact]
	public unsafe void IntelChipsetsReadTheGpioBaseFromTheLpcBridge()
	{
		// Port 0xCF8 takes the PCI configuration address and 0xCFC the data. All four getters are
		// expected to reduce 0x12340A03 to 0x0A00.
		Module1.fOutputDWord(0xCF8, 0x8000F848);
		Module1.fOutputDWord(0xCFC, 0x12340A03);
		Assert.Equal(0x0A00u, Module1.IntelBdwLpcGetGpioBase(null));
		Assert.Equal(0x0A00u, Module1.IntelDsocGetGpioBase(null));
		Assert.Equal(0x0A00u, Module1.IntelPsocGetGpioBase(null));
		Assert.Equal(0x0A00u, Module1.IntelSkylakeGetGpioBase(null));
	}

	[Fact]
	public unsafe void SmbiosSignatureIsReadAfterAttachingTheLibrary()
	{
		Assert.Equal(0xFEEBFEEBu, Module1.SmbiosGetSignature(null));
	}
}
