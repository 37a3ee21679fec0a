/*
 * Declares the native types that the code here uses through pointers, plus the tag types and enums
 * its signatures need. Nearly all structs have no fields. LanguageSupport and wg are fixed at 8
 * bytes and _Fac_node at 16, the sizes the start-up code relies on. Each of the short namespaces
 * holds its own empty __clr_placement_new_t, so a call can choose which one it passes.
 */
using System.Runtime.InteropServices;

internal struct cAccBase
{
}

internal struct cCable
{
}

internal struct cCables
{
}

internal struct cChildVal
{
}

internal struct cModule
{
}

internal struct cParam
{
}

internal struct cStaticValue
{
}

internal struct cStaticStrCopy
{
}

internal struct cDiagString
{
}

internal struct cFruEntry
{
}

internal struct cSdrEntry
{
}

internal struct cBaseEntry
{
}

internal struct cGPIBase
{
}

internal struct cSB710Access
{
}

internal struct cSB8x0Access2
{
}

internal struct cCBIAccess
{
}

internal struct cCPLDAccess
{
}

internal struct cCPLDBits
{
}

internal struct cCPLDMask
{
}

internal struct cFintekF71882Access
{
}

internal struct cIntelBDWLPCAccess
{
}

internal struct cIntelDSOCAccess
{
}

internal struct cIntelDSOCAccess2
{
}

internal struct cIntelPSOCAccess
{
}

internal struct cIntelSkylakeAccess
{
}

internal struct cIntelLewisBits
{
}

internal struct cCannonLakeBits
{
}

internal struct cIOMask
{
}

internal struct cPCIMask
{
}

internal struct cMMIOMask
{
}

internal struct cIPMIAccess
{
}

internal struct cIpmiCpldMask
{
}

internal struct cIpmiSensorMask
{
}

internal struct cIpmiTorritixCmd
{
}

internal struct cItemAccess
{
}

internal struct cITEAccess
{
}

internal struct cNCTAccess
{
}

internal struct cMCP61Access
{
}

internal struct cPAIDAccess
{
}

internal struct cSiSAccess
{
}

internal struct cSMBIOSAccess
{
}

internal struct cSMSC5514Access
{
}

internal struct cSMSC5544Access
{
}

internal struct sCblByteTran
{
}

internal struct siDracInfo
{
}

internal struct _REGS
{
}

/// <summary>
/// Target of the pointers that tmpfile returns in the file tests.
/// </summary>
internal struct _iobuf
{
}

internal struct _Mbstatet
{
}

internal struct _sIpmiRecord
{
}

internal struct _sSMBIOSSmiBuffer
{
}

internal struct _TORRITIX_DIAGS_PROTOCOL
{
}

internal struct _s__ThrowInfo
{
}

internal struct __std_exception_data
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct NativeOpaqueBlock
{
}

/// <summary>
/// The 8-byte size gives the static constructor's stack local real storage. InitializeModule also
/// passes its address as a wg*, which is 8 bytes as well.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupport
{
}

/// <summary>
/// ADDF_SUCCESS is 0, so a default ADDF_RC equals ADDF_SUCCESS.
/// </summary>
internal enum ADDF_RC
{
	ADDF_SUCCESS
}

internal enum Progress
{
	NotStarted
}

/// <summary>
/// __scrt_uninitialized is 0, the value __scrt_current_native_startup_state holds until something
/// assigns it.
/// </summary>
internal enum __scrt_native_startup_state
{
	__scrt_uninitialized
}

/// <summary>
/// No members are named here or in eComponent, so values come only from casts or the default 0.
/// </summary>
internal enum PARAM_TYPE
{
}

internal enum eComponent
{
}

namespace std
{
	/// <summary>
	/// Empty types that mirror standard library names, nested the same way as in the library, for
	/// use as pointer targets.
	/// </summary>
	internal struct locale
	{
		internal struct _Locimp
		{
		}

		internal struct facet
		{
		}

		internal struct id
		{
		}
	}

	internal struct ios_base
	{
	}

	internal struct codecvt_base
	{
	}

	internal struct exception_ptr
	{
	}

	internal struct _Lockit
	{
	}

	internal struct _Container_base0
	{
	}

	internal struct _Iterator_base12
	{
	}

	internal struct _Fake_allocator
	{
	}

	internal struct _Fake_proxy_ptr_impl
	{
	}

	internal struct _Facet_base
	{
	}

	/// <summary>
	/// Sixteen bytes hold two 8-byte pointer slots. ReleaseFacet reads the facet from the second
	/// slot.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Fac_node
	{
	}

	internal struct _Fac_tidy_reg_t
	{
	}

	internal struct _Zero_then_variadic_args_t
	{
	}
}

namespace CppLoggingInterface.Log
{
	internal struct LogTracer
	{
	}
}

namespace b
{
	internal struct cy
	{
	}

	internal struct df
	{
	}

	internal struct dj
	{
		internal struct _Bxty
		{
		}
	}

	internal struct dk
	{
	}

	internal struct dl
	{
	}

	internal struct jb
	{
	}

	internal struct jd
	{
	}

	internal struct jf
	{
	}

	internal struct jn
	{
	}

	internal struct jo
	{
	}

	internal struct kb
	{
	}

	internal struct kc
	{
	}

	internal struct vm
	{
	}

	/// <summary>
	/// Same 8-byte size as LanguageSupport, which InitializeModule reinterprets as wg* when calling
	/// SetHandleMessage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct wg
	{
	}
}

namespace a
{
	internal struct vn
	{
	}
}

namespace msclr.interop.details
{
	internal struct ju
	{
	}
}

namespace Diagnostic
{
	internal struct TestEvent
	{
	}
}

namespace aa
{
	/// <summary>
	/// Every namespace from here through y holds an identical empty tag. PlacementNew calls pass
	/// the default of one: h in CreateItemAccess, ak in CreatePaidAccess and y in
	/// CreateSmbiosAccess.
	/// </summary>
	internal struct __clr_placement_new_t
	{
	}
}

namespace ab
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace ac
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace ad
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace ae
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace af
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace ag
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace ak
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace c
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace d
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace e
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace f
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace g
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace h
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace i
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace j
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace k
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace l
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace m
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace o
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace p
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace q
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace u
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace v
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace y
{
	internal struct __clr_placement_new_t
	{
	}
}
