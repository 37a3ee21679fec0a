/*
 * Checks each power button LED routine with the same on, off, select sequence. Before each test it
 * resets the port choice and all capture flags, so the first call captures fresh register values.
 * Expected values show on and off as bit changes to the captured byte and select as writing that
 * byte back. fIT8772ESetPowerButtonLED is the exception and writes fixed values.
 */
using System;
using Xunit;

public class PowerButtonLedTests
{
	private const uint Base = StandInChip.Base;

	public PowerButtonLedTests()
	{
		StandInChip.UsePort(null);
		Module1.It8617ENeedsCapture = Module1.It8669NeedsCapture = Module1.It8677ENeedsCapture = Module1.It8732ENeedsCapture = 1u;
	}

	/// <summary>
	/// Returns the LED reading after on (1,0), off (0,0) and select (0,1), in that order.
	/// </summary>
	private static int[] OnOffSelect(Action<uint, uint> routine, Func<int> led)
	{
		routine(1u, 0u);
		int on = led();
		routine(0u, 0u);
		int off = led();
		routine(0u, 1u);
		return new[] { on, off, led() };
	}

	[Fact]
	public void SmscWritesTheLedRegisterOfItsRuntimeBase()
	{
		// Registers 0x73 and 0x72 of device 0x0C carry the runtime base, high byte then low byte.
		// The LED register is at base+37.
		StandInChip.SetRegister(0x2E, 0x0C, 0x73, (byte)(Base >> 8));
		StandInChip.SetRegister(0x2E, 0x0C, 0x72, (byte)(Base & 0xFF));
		Assert.Equal(new[] { 3, 0, 15 }, OnOffSelect(Module1.fSMSCSetPowerButtonLED, () => Module1.fInputByte(Base + 37)));
	}

	[Fact]
	public void It8617EFlipsTheCapturedLedBitsAndGivesThemBack()
	{
		StandInChip.SetIteBase(0x2E);
		Module1.fOutputByte(Base + 3, 0x40);
		// Starting from 0x40, on sets 0x20, off adds 0x01, and select restores 0x40.
		Assert.Equal(new[] { 0x60, 0x61, 0x40 }, OnOffSelect(Module1.fIT8617ESetPowerButtonLED, () => Module1.fInputByte(Base + 3)));
	}

	[Fact]
	public void It8617EFindsTheChipAt0x4E()
	{
		StandInChip.UsePort("0x4E");
		try
		{
			StandInChip.SetIteBase(0x4E);
			Module1.fOutputByte(Base + 3, 0x40);
			Module1.fIT8617ESetPowerButtonLED(1u, 0u);
			Assert.Equal(0x60, Module1.fInputByte(Base + 3));
			Module1.fOutputByte(Base + 3, 0x40);
			Module1.fIT8617ESetPowerButtonLED(0u, 0u);
			Assert.Equal(0x61, Module1.fInputByte(Base + 3));
		}
		finally
		{
			StandInChip.UsePort(null);
		}
	}

	[Fact]
	public void It8669MapsTheBlinkerAndRestoresTheCapturedMultiFunctionRegisters()
	{
		StandInChip.SetIteBase(0x2E);
		StandInChip.SetRegister(0x2E, 4, 0xF8, 0x55);
		StandInChip.SetRegister(0x2E, 7, 0x25, 0x11);
		StandInChip.SetRegister(0x2E, 7, 0x28, 0x08);
		Func<int> led = () => StandInChip.GetRegister(4, 0xF8) << 16 | StandInChip.GetRegister(7, 0x25) << 8 | StandInChip.GetRegister(7, 0x28);
		// The reading packs register 0xF8 of device 4 with registers 0x25 and 0x28 of device 7. On
		// writes 0x21 to 0xF8, off sets bit 0x02 of 0x28, and select writes 0x00 to 0xF8 and
		// restores 0x08.
		Assert.Equal(new[] { 0x211108, 0x21110A, 0x001108 }, OnOffSelect(Module1.fIT8669SetPowerButtonLED, led));
	}

	[Fact]
	public void It8677EFlipsTheCapturedLedBitsAndGivesThemBack()
	{
		StandInChip.SetIteBase(0x2E);
		Module1.fOutputByte(Base + 3, 0x40);
		Assert.Equal(new[] { 0x62, 0x60, 0x40 }, OnOffSelect(Module1.fIT8677ESetPowerButtonLED, () => Module1.fInputByte(Base + 3)));
	}

	[Fact]
	public void It8732EFlipsBothCapturedRegistersAndGivesThemBack()
	{
		StandInChip.SetIteBase(0x2E);
		Module1.fOutputByte(Base + 1, 0x01);
		Module1.fOutputByte(Base + 2, 0x04);
		// base+1 is the high byte and base+2 the low byte. They start at 0x01 and 0x04 and return
		// there on select.
		Assert.Equal(new[] { 0x0314, 0x0114, 0x0104 }, OnOffSelect(Module1.fIT8732ESetPowerButtonLED, () => Module1.fInputByte(Base + 1) << 8 | Module1.fInputByte(Base + 2)));
	}

	[Fact]
	public void It8772EWritesFixedLedValues()
	{
		StandInChip.SetIteBase(0x2E);
		Assert.Equal(new[] { 0xFF, 0xF0, 0x98 }, OnOffSelect(Module1.fIT8772ESetPowerButtonLED, () => Module1.fInputByte(Base + 3)));
	}
}
