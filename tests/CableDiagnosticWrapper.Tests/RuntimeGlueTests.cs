/*
 * Calls Module1's runtime helpers directly. Covers environment settings, bit-field extraction,
 * aligned allocation, reverse array destruction, byte file I/O through the native tmpfile and
 * rewind, and multibyte-to-wide conversion.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public class RuntimeGlueTests
{
	private static readonly List<long> destroyed = new List<long>();

	[DllImport("CableDiagnostic")]
	private static extern unsafe _iobuf* tmpfile();

	[DllImport("CableDiagnostic")]
	private static extern unsafe void rewind(_iobuf* file);

	private static unsafe void Destroy(void* element)
	{
		destroyed.Add(*(long*)element);
	}

	private static unsafe uint GetEnv(string name, uint defaultValue, int @base)
	{
		// The name gets a trailing NUL and stays pinned for the call, so the native side sees a
		// zero-terminated ASCII string.
		fixed (byte* text = Encoding.ASCII.GetBytes(name + "\0"))
		{
			return Module1.fGetEnvWithDefault((sbyte*)text, defaultValue, @base);
		}
	}

	[Fact]
	public void SettingsAreReadInTheirBaseOrDefault()
	{
		Environment.SetEnvironmentVariable("CABLEDIAG_TEST_SETTING", "1F");
		// The base decides the parse: "1F" in base 16 is 31. An unset variable gives the default
		// 7.
		Assert.Equal(31u, GetEnv("CABLEDIAG_TEST_SETTING", 7u, 16));
		Environment.SetEnvironmentVariable("CABLEDIAG_TEST_SETTING", "42");
		Assert.Equal(42u, GetEnv("CABLEDIAG_TEST_SETTING", 7u, 10));
		Environment.SetEnvironmentVariable("CABLEDIAG_TEST_SETTING", null);
		Assert.Equal(7u, GetEnv("CABLEDIAG_TEST_SETTING", 7u, 10));
	}

	[Fact]
	public void RegisterFieldsAreRightJustifiedOrGathered()
	{
		// Right-justify shifts the masked bits down to bit 0. 0xABCD & 0xF0 is 0xC0, which gives
		// 0xC. The lowest bit of 0xA0 is bit 5, so 0xA0 >> 5 is 5.
		Assert.Equal(0xCu, Module1.fIsolateRightJustify(0xABCDu, 0x0F0u));
		Assert.Equal(0x5u, Module1.fIsolateRightJustify(0xFFu, 0xA0u));
		Assert.Equal(0u, Module1.fIsolateRightJustify(0xFFu, 0u));
		// Gather packs the masked bits together. Mask 0xA0 takes bits 5 and 7, and 0x80 has only
		// bit 7, which gives 0b10 = 2. Results keep at most eight bits, so a lone ninth bit gives
		// 0.
		Assert.Equal(0x2, Module1.fGatherMax8(0x80u, 0xA0u));
		Assert.Equal(0xFF, Module1.fGatherMax8(0xFFFFu, 0xFFFFu));
		Assert.Equal(0x0, Module1.fGatherMax8(0x100u, 0x1FFu));
		Assert.Equal(0x0, Module1.fGatherMax8(0xFFu, 0u));
	}

	[Fact]
	public unsafe void BigBlocksAreAlignedTo32AndKeepTheirAllocation()
	{
		Assert.True(Module1.AllocateOrNull(100) != null);
		Assert.True(Module1.AllocateOrNull(0) == null);
		ulong big = (ulong)Module1.AllocateOrNull(4096);
		ulong allocated = ((ulong*)big)[-1];
		Assert.Equal(0uL, big % 32);
		// Matches AllocateBigBlock: at least 8 bytes for the stored raw address and at most 39
		// bytes of padding.
		Assert.InRange(big - allocated, 8uL, 39uL);
		Assert.Equal(0uL, (ulong)Module1.AllocateCount(null, 4096) % 32);
		ulong capacity = 4096;
		Assert.Equal(0uL, (ulong)Module1.AllocateFromCount(null, &capacity) % 32);
		capacity = 4095;
		Assert.Equal(0uL, (ulong)Module1.AllocateCounted(null, &capacity) % 32);
		Assert.Equal(4095uL, capacity);
	}

	[Fact]
	public unsafe void ArrayElementsAreDestroyedLastToFirst()
	{
		long* elements = stackalloc long[] { 10, 11, 12, 13 };
		destroyed.Clear();
		Module1.__ehvec_dtor(elements, 8uL, 4, &Destroy);
		Assert.Equal(new long[] { 13, 12, 11, 10 }, destroyed);
	}

	[Fact]
	public unsafe void BytesGoThroughACFile()
	{
		_iobuf* file = tmpfile();
		sbyte read = 0;
		// -1 is written as the byte 0xFF and must read back as -1 with a true result.
		Assert.True(Module1.WriteFileByte(-1, file));
		rewind(file);
		Assert.True(Module1.ReadFileByte(&read, file));
		Assert.Equal(-1, read);
		Assert.True(Module1.UngetFileByte(&read, file));
		read = 0;
		Assert.True(Module1.ReadFileByte(&read, file));
		Assert.Equal(-1, read);
		// After the pushed-back byte has been read again, the file is at its end, so this read
		// fails.
		Assert.False(Module1.ReadFileByte(&read, file));
		Module1.fclose(file);
	}

	[Fact]
	public unsafe void MultibyteTextWidensIntoThirtyUnits()
	{
		char* wide = stackalloc char[30];
		ulong converted = 99;
		fixed (byte* text = Encoding.ASCII.GetBytes("COM1\0"))
		{
			Assert.Equal(0, Module1.ConvertMbsToWcs(&converted, (a.vn*)wide, (sbyte*)text, 100));
		}
		// The count includes the terminator: four letters plus NUL make 5.
		Assert.Equal(5uL, converted);
		Assert.Equal("COM1", new string(wide));
		fixed (byte* text = Encoding.ASCII.GetBytes(new string('x', 30) + "\0"))
		{
			// Thirty letters plus NUL need 31 units, more than the 30 given. The call returns 34
			// and leaves an empty string.
			Assert.Equal(34, Module1.ConvertMbsToWcs(&converted, (a.vn*)wide, (sbyte*)text, 100));
		}
		Assert.Equal("", new string(wide));
	}
}
