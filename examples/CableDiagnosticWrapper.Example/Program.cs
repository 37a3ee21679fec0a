/*
 * Writes a fixed byte sequence to port 0x2E, selects device 7 and stores base 0x0A00 in its
 * registers 0x62 and 0x63 (high byte, then low byte). It then switches the power button LED on,
 * off and back, printing the byte at base+3 after each call.
 */
using System;

internal static class Program
{
	private static void Main()
	{
		Module1.fOutputByte(0x2E, 0x87);
		Module1.fOutputByte(0x2E, 0x01);
		Module1.fOutputByte(0x2E, 0x55);
		Module1.fOutputByte(0x2E, 0x55);
		Module1.fOutputByte(0x2E, 0x07);
		Module1.fOutputByte(0x2F, 0x07);
		Module1.fOutputByte(0x2E, 0x62);
		Module1.fOutputByte(0x2F, 0x0A);
		Module1.fOutputByte(0x2E, 0x63);
		Module1.fOutputByte(0x2F, 0x00);
		Module1.fIT8772ESetPowerButtonLED(1u, 0u);
		Console.WriteLine("on:   LED register 0x{0:X2}", Module1.fInputByte(0x0A03));
		Module1.fIT8772ESetPowerButtonLED(0u, 0u);
		Console.WriteLine("off:  LED register 0x{0:X2}", Module1.fInputByte(0x0A03));
		Module1.fIT8772ESetPowerButtonLED(0u, 1u);
		Console.WriteLine("back: LED register 0x{0:X2}", Module1.fInputByte(0x0A03));
	}
}
