/*
 * Programs chip registers through Module1's port writes. Writing 0x07 and then a device number
 * selects the device; a register number and its value follow on the index and data ports.
 */
using System;

internal static class StandInChip
{
	internal const uint Base = 0x0A00;

	internal static void SetRegister(uint indexPort, byte device, byte register, byte value)
	{
		Module1.fOutputByte(indexPort, 0x07);
		Module1.fOutputByte(indexPort + 1, device);
		Module1.fOutputByte(indexPort, register);
		Module1.fOutputByte(indexPort + 1, value);
	}

	/// <summary>
	/// Always reads through 0x2E/0x2F, whichever port was used to set the value.
	/// </summary>
	internal static byte GetRegister(byte device, byte register)
	{
		Module1.fOutputByte(0x2E, 0x07);
		Module1.fOutputByte(0x2F, device);
		Module1.fOutputByte(0x2E, register);
		return Module1.fInputByte(0x2F);
	}

	internal static void SetIteBase(uint indexPort)
	{
		// Base 0x0A00 is stored as high byte 0x0A in 0x62 and low byte 0x00 in 0x63.
		SetRegister(indexPort, 7, 0x62, (byte)(Base >> 8));
		SetRegister(indexPort, 7, 0x63, (byte)(Base & 0xFF));
	}

	internal static void UsePort(string port)
	{
		Environment.SetEnvironmentVariable("CABLEDIAG_SUPERIO_PORT", port);
	}
}
