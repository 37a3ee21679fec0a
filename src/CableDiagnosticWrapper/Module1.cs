/*
 * Connects managed code to the CableDiagnostic native library and to the KERNEL32 pointer-encoding
 * calls through P/Invoke declarations, and holds the module's load, unload and exit-table
 * bookkeeping. Several helpers drive power-button LEDs over I/O ports. Each one writes a register
 * number to port 46 or 78 and moves data through the port after it, then writes to an offset from
 * a base address built from two register reads. LoadModuleSafely counts each load and runs
 * InitializeModule. On failure it takes the count back and throws a ModuleLoadException carrying
 * the text last stored through SetHandleMessage. OnDomainUnload gives the count back once and
 * uninitializes the default domain when the count reaches zero. The allocation helpers send
 * requests of 4096 bytes or more to AllocateBigBlock and smaller non-zero ones to AllocateMemory,
 * and return null for zero; FixedAddressValueType keeps the shared statics at fixed addresses that
 * native code can use.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using std;
using b;
using CppLoggingInterface.Log;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first OnDomainUnload call that gets past RegisteredFlag, through
	/// Interlocked.Exchange, so later unload notifications skip the cleanup; ResetUnloadGuard puts
	/// it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadGuard;

	/// <summary>
	/// Progress marker that ResetInitProgress returns to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress InitProgress;

	/// <summary>
	/// Progress marker that ResetExitProgress returns to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress ExitProgress;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0; ResetRegisteredFlag clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int RegisteredFlag;

	/// <summary>
	/// Cleared by ResetHandlersFlag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool HandlersRegistered;

	/// <summary>
	/// Progress marker that ResetLoadProgress returns to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress LoadProgress;

	/// <summary>
	/// Progress marker that ResetCleanupProgress returns to Progress.NotStarted.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress CleanupProgress;

	/// <summary>
	/// End of the used part of the app-domain exit table; _initatexit_app_domain sets it equal to
	/// __onexitbegin_app_domain, which is how an empty table is marked.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value read by GetThreadDataValue; null means there is no handle, and
	/// SetThreadDataValue clears it before storing a new target.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ThreadDataHandle;

	/// <summary>
	/// Depth of EnterThreadScope calls not yet matched by LeaveThreadScope; it is an ordinary
	/// static field, so all threads share one count.
	/// </summary>
	[FixedAddressValueType]
	internal static int NestingCount;

	/// <summary>
	/// Capacity of the app-domain exit table in entries: 32 slots of 8 bytes fill the 256-byte
	/// block that _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit table, kept in EncodePointer form, so it has to pass through
	/// DecodePointer before it can be used as an address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitbegin_app_domain;

	/// <summary>
	/// KERNEL32 import that reverses EncodePointer, turning a stored encoded value back into the
	/// real address.
	/// </summary>
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// KERNEL32 import that encodes a pointer with a per-process secret; _initatexit_m and
	/// _initatexit_app_domain store their exit-table pointers in this form.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// The CableDiagnostic imports from here on keep their native signatures with parameters named
	/// p0, p1 and so on; any pointer passed in has to stay valid for the whole call, because the
	/// native side receives the raw address.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint fReadPhyMemory(ulong p0, byte* p1, uint p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fPciReadConfigDWord(uint p0, uint p1, uint* p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Takes a pointer and a byte size; FacTidyRegistry and FacNodeDestroy pass 16 for each facet
	/// node they free.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	/// <summary>
	/// Writes byte p1 to I/O port p0; the LED routines use it both to choose a register and to
	/// write that register's value.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void fOutputByte(uint p0, byte p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Backs AllocateBytes and the branch of the allocation helpers that handles requests from 1 to
	/// 4095 bytes.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateMemory(ulong p0);

	/// <summary>
	/// Reads one byte from I/O port p0; the LED routines use it for the base-address bytes and for
	/// the register values they save.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern byte fInputByte(uint p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeSizedMemory(void* p0, ulong p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SoftwareSmi(_REGS* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void fOutputWord(uint p0, ushort p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AccessBaseInit(cAccBase* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void AccessBaseDispose(cAccBase* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cAccBase* AccessBaseClone(cAccBase* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool IosBaseGood(ios_base* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IosBaseRdstate(ios_base* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long IosBaseGetPos(ios_base* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long IosBaseSetPos(ios_base* p0, long p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int StreamPutChar(jn* p0, sbyte p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte StreamPeekChar(jf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern jn* StreamGetBuffer(jf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamSetState(jf* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long StreamWriteChars(jn* p0, sbyte* p1, long p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern jd* LocaleRetain(jd* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LocaleRelease(jd* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern jd* StreamGetLocale(jf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// HandleAllocate obtains its buffer here, and HandleFree releases that buffer through
	/// FreeMemory.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* AllocateRawMemory(ulong p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionPtrRelease(cy* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cy* ExceptionPtrAddRef(cy* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern LogTracer* LogTracerRecord(LogTracer* p0, cy* p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cy* ExceptionPtrCopyNew(cy* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionPtrSwap(cy* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cy* ExceptionPtrCompute(cy* p0, cy* p1, cy* p2, uint p3, cy* p4);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ExceptionPtrFinalize(cy* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogTracerClose(LogTracer* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ReleaseCString(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void ReleaseCStringAlt(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern bool HasPendingException();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0; CopyChars relies on it.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FreeMemory(void* p0);

	/// <summary>
	/// Returns a pointer to the value of environment variable p0, or null when the variable is not
	/// set; fGetEnvWithDefault keeps its default on null.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* getenv(sbyte* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* fGetPPID();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fFindGpuNegLinkWidth(ushort p0, byte p1, uint p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* fLockResource(char* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fSmbiosAttachLibrary();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint fSmbiosGetSystemID();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fSmbiosReleaseLibrary();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cChildVal* ChildValAdvance(cChildVal* p0, byte p1, byte p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cModule* ModuleInit(cModule* p0, char* p1, char* p2, char* p3, char* p4, byte p5);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cCable* CableCreate(char* p0, byte p1, cAccBase* p2, byte p3, sCblByteTran* p4);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cCable* CableReset(cCable* p0, char* p1, byte p2, cAccBase* p3, byte p4, sCblByteTran* p5);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cCable* CableAllocate();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cCable* CableClone(cCable* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void CableFree(cCable* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern byte CableGetState(cCable* p0);

	/// <summary>
	/// Parses p0 as a long in base p2; fGetEnvWithDefault passes null as p1, so the position where
	/// parsing stopped is not reported back.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int strtol(sbyte* p0, sbyte** p1, int p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIpmiReleaseLibrary();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void fUnlockResource(void* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cStaticValue* StaticValueSet(cStaticValue* p0, byte p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cParam* ParamCreate(cParam* p0, char* p1, char* p2, PARAM_TYPE p3, uint p4, ulong p5, char* p6);

	/// <summary>
	/// fInitItemDefinitions and fInitPAIDDefinitions treat any non-zero return as support for
	/// function number p0.
	/// </summary>
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsBiosSWSmiFunctionSupported(ushort p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cCables* CablesGetEntry(cCables* p0, uint p1, uint p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _TORRITIX_DIAGS_PROTOCOL* fInstallBiosDiagProtocol();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fPciSlotInstalled(byte p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cDiagString* DiagStringCreate(cDiagString* p0, int p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DiagStringFree(cDiagString* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DiagStringAssign(cDiagString* p0, sbyte* p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* DiagStringGetText(cDiagString* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* fGetBIOSVersion();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideStringCopy(char* p0, ulong p1, char* p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void fUnloadDriver(char* p0, char* p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cStaticStrCopy* StaticStrCopy(cStaticStrCopy* p0, char* p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern siDracInfo* fIpmiiDracInfo();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* fIpmiGetFwInfo(eComponent p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint fSmbiosGetOemSystemID();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fCableTranslate(byte p0, sCblByteTran* p1, char** p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fLoadDriver(char* p0, char* p1, char* p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AccessBaseGetStatus(cAccBase* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern byte AccessBaseGetFlags(cAccBase* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void fOutputDWord(uint p0, uint p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint fInputDWord(uint p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void fDelayMs(int p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ulong GetStringLength(char* p0, ulong p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ushort fInputWord(uint p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fPciReadConfigByte(uint p0, uint p1, byte* p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fPciReadConfigWord(uint p0, uint p1, ushort* p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cFruEntry* FruEntryFind(cFruEntry* p0, byte p1, byte p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int* _errno();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fIpmiCommand(_sIpmiRecord* p0, _sIpmiRecord* p1, int p2);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void fIpmiCreateSDR();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIpmiAttachLibrary();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* BaseEntryGetName(cBaseEntry* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern cSdrEntry* fIpmiSdrEntList();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsEmbeddedPC();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsBlade();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsTablet();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DiagStringReset(cDiagString* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DiagStringAppend(cDiagString* p0, char* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void DiagStringTrim(cDiagString* p0);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint fIsAIOwithBattery();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsIoTGateway();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsAio();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsNotebook();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsDesktop();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int fIsRackMountSystem();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SmbiosSoftwareSmi(_sSMBIOSSmiBuffer* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong LocaleIdGetHash(locale.id* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern bool CodecvtAlwaysNoConv(codecvt_base* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamBufClose(jb* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamDestroy(jf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long StreamRead(jn* p0, sbyte* p1, long p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern long StreamWrite(jn* p0, sbyte* p1, long p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void StreamFlush(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern jb* StreamBufOpen(jb* p0, jn* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern jf* StreamGetNext(jf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern long StreamTell(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreamGetBufferPtr(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamSetMode(jn* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern long StreamGetCount(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StreamGetBase(jn* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern sbyte* StreamGetEnd(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreamGetNextPtr(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamAdvance(jn* p0, int p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreamGetPtrA(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreamGetPtrB(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StreamGetPtrC(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreamGetPtrD(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MbStateConvertIn(jo* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MbStateConvertOut(jo* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamGetPointers(jn* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamResetPointers(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreamSetPointers(jn* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern locale* StreamSetLocale(jn* p0, locale* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern jn* StreamGetLocaleRef(jn* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MbStateLength(jo* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong LocaleFacetCount(locale.facet** p0, locale* p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FileSeek64(_iobuf* p0, long p1, int p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fsetpos(_iobuf* p0, long* p1);

	/// <summary>
	/// Converts multibyte string p3 into wide buffer p1 of p2 characters and writes the converted
	/// count through p0; ConvertMbsToWcs calls it with a fixed p2.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int mbstowcs_s(ulong* p0, char* p1, ulong p2, sbyte* p3, ulong p4);

	/// <summary>
	/// Pushes character p0 back onto stream p1; a -1 return means failure, which UngetFileByte
	/// checks for.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ungetc(int p0, _iobuf* p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FileSetBuffer(_iobuf* p0, sbyte* p1, int p2, ulong p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fgetpos(_iobuf* p0, long* p1);

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fAddfEntry(int p0, char** p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _lock_file(_iobuf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _unlock_file(_iobuf* p0);

	/// <summary>
	/// Returns the next byte as a non-negative int, or -1 at end of file or on error; ReadFileByte
	/// separates the two cases by comparing with -1.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fgetc(_iobuf* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _iobuf* FileOpenBuffer(sbyte* p0, int p1, int p2);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern locale._Locimp* LocaleImpCreate();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern _Lockit* LockitAcquire(_Lockit* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void LockitRelease(_Lockit* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fclose(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fflush(_iobuf* p0);

	/// <summary>
	/// Writes character p0 to stream p1; WriteFileByte treats a -1 return as failure.
	/// </summary>
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FilePutChar(int p0, _iobuf* p1);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** __current_exception();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Runs native exit-time cleanup without ending the process; ExitCallbackHandler calls it only
	/// while NativeInitialized is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void Sleep(uint p0);

	[DllImport("CableDiagnostic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[DllImport("CableDiagnostic")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Allocates and builds nothing: it hands back the caller's address so an object can be placed
	/// in storage the caller already owns. _Size is not consulted, and the type of _Tag only picks
	/// among the PlacementNew overloads in this class, which all behave alike.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, i.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Passes ptr straight to the native __ExceptionPtrDestroy import; no managed cleanup happens
	/// here.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(exception_ptr* ptr)
	{
		__ExceptionPtrDestroy(ptr);
	}

	/// <summary>
	/// Copies the first 8 bytes of _Right over target as one long and returns target so calls can
	/// be chained; bytes past the first 8 are not touched.
	/// </summary>
	internal unsafe static _Iterator_base12* CopyIteratorBase(_Iterator_base12* target, _Iterator_base12* _Right)
	{
		*(long*)target = *(long*)_Right;
		return target;
	}

	internal unsafe static uint GpiGetValueA(cGPIBase* instance)
	{
		return 0u;
	}

	internal unsafe static uint GpiGetValueB(cGPIBase* instance)
	{
		return 0u;
	}

	internal unsafe static void GpiSetValueA(cGPIBase* instance)
	{
	}

	internal unsafe static uint GpiGetValueC(cGPIBase* instance)
	{
		return 0u;
	}

	internal unsafe static void GpiSetValueB(cGPIBase* instance)
	{
	}

	internal unsafe static uint GpiGetValueD(cGPIBase* instance)
	{
		return 0u;
	}

	internal unsafe static uint Sb710GetValue(cSB710Access* instance)
	{
		return 0u;
	}

	[SpecialName]
	internal unsafe static dk* AssignDk(dk* target, dk* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static dl* AssignDl(dl* target, dl* source)
	{
		return target;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ac.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint Sb8x0GetValueA(cSB8x0Access2* instance)
	{
		return 0u;
	}

	internal unsafe static uint Sb8x0GetValueB(cSB8x0Access2* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC Sb8x0GetStatusA(cSB8x0Access2* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC Sb8x0GetStatusB(cSB8x0Access2* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void Sb8x0SetA(cSB8x0Access2* instance)
	{
	}

	internal unsafe static void Sb8x0SetB(cSB8x0Access2* instance)
	{
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, q.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC CbiGetStatus(cCBIAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint CbiGetValueA(cCBIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint CbiGetValueB(cCBIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint CbiGetValueC(cCBIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, k.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC CpldGetStatus(cCPLDAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint CpldGetValueA(cCPLDAccess* instance)
	{
		return 0u;
	}

	/// <summary>
	/// Extracts the bits of value that mask selects and shifts them down so that the lowest set bit
	/// of mask lands at bit 0. Example: value 0x5A with mask 0x0C gives 0x5A &amp; 0x0C = 0x08; two
	/// shifts (mask 0x0C, then 0x06, then 0x03) turn it into 2. A mask of 0 returns 0, because the
	/// AND has already cleared every bit.
	/// </summary>
	internal static uint fIsolateRightJustify(uint value, uint mask)
	{
		value = (value & mask);
		if (mask != 0)
		{
			// value and mask shift together so each extracted bit keeps its place relative to the
			// mask; the loop stops at the first set bit of mask.
			while ((mask & 1) == 0)
			{
				value >>= 1;
				mask >>= 1;
				if (mask == 0)
				{
					break;
				}
			}
			return value;
		}
		return value;
	}

	internal unsafe static ADDF_RC CpldGetStatusB(cCPLDAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint CpldGetValueB(cCPLDAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void CpldSetA(cCPLDAccess* instance)
	{
	}

	internal unsafe static void CpldSetB(cCPLDAccess* instance)
	{
	}

	internal unsafe static uint CpldGetValueC(cCPLDAccess* instance)
	{
		return 0u;
	}

	internal unsafe static sCblByteTran* CpldBitsGetTranslation(cCPLDBits* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* CpldMaskGetTranslation(cCPLDMask* instance)
	{
		return null;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, v.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static Diagnostic.TestEvent* AssignTestEvent(Diagnostic.TestEvent* target, Diagnostic.TestEvent* source)
	{
		return target;
	}

	internal unsafe static Diagnostic.TestEvent* CopyTestEvent(Diagnostic.TestEvent* target, Diagnostic.TestEvent* source)
	{
		return target;
	}

	/// <summary>
	/// Form of PlacementNew without a tag: returns _Where unchanged and does not consult _Size.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// The size limit reported here is long.MaxValue, 9223372036854775807.
	/// </summary>
	internal static long GetMaxSize()
	{
		return long.MaxValue;
	}

	/// <summary>
	/// Forwards straight to AllocateMemory with no size check; AllocateOrNull, by contrast, sends
	/// 4096 bytes or more to AllocateBigBlock and returns null for 0.
	/// </summary>
	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		return AllocateMemory(_Bytes);
	}

	internal unsafe static void ContainerBaseReset(_Container_base0* n)
	{
	}

	internal unsafe static void ContainerBaseSwap(_Container_base0* n, _Container_base0* _Right)
	{
	}

	internal unsafe static void ContainerBaseSetAlloc(_Container_base0* n, _Fake_allocator* _Al)
	{
	}

	internal unsafe static _Fake_proxy_ptr_impl* FakeProxyInit(_Fake_proxy_ptr_impl* n, _Fake_allocator* _Al, _Container_base0* _Cont)
	{
		return n;
	}

	internal unsafe static void FakeProxyReset(_Fake_proxy_ptr_impl* n)
	{
	}

	/// <summary>
	/// Hands ownership out: reads the pointer stored at n, writes null in its place and returns the
	/// old value, so n no longer refers to the buffer and the caller takes charge of freeing it.
	/// </summary>
	internal unsafe static sbyte* HandleRelease(msclr.interop.details.ju* n)
	{
		sbyte* result = *(sbyte**)n;
		*(sbyte**)n = null;
		return result;
	}

	/// <summary>
	/// Reads the stored pointer without changing who owns it.
	/// </summary>
	internal unsafe static sbyte* HandleGet(msclr.interop.details.ju* n)
	{
		return *(sbyte**)n;
	}

	/// <summary>
	/// Frees the buffer whose pointer is stored at n through FreeMemory; the stored pointer itself
	/// is not changed.
	/// </summary>
	internal unsafe static void HandleFree(msclr.interop.details.ju* n)
	{
		FreeMemory(*(void**)n);
	}

	/// <summary>
	/// Allocates _size bytes with AllocateRawMemory and stores the result in the first 8 bytes of
	/// n, over any pointer already held there; returns n for chaining.
	/// </summary>
	internal unsafe static msclr.interop.details.ju* HandleAllocate(msclr.interop.details.ju* n, ulong _size)
	{
		*(void**)n = AllocateRawMemory(_size);
		return n;
	}

	internal unsafe static void ResetDf(df* n)
	{
	}

	internal unsafe static void ResetDj(dj* n)
	{
	}

	/// <summary>
	/// Reinterprets the same address as a dl pointer; no conversion or check takes place.
	/// </summary>
	internal unsafe static dl* CastToDl(cy* n)
	{
		return (dl*)n;
	}

	internal unsafe static dl* CastToDlAlt(cy* n)
	{
		return (dl*)n;
	}

	internal unsafe static void ResetBxty(dj._Bxty* n)
	{
	}

	internal unsafe static dl* AssignDlAlloc(dl* n, dl* _Al)
	{
		return n;
	}

	/// <summary>
	/// Returns -1, the same value that ReadFileByte, WriteFileByte and UngetFileByte test for and
	/// that NormalizeMeta maps to 0.
	/// </summary>
	internal static int GetNegativeOne()
	{
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IntEquals(int _Left, int _Right)
	{
		return _Left == _Right;
	}

	internal unsafe static dl* CastDfToDl(df* n)
	{
		return (dl*)n;
	}

	internal unsafe static dl* CastDfToDlAlt(df* n)
	{
		return (dl*)n;
	}

	internal unsafe static void AssignCy(cy* n, cy* _Right)
	{
	}

	internal unsafe static void ClearBxty(dj._Bxty* n)
	{
	}

	internal unsafe static void ClearDj(dj* n)
	{
	}

	internal unsafe static void CopyChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Copies _Count bytes with memmove, so the source and destination ranges may overlap; returns
	/// the destination.
	/// </summary>
	internal unsafe static sbyte* CopyChars(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	/// <summary>
	/// Returns the pointer whose target holds the larger value, and _Left on a tie. Example: *_Left
	/// 3 and *_Right 7 give _Right; 5 and 5 give _Left.
	/// </summary>
	internal unsafe static ulong* MaxPtrUlong(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Left < *_Right)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal unsafe static void ResetRange(sbyte** _First, sbyte** _Last)
	{
	}

	internal unsafe static cy* IdentityCy(cy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Right only when its value is strictly smaller, so a tie also returns _Left.
	/// Example: *_Left 4 and *_Right 4 give _Left; 9 and 2 give _Right.
	/// </summary>
	internal unsafe static ulong* MinPtrUlong(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right < *_Left)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static dl* IdentityDl(dl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static dj* IdentityDj(dj* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 8-byte pointer stored at val into _Obj.
	/// </summary>
	internal unsafe static void AssignPointer(sbyte** _Obj, sbyte** val)
	{
		*(long*)_Obj = *(long*)val;
	}

	internal unsafe static sbyte* IdentityPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ResetPointer(sbyte** _Obj)
	{
	}

	/// <summary>
	/// Reports long.MaxValue as the element limit, about half of the ulong.MaxValue that
	/// GetMaxCountDl reports.
	/// </summary>
	internal unsafe static ulong GetMaxCount(cy* n)
	{
		return long.MaxValue;
	}

	internal unsafe static dl* IdentityDlAlt(dl* n)
	{
		return n;
	}

	internal unsafe static ulong GetMaxCountDl(dl* _Al)
	{
		return ulong.MaxValue;
	}

	internal unsafe static sbyte* DerefPointer(sbyte** _It)
	{
		return *_It;
	}

	internal unsafe static dl* IdentityDlB(dl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates one byte more than *_Capacity and leaves *_Capacity as it found it: the value is
	/// raised by one, used as the request size, then lowered again. Example: a capacity of 15 asks
	/// AllocateMemory for 16 bytes; 4095 becomes 4096 and goes to AllocateBigBlock. Only a capacity
	/// of ulong.MaxValue wraps to 0 and yields null.
	/// </summary>
	internal unsafe static sbyte* AllocateCounted(dl* _Al, ulong* _Capacity)
	{
		*_Capacity += 1;
		ulong count = *_Capacity;
		void* ptr;
		// Requests of 4096 bytes or more go to AllocateBigBlock and the rest, if non-zero, to
		// AllocateMemory; the same split is used by AllocateFromCount, AllocateCount and
		// AllocateOrNull.
		if (count >= 4096)
		{
			ptr = AllocateBigBlock(count);
		}
		else if (count != 0)
		{
			ptr = AllocateMemory(count);
		}
		else
		{
			ptr = null;
		}
		*_Capacity -= 1;
		return (sbyte*)ptr;
	}

	internal unsafe static void AssignPointerAlt(sbyte** _Obj, sbyte** val)
	{
		*(long*)_Obj = *(long*)val;
	}

	internal unsafe static sbyte** IdentityPointerPtr(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** IdentityPointerPtrAlt(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns true for any two dl pointers, null ones included, without reading either.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AlwaysEqual(dl* _Lhs, dl* _Rhs)
	{
		return true;
	}

	/// <summary>
	/// Applies the same size rule as AllocateCount, but reads the count through a pointer and adds
	/// nothing to it, unlike AllocateCounted. Example: *_Count 0 gives null and 100 goes to
	/// AllocateMemory.
	/// </summary>
	internal unsafe static sbyte* AllocateFromCount(dl* _Al, ulong* _Count)
	{
		ulong count = *_Count;
		void* ptr;
		if (count >= 4096)
		{
			ptr = AllocateBigBlock(count);
		}
		else if (count != 0)
		{
			ptr = AllocateMemory(count);
		}
		else
		{
			ptr = null;
		}
		return (sbyte*)ptr;
	}

	internal unsafe static sbyte** IdentityPointerPtrB(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static dl* IdentityDlC(dl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A _Count of 0 returns null without calling either allocator.
	/// </summary>
	internal unsafe static sbyte* AllocateCount(dl* _Al, ulong _Count)
	{
		void* ptr;
		if (_Count >= 4096)
		{
			ptr = AllocateBigBlock(_Count);
		}
		else if (_Count != 0)
		{
			ptr = AllocateMemory(_Count);
		}
		else
		{
			ptr = null;
		}
		return (sbyte*)ptr;
	}

	internal unsafe static dl* IdentityDlD(dl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Form of the same rule without an allocator argument: 4096 bytes or more come from
	/// AllocateBigBlock, 1 to 4095 from AllocateMemory, and 0 gives null.
	/// </summary>
	internal unsafe static void* AllocateOrNull(ulong _Bytes)
	{
		if (_Bytes >= 4096)
		{
			return AllocateBigBlock(_Bytes);
		}
		if (_Bytes != 0)
		{
			return AllocateMemory(_Bytes);
		}
		return null;
	}

	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, g.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC FintekGetStatus(cFintekF71882Access* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint FintekGetValue(cFintekF71882Access* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ab.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, j.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Returns defaultValue when the variable is not set. Otherwise it returns the strtol result in
	/// the given base, cast to uint. Example: "1F" in base 16 gives 31, and "-1" in base 10 gives
	/// 4294967295 after the cast. Text with no leading digits parses as 0 and still replaces the
	/// default.
	/// </summary>
	internal unsafe static uint fGetEnvWithDefault(sbyte* pEnvVarName, uint defaultValue, int @base)
	{
		sbyte* env_str = getenv(pEnvVarName);
		if (env_str != null)
		{
			defaultValue = (uint)strtol(env_str, null, @base);
		}
		return defaultValue;
	}

	/// <summary>
	/// Creates the item access only when fIsBiosSWSmiFunctionSupported(32768) returns non-zero;
	/// otherwise nothing is created.
	/// </summary>
	internal static void fInitItemDefinitions()
	{
		if (fIsBiosSWSmiFunctionSupported(32768) != 0)
		{
			CreateItemAccess();
		}
	}

	/// <summary>
	/// All five function numbers have to report support; &amp;&amp; stops at the first zero result,
	/// so the numbers after it are not queried.
	/// </summary>
	internal static void fInitPAIDDefinitions()
	{
		if (fIsBiosSWSmiFunctionSupported(22272) != 0 && fIsBiosSWSmiFunctionSupported(22528) != 0 && fIsBiosSWSmiFunctionSupported(22784) != 0 && fIsBiosSWSmiFunctionSupported(23296) != 0 && fIsBiosSWSmiFunctionSupported(23552) != 0)
		{
			CreatePaidAccess();
		}
	}

	/// <summary>
	/// Creates the SMBIOS access only when fCablesIsIpmiAvailable returns 0, so this access exists
	/// only when IPMI is not reported as available.
	/// </summary>
	internal static void fInitSMBIOSDefinitions()
	{
		if (fCablesIsIpmiAvailable() == 0)
		{
			CreateSmbiosAccess();
		}
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, m.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, u.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint IntelBdwLpcGetValueA(cIntelBDWLPCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint IntelBdwLpcGetValueB(cIntelBDWLPCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IntelBdwLpcGetStatusA(cIntelBDWLPCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC IntelBdwLpcGetStatusB(cIntelBDWLPCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void IntelBdwLpcSetA(cIntelBDWLPCAccess* instance)
	{
	}

	internal unsafe static void IntelBdwLpcSetB(cIntelBDWLPCAccess* instance)
	{
	}

	/// <summary>
	/// The result comes from ReadLpcGpioBase, not from any field of instance; the DSOC, PSOC and
	/// Skylake GetGpioBase methods below work the same way.
	/// </summary>
	internal unsafe static uint IntelBdwLpcGetGpioBase(cIntelBDWLPCAccess* instance)
	{
		return ReadLpcGpioBase();
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, aa.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint IntelDsocGetValueA(cIntelDSOCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint IntelDsocGetValueB(cIntelDSOCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IntelDsocGetStatusA(cIntelDSOCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC IntelDsocGetStatusB(cIntelDSOCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void IntelDsocSetA(cIntelDSOCAccess* instance)
	{
	}

	internal unsafe static void IntelDsocSetB(cIntelDSOCAccess* instance)
	{
	}

	internal unsafe static uint IntelDsocGetGpioBase(cIntelDSOCAccess* instance)
	{
		return ReadLpcGpioBase();
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, f.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Zero-extends the 32-bit value to a 64-bit address: 0xFFFFFFFF becomes 0x00000000FFFFFFFF,
	/// never a sign-extended value.
	/// </summary>
	internal unsafe static void* UIntToPtr(uint ui)
	{
		return (void*)(ulong)ui;
	}

	internal unsafe static uint IntelDsoc2GetValueA(cIntelDSOCAccess2* instance)
	{
		return 0u;
	}

	internal unsafe static uint IntelDsoc2GetValueB(cIntelDSOCAccess2* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IntelDsoc2GetStatusA(cIntelDSOCAccess2* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC IntelDsoc2GetStatusB(cIntelDSOCAccess2* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void IntelDsoc2SetA(cIntelDSOCAccess2* instance)
	{
	}

	internal unsafe static void IntelDsoc2SetB(cIntelDSOCAccess2* instance)
	{
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, l.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint IntelPsocGetValueA(cIntelPSOCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint IntelPsocGetValueB(cIntelPSOCAccess* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IntelPsocGetStatusA(cIntelPSOCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC IntelPsocGetStatusB(cIntelPSOCAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void IntelPsocSetA(cIntelPSOCAccess* instance)
	{
	}

	internal unsafe static void IntelPsocSetB(cIntelPSOCAccess* instance)
	{
	}

	internal unsafe static uint IntelPsocGetGpioBase(cIntelPSOCAccess* instance)
	{
		return ReadLpcGpioBase();
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, o.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint IntelSkylakeGetValueA(cIntelSkylakeAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint IntelSkylakeGetValueB(cIntelSkylakeAccess* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IntelSkylakeGetStatusA(cIntelSkylakeAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static ADDF_RC IntelSkylakeGetStatusB(cIntelSkylakeAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static void IntelSkylakeSetA(cIntelSkylakeAccess* instance)
	{
	}

	internal unsafe static void IntelSkylakeSetB(cIntelSkylakeAccess* instance)
	{
	}

	internal unsafe static uint IntelSkylakeGetGpioBase(cIntelSkylakeAccess* instance)
	{
		return ReadLpcGpioBase();
	}

	internal unsafe static sCblByteTran* IntelLewisBitsGetTranslation(cIntelLewisBits* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* CannonLakeBitsGetTranslation(cCannonLakeBits* instance)
	{
		return null;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, af.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Packs the bits of raw selected by mask into a byte, lowest first, scanning all 32 positions.
	/// Example: mask 0x0A50 selects bits 4, 6, 9 and 11; raw 0x0840 has bits 6 and 11 set, so
	/// result bits 1 and 3 are set and the return is 10.
	/// </summary>
	internal static byte fGatherMax8(uint raw, uint mask)
	{
		int bitIndex = 0;
		uint bit = 1u;
		byte result = 0;
		int position = 0;
		do
		{
			// Each set bit of mask claims the next result bit, and the bit of raw at that position
			// decides whether it is set.
			if ((bit & mask) != 0)
			{
				if ((bit & raw) != 0)
				{
					result |= (byte)(1 << bitIndex);
				}
				bitIndex++;
				// A byte has only 8 bits, so mask bits after the eighth are not gathered. Example:
				// mask 0x1FF has 9 set bits, and bit 8 of raw never reaches the result.
				if (bitIndex >= 8)
				{
					break;
				}
			}
			bit <<= 1;
		}
		while (++position < 32);
		return result;
	}

	internal unsafe static sCblByteTran* IoMaskGetTranslation(cIOMask* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* PciMaskGetTranslation(cPCIMask* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* MmioMaskGetTranslation(cMMIOMask* instance)
	{
		return null;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, p.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC IpmiGetStatusA(cIPMIAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint IpmiGetValueA(cIPMIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC IpmiGetStatusB(cIPMIAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint IpmiGetValueB(cIPMIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void IpmiSetA(cIPMIAccess* instance)
	{
	}

	internal unsafe static void IpmiSetB(cIPMIAccess* instance)
	{
	}

	internal unsafe static uint IpmiGetValueC(cIPMIAccess* instance)
	{
		return 0u;
	}

	internal unsafe static sCblByteTran* IpmiCpldMaskGetTranslation(cIpmiCpldMask* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* IpmiSensorMaskGetTranslation(cIpmiSensorMask* instance)
	{
		return null;
	}

	internal unsafe static sCblByteTran* IpmiTorritixCmdGetTranslation(cIpmiTorritixCmd* instance)
	{
		return null;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, h.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC ItemGetStatus(cItemAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint ItemGetValueA(cItemAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint ItemGetValueB(cItemAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint ItemGetValueC(cItemAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint ItemGetValueD(cItemAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void ItemSetA(cItemAccess* instance)
	{
	}

	internal unsafe static void ItemSetB(cItemAccess* instance)
	{
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, e.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint IteGetValue(cITEAccess* instance)
	{
		return 0u;
	}

	/// <summary>
	/// Sets the power-button LED through a byte at base + 3. The base is found through ports 46 and
	/// 47, with 78 and 79 as a fallback. The firmware value there is saved once and two variants
	/// are derived from it. select restores the saved byte; otherwise state chooses between the two
	/// variants.
	/// </summary>
	internal static void fIT8617ESetPowerButtonLED(uint state, uint select)
	{
		// The fixed byte sequence 135, 1, 85, 85 goes to port 46. After it, each register is
		// chosen by writing its number to 46 and is read or written through 47.
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		// Register 7 is set to 7 before the base is read. Register 98 supplies the high byte and
		// register 99 the low byte. Example: 0x0A and 0x30 give base 0x0A30.
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		// Runs on the first call or after a fallback. The byte at base + 3 is saved as
		// It8617ELedFirmware. It8617ELedOn is that byte with bit 0x20 flipped, and It8617ELedOff
		// is On with bit 0x01 flipped. Example: firmware 0x40 gives On 0x60 and Off 0x61. Clearing
		// the flag keeps later calls from overwriting the saved firmware byte.
		if (It8617ENeedsCapture != 0)
		{
			It8617ELedFirmware = fInputByte(baseAddress + 3);
			It8617ELedOn = (byte)(It8617ELedFirmware ^ 0x20);
			It8617ELedOff = (byte)(It8617ELedOn ^ 1);
			It8617ENeedsCapture = 0u;
		}
		// The first pair gets its final write of 2 to register 2 before the base is checked, so it
		// is written whether or not the fallback follows.
		fOutputByte(46u, 2);
		fOutputByte(47u, 2);
		// The code treats a base of 65535, both bytes read as 0xFF, as no usable base and repeats
		// the same steps on ports 78 and 79. It8617ENeedsCapture is set again first, so the bytes
		// captured from the unusable base are replaced by ones read at the new base.
		if (baseAddress == 65535)
		{
			It8617ENeedsCapture = 1u;
			fOutputByte(78u, 135);
			fOutputByte(78u, 1);
			fOutputByte(78u, 85);
			fOutputByte(78u, 85);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 98);
			baseAddress = (uint)(fInputByte(79u) * 256);
			fOutputByte(78u, 99);
			baseAddress += fInputByte(79u);
			if (It8617ENeedsCapture != 0)
			{
				It8617ELedFirmware = fInputByte(baseAddress + 3);
				It8617ELedOn = (byte)(It8617ELedFirmware ^ 0x20);
				It8617ELedOff = (byte)(It8617ELedOn ^ 1);
				It8617ENeedsCapture = 0u;
			}
			fOutputByte(78u, 2);
			fOutputByte(79u, 2);
		}
		// A non-zero select restores the saved firmware byte and takes priority over state;
		// otherwise a non-zero state writes It8617ELedOn and zero writes It8617ELedOff.
		if (select != 0)
		{
			fOutputByte(baseAddress + 3, It8617ELedFirmware);
		}
		else if (state != 0)
		{
			fOutputByte(baseAddress + 3, It8617ELedOn);
		}
		else
		{
			fOutputByte(baseAddress + 3, It8617ELedOff);
		}
	}

	/// <summary>
	/// Unlike the other IT routines, this one writes nothing at base + 3. It drives the LED through
	/// configuration registers 37 and 40, and for select or a non-zero state also through register
	/// 248 after register 7 is set to 4. The base read through registers 98 and 99 only decides
	/// which port pair is used.
	/// </summary>
	internal static void fIT8669SetPowerButtonLED(uint state, uint select)
	{
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		// Only a base other than 65535 keeps the work on ports 46 and 47. That branch returns
		// early, and the code after it repeats the same steps on ports 78 and 79.
		if (baseAddress != 65535)
		{
			// Registers 37 and 40 are saved once and written back on every call. The off branch is
			// the exception: it stores register 40 with It8669Gp41Bit flipped. Example: a saved
			// 0x05 with It8669Gp41Bit 0x01 is written as 0x04.
			if (It8669NeedsCapture != 0)
			{
				fOutputByte(46u, 37);
				It8669MultiFunction25 = fInputByte(47u);
				fOutputByte(46u, 40);
				It8669MultiFunction28 = fInputByte(47u);
				It8669NeedsCapture = 0u;
			}
			// A non-zero select writes It8669BlinkerUnmapped to register 248, and a non-zero state
			// writes It8669BlinkerOnGp41. In both cases register 7 is set back to 7 before
			// registers 37 and 40 are rewritten with their saved values.
			if (select != 0)
			{
				fOutputByte(46u, 7);
				fOutputByte(47u, 4);
				fOutputByte(46u, 248);
				fOutputByte(47u, It8669BlinkerUnmapped);
				fOutputByte(46u, 7);
				fOutputByte(47u, 7);
				fOutputByte(46u, 37);
				fOutputByte(47u, It8669MultiFunction25);
				fOutputByte(46u, 40);
				fOutputByte(47u, It8669MultiFunction28);
			}
			else if (state != 0)
			{
				fOutputByte(46u, 7);
				fOutputByte(47u, 4);
				fOutputByte(46u, 248);
				fOutputByte(47u, It8669BlinkerOnGp41);
				fOutputByte(46u, 7);
				fOutputByte(47u, 7);
				fOutputByte(46u, 37);
				fOutputByte(47u, It8669MultiFunction25);
				fOutputByte(46u, 40);
				fOutputByte(47u, It8669MultiFunction28);
			}
			else
			{
				fOutputByte(46u, 7);
				fOutputByte(47u, 7);
				fOutputByte(46u, 37);
				fOutputByte(47u, It8669MultiFunction25);
				fOutputByte(46u, 40);
				fOutputByte(47u, (byte)(It8669Gp41Bit ^ It8669MultiFunction28));
			}
			fOutputByte(46u, 2);
			fOutputByte(47u, 2);
			return;
		}
		// Fallback path. The flag is forced to 1 first, so registers 37 and 40 are always captured
		// again through ports 78 and 79 on this path. The two base bytes are read but their values
		// are not kept, since this path writes only configuration registers.
		It8669NeedsCapture = 1u;
		fOutputByte(78u, 135);
		fOutputByte(78u, 1);
		fOutputByte(78u, 85);
		fOutputByte(78u, 85);
		fOutputByte(78u, 7);
		fOutputByte(79u, 7);
		fOutputByte(78u, 98);
		fInputByte(79u);
		fOutputByte(78u, 99);
		fInputByte(79u);
		if (It8669NeedsCapture != 0)
		{
			fOutputByte(78u, 37);
			It8669MultiFunction25 = fInputByte(79u);
			fOutputByte(78u, 40);
			It8669MultiFunction28 = fInputByte(79u);
			It8669NeedsCapture = 0u;
		}
		if (select != 0)
		{
			fOutputByte(78u, 7);
			fOutputByte(79u, 4);
			fOutputByte(78u, 248);
			fOutputByte(79u, It8669BlinkerUnmapped);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 37);
			fOutputByte(79u, It8669MultiFunction25);
			fOutputByte(78u, 40);
			fOutputByte(79u, It8669MultiFunction28);
		}
		else if (state != 0)
		{
			fOutputByte(78u, 7);
			fOutputByte(79u, 4);
			fOutputByte(78u, 248);
			fOutputByte(79u, It8669BlinkerOnGp41);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 37);
			fOutputByte(79u, It8669MultiFunction25);
			fOutputByte(78u, 40);
			fOutputByte(79u, It8669MultiFunction28);
		}
		else
		{
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 37);
			fOutputByte(79u, It8669MultiFunction25);
			fOutputByte(78u, 40);
			fOutputByte(79u, (byte)(It8669Gp41Bit ^ It8669MultiFunction28));
		}
		fOutputByte(78u, 2);
		fOutputByte(79u, 2);
	}

	/// <summary>
	/// Follows the flow of fIT8617ESetPowerButtonLED with two differences. The second pair is
	/// opened with 135, 1, 85, 170 instead of 135, 1, 85, 85. The derived bytes also differ:
	/// It8677ELedOff flips bit 0x20 of the firmware byte and It8677ELedOn flips bit 0x02 of Off.
	/// Example: firmware 0x40 gives Off 0x60 and On 0x62.
	/// </summary>
	internal static void fIT8677ESetPowerButtonLED(uint state, uint select)
	{
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		if (It8677ENeedsCapture != 0)
		{
			It8677ELedFirmware = fInputByte(baseAddress + 3);
			It8677ELedOff = (byte)(It8677ELedFirmware ^ 0x20);
			It8677ELedOn = (byte)(It8677ELedOff ^ 2);
			It8677ENeedsCapture = 0u;
		}
		fOutputByte(46u, 2);
		fOutputByte(47u, 2);
		if (baseAddress == 65535)
		{
			It8677ENeedsCapture = 1u;
			fOutputByte(78u, 135);
			fOutputByte(78u, 1);
			fOutputByte(78u, 85);
			fOutputByte(78u, 170);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 98);
			baseAddress = (uint)(fInputByte(79u) * 256);
			fOutputByte(78u, 99);
			baseAddress += fInputByte(79u);
			if (It8677ENeedsCapture != 0)
			{
				It8677ELedFirmware = fInputByte(baseAddress + 3);
				It8677ELedOff = (byte)(It8677ELedFirmware ^ 0x20);
				It8677ELedOn = (byte)(It8677ELedOff ^ 2);
				It8677ENeedsCapture = 0u;
			}
			fOutputByte(78u, 2);
			fOutputByte(79u, 2);
		}
		if (select != 0)
		{
			fOutputByte(baseAddress + 3, It8677ELedFirmware);
		}
		else if (state != 0)
		{
			fOutputByte(baseAddress + 3, It8677ELedOn);
		}
		else
		{
			fOutputByte(baseAddress + 3, It8677ELedOff);
		}
	}

	/// <summary>
	/// Drives two bytes, at base + 1 and base + 2, instead of base + 3. It uses the same port-pair
	/// search, 65535 fallback and capture flag as fIT8617ESetPowerButtonLED.
	/// </summary>
	internal static void fIT8732ESetPowerButtonLED(uint state, uint select)
	{
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		// Both bytes are saved, and an on variant is derived for each: the byte at base + 1 with
		// bit 0x02 flipped and the byte at base + 2 with bit 0x10 flipped. Example: saved bytes
		// 0x00 and 0x00 give 0x02 and 0x10.
		if (It8732ENeedsCapture != 0)
		{
			It8732ERegister1Firmware = fInputByte(baseAddress + 1);
			It8732ERegister2Firmware = fInputByte(baseAddress + 2);
			It8732ERegister1On = (byte)(It8732ERegister1Firmware ^ 2);
			It8732ERegister2On = (byte)(It8732ERegister2Firmware ^ 0x10);
			It8732ENeedsCapture = 0u;
		}
		fOutputByte(46u, 2);
		fOutputByte(47u, 2);
		if (baseAddress == 65535)
		{
			It8732ENeedsCapture = 1u;
			fOutputByte(78u, 135);
			fOutputByte(78u, 1);
			fOutputByte(78u, 85);
			fOutputByte(78u, 85);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 98);
			baseAddress = (uint)(fInputByte(79u) * 256);
			fOutputByte(78u, 99);
			baseAddress += fInputByte(79u);
			if (It8732ENeedsCapture != 0)
			{
				It8732ERegister1Firmware = fInputByte(baseAddress + 1);
				It8732ERegister2Firmware = fInputByte(baseAddress + 2);
				It8732ERegister1On = (byte)(It8732ERegister1Firmware ^ 2);
				It8732ERegister2On = (byte)(It8732ERegister2Firmware ^ 0x10);
				It8732ENeedsCapture = 0u;
			}
			fOutputByte(78u, 2);
			fOutputByte(79u, 2);
		}
		if (select != 0)
		{
			fOutputByte(baseAddress + 1, It8732ERegister1Firmware);
			fOutputByte(baseAddress + 2, It8732ERegister2Firmware);
		}
		else if (state != 0)
		{
			fOutputByte(baseAddress + 1, It8732ERegister1On);
			fOutputByte(baseAddress + 2, It8732ERegister2On);
		}
		else
		{
			fOutputByte(baseAddress + 1, It8732ERegister1Firmware);
			fOutputByte(baseAddress + 2, It8732ERegister2On);
		}
	}

	/// <summary>
	/// Saves no state. It finds the base the same way as the other IT routines, then writes one of
	/// three fixed bytes to base + 3: 152 for select, 255 for a non-zero state, 240 otherwise.
	/// Whatever firmware had there is not kept.
	/// </summary>
	internal static void fIT8772ESetPowerButtonLED(uint state, uint select)
	{
		fOutputByte(46u, 135);
		fOutputByte(46u, 1);
		fOutputByte(46u, 85);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 7);
		fOutputByte(46u, 98);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 99);
		baseAddress += fInputByte(47u);
		fOutputByte(46u, 2);
		fOutputByte(47u, 2);
		if (baseAddress == 65535)
		{
			fOutputByte(78u, 135);
			fOutputByte(78u, 1);
			fOutputByte(78u, 85);
			fOutputByte(78u, 85);
			fOutputByte(78u, 7);
			fOutputByte(79u, 7);
			fOutputByte(78u, 98);
			baseAddress = (uint)(fInputByte(79u) * 256);
			fOutputByte(78u, 99);
			baseAddress += fInputByte(79u);
			fOutputByte(78u, 2);
			fOutputByte(79u, 2);
		}
		if (select != 0)
		{
			fOutputByte(baseAddress + 3, 152);
		}
		else if (state != 0)
		{
			fOutputByte(baseAddress + 3, 255);
		}
		else
		{
			fOutputByte(baseAddress + 3, 240);
		}
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ae.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint NctGetValue(cNCTAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, c.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint Mcp61GetValue(cMCP61Access* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ak.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC PaidGetStatus(cPAIDAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint PaidGetValueA(cPAIDAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint PaidGetValueB(cPAIDAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, d.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static uint SiSGetValue(cSiSAccess* instance)
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, y.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC SmbiosGetStatus(cSMBIOSAccess* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint SmbiosGetValueA(cSMBIOSAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint SmbiosGetValueB(cSMBIOSAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint SmbiosGetValueC(cSMBIOSAccess* instance)
	{
		return 0u;
	}

	internal unsafe static uint SmbiosGetSignature(cSMBIOSAccess* instance)
	{
		SmbiosAttachLibrary(instance);
		return 4276879083u;
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ad.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal unsafe static ADDF_RC Smsc5514GetStatus(cSMSC5514Access* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	internal unsafe static uint Smsc5514GetValue(cSMSC5514Access* instance)
	{
		return 0u;
	}

	internal unsafe static ADDF_RC Smsc5544GetStatus(cSMSC5544Access* instance)
	{
		return ADDF_RC.ADDF_SUCCESS;
	}

	/// <summary>
	/// Passes all four arguments unchanged to WaitForGpiSignal.
	/// </summary>
	internal unsafe static void WaitForSignal(char* signalName, int isOptOrReq, byte gpiNum, byte expectedState)
	{
		WaitForGpiSignal(signalName, isOptOrReq, gpiNum, expectedState);
	}

	/// <summary>
	/// Uses a different sequence from the IT routines. Port 46 receives 170 and then 85 before
	/// register 7 is set to 12. The base is then read with register 115 as the high byte and
	/// register 114 as the low byte. A base of 65535 repeats the read through ports 78 and 79.
	/// Example: 0x0A and 0x80 give base 0x0A80, so the write goes to port 0x0AA5.
	/// </summary>
	internal static void fSMSCSetPowerButtonLED(uint ONorOFF, uint select)
	{
		fOutputByte(46u, 170);
		fOutputByte(46u, 85);
		fOutputByte(46u, 7);
		fOutputByte(47u, 12);
		fOutputByte(46u, 115);
		uint baseAddress = (uint)(fInputByte(47u) * 256);
		fOutputByte(46u, 114);
		baseAddress += fInputByte(47u);
		fOutputByte(46u, 170);
		if (baseAddress == 65535)
		{
			fOutputByte(78u, 85);
			fOutputByte(78u, 7);
			fOutputByte(79u, 12);
			fOutputByte(78u, 115);
			baseAddress = (uint)(fInputByte(79u) * 256);
			fOutputByte(78u, 114);
			baseAddress += fInputByte(79u);
			fOutputByte(78u, 170);
		}
		// select wins over ONorOFF: base + 37 gets 15 for select, 3 for a non-zero ONorOFF and 0
		// otherwise.
		if (select != 0)
		{
			fOutputByte(baseAddress + 37, 15);
		}
		else if (ONorOFF != 0)
		{
			fOutputByte(baseAddress + 37, 3);
		}
		else
		{
			fOutputByte(baseAddress + 37, 0);
		}
	}

	internal unsafe static void* PlacementNew(ulong _Size, void* _Where, ag.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Returns false and leaves *_Byte unchanged at end of file or on error. Otherwise it stores
	/// the byte, so a read of 255 is stored as sbyte -1 and still reports true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadFileByte(sbyte* _Byte, _iobuf* _File)
	{
		int value = fgetc(_File);
		if (value == -1)
		{
			return false;
		}
		*_Byte = (sbyte)value;
		return true;
	}

	/// <summary>
	/// Returns true unless FilePutChar reports -1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteFileByte(sbyte _Byte, _iobuf* _File)
	{
		int result;
		if (FilePutChar(_Byte, _File) == -1)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool UngetFileByte(sbyte* _Byte, _iobuf* _File)
	{
		int result;
		// The byte cast turns a character of -1 into 255, so ungetc receives a real character and
		// not the -1 that it treats as end of file and refuses to push back.
		if (ungetc((byte)*_Byte, _File) == -1)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	internal unsafe static Diagnostic.TestEvent* IdentityTestEvent(Diagnostic.TestEvent* value)
	{
		return value;
	}

	internal unsafe static sbyte* GetCoyPointer()
	{
		return coy;
	}

	/// <summary>
	/// Maps the end-of-file value -1 to 0 and passes every other value through. Example: -1 gives 0
	/// and 65 gives 65.
	/// </summary>
	internal static int NormalizeMeta(int _Meta)
	{
		int result;
		if (_Meta == -1)
		{
			result = 0;
		}
		else
		{
			result = _Meta;
		}
		return result;
	}

	/// <summary>
	/// Widens through byte, so the result is always 0 to 255 and can never equal -1: sbyte -1
	/// becomes 255.
	/// </summary>
	internal static int CharToInt(sbyte _Ch)
	{
		return (byte)_Ch;
	}

	/// <summary>
	/// Keeps only the low 8 bits: 255 becomes -1 and 256 becomes 0.
	/// </summary>
	internal static sbyte IntToChar(int _Meta)
	{
		return (sbyte)_Meta;
	}

	/// <summary>
	/// The destination size passed to mbstowcs_s is fixed at 30 wide characters, whatever _Dest's
	/// real size, so _Dest has to provide at least 30. _MaxCount caps how many source bytes are
	/// converted, and the converted count goes to _PtNumOfCharConverted.
	/// </summary>
	internal unsafe static int ConvertMbsToWcs(ulong* _PtNumOfCharConverted, a.vn* _Dest, sbyte* _Source, ulong _MaxCount)
	{
		return mbstowcs_s(_PtNumOfCharConverted, (char*)_Dest, 30uL, _Source, _MaxCount);
	}

	internal unsafe static vm* IdentityVm(vm* _Val)
	{
		return _Val;
	}

	internal unsafe static jo* IdentityJo(jo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Works like HandleRelease: returns the facet pointer stored at n and leaves null behind, so n
	/// no longer holds it.
	/// </summary>
	internal unsafe static _Facet_base* ReleaseFacetPtr(NativeOpaqueBlock* n)
	{
		_Facet_base* result = *(_Facet_base**)n;
		*(_Facet_base**)n = null;
		return result;
	}

	internal unsafe static kc* CastKbToKc(kb* n)
	{
		return (kc*)n;
	}

	/// <summary>
	/// Stores _Ptr in the first 8 bytes of n without releasing any facet already stored there;
	/// returns n.
	/// </summary>
	internal unsafe static NativeOpaqueBlock* SetFacetPtr(NativeOpaqueBlock* n, _Facet_base* _Ptr)
	{
		*(_Facet_base**)n = _Ptr;
		return n;
	}

	/// <summary>
	/// Reads the old pointer before writing *_New_val into *_Val, so the previous value can still
	/// be returned.
	/// </summary>
	internal unsafe static _Facet_base* ExchangeFacetPtr(_Facet_base** _Val, void** _New_val)
	{
		_Facet_base* result = *_Val;
		*(void**)_Val = *_New_val;
		return result;
	}

	/// <summary>
	/// Copies the pointer at _Vals into n as one 8-byte value; the type of _Location0 only picks
	/// this overload.
	/// </summary>
	internal unsafe static kb* InitFacetPtr(kb* n, _Zero_then_variadic_args_t _Location0, _Facet_base** _Vals)
	{
		*(long*)n = *(long*)_Vals;
		return n;
	}

	internal unsafe static _Facet_base** IdentityFacetPtr(_Facet_base** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Converts count to ulong and calls the __ehvec_dtor overload that takes a ulong count,
	/// passing the same pointer, element size and destructor.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Always throws. The ModuleLoadExceptionHandlerException carries both innerException, the
	/// original load failure, and nestedException, the failure raised while cleaning up after it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Throws unconditionally, so a call to it never returns.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to ModuleUninitializer's list; RegisterUnloadEvents uses it to hook
	/// OnDomainUnload.
	/// </summary>
	internal static void RegisterUninitializeHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false while __scrt_native_dllmain_reason is 0 or 1, and true for any other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
		case 0u:
		case 1u:
			return false;
		default:
			return true;
		}
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in two cases. The first: a process initializer exists and ProcessInitialized is false.
	/// The second: native initializers exist, NativeInitializedFromConstructor is false and the
	/// startup state is still __scrt_uninitialized. Example: with a process initializer and
	/// ProcessInitialized already true, the result rests on the second test alone.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsDefaultDomainInitialization()
	{
		bool result;
		if (HasProcessInitializer() && !ProcessInitialized)
		{
			result = true;
		}
		else if (HasNativeInitializers() && !NativeInitializedFromConstructor && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDefaultDomainEntered()
	{
		return DefaultDomainEntered;
	}

	/// <summary>
	/// The Reset methods that follow each return one flag or progress field to its starting value:
	/// 0, false or Progress.NotStarted. Clearing RegisteredFlag makes OnDomainUnload do nothing
	/// until the flag is set again; clearing UnloadGuard lets the next OnDomainUnload call pass its
	/// guard.
	/// </summary>
	internal static void ResetRegisteredFlag()
	{
		RegisteredFlag = 0;
	}

	internal static void ResetUnloadGuard()
	{
		UnloadGuard = 0;
	}

	internal static void ResetHandlersFlag()
	{
		HandlersRegistered = false;
	}

	internal static void ResetLoadProgress()
	{
		LoadProgress = Progress.NotStarted;
	}

	internal static void ResetInitProgress()
	{
		InitProgress = Progress.NotStarted;
	}

	internal static void ResetCleanupProgress()
	{
		CleanupProgress = Progress.NotStarted;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = Progress.NotStarted;
	}

	/// <summary>
	/// The message is stored before EnterDefaultDomain runs. If that call throws, a handler that
	/// reads the message through GetHandleMessage, as LoadModuleSafely's does, then reports this
	/// text rather than an earlier one.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitDefaultAppDomain(LanguageSupport* support)
	{
		SetHandleMessage((wg*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		EnterDefaultDomain();
	}

	/// <summary>
	/// Same pattern: the failure text is stored first, then OnDomainUnload is added to the module
	/// uninitializer's handlers.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void RegisterUnloadEvents(LanguageSupport* support)
	{
		SetHandleMessage((wg*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializeHandler(OnDomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _exit_callback runs first, while the flags still show the module as initialized. _cexit runs
	/// only if NativeInitialized is set, after which the startup state goes back to
	/// __scrt_uninitialized and the flag is cleared. With ProcessInitialized and
	/// NativeInitializedFromConstructor also cleared, NeedsDefaultDomainInitialization can report
	/// true again. The result is always 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int ExitCallbackHandler(void* cookie)
	{
		_exit_callback();
		ProcessInitialized = false;
		if (NativeInitialized)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
			NativeInitialized = false;
		}
		NativeInitializedFromConstructor = false;
		return 0;
	}

	/// <summary>
	/// Runs its body at most once until UnloadGuard is reset. RegisteredFlag has to be non-zero and
	/// Interlocked.Exchange has to find UnloadGuard at 0, so a second notification sees 1 and
	/// returns. The app exit callback always runs once past the guard. Only the call that brings
	/// ModuleLoadCount to 0 also uninitializes the default domain. Example: a count of 2 drops to 1
	/// and only the callback runs.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		if (RegisteredFlag != 0 && Interlocked.Exchange(ref UnloadGuard, 1) == 0)
		{
			bool isLast = Interlocked.Decrement(ref ModuleLoadCount) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Takes back the increment made by LoadModuleSafely: decrement, run the app exit callback, and
	/// uninitialize the default domain if the count reached 0. An exception from that cleanup does
	/// not replace the original failure silently; both are wrapped in a
	/// ModuleLoadExceptionHandlerException.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void ReleaseOnFailure(LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool isLast = Interlocked.Decrement(ref ModuleLoadCount) == 0;
			RunAppExitCallback();
			if (isLast)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
	}

	/// <summary>
	/// Allocates an empty GCHandle into support's first 8 bytes and returns support. This has to
	/// happen before SetHandleMessage or GetHandleMessage is used on it, and UnpinLanguageSupport
	/// frees it.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* PinLanguageSupport(LanguageSupport* support)
	{
		AllocHandle((wg*)support);
		return support;
	}

	[SecurityCritical]
	internal unsafe static void UnpinLanguageSupport(LanguageSupport* support)
	{
		FreeHandle((wg*)support);
	}

	/// <summary>
	/// Loads the module while keeping ModuleLoadCount balanced. Once the increment has been
	/// recorded in counted, any exception from InitializeModule makes ReleaseOnFailure take the
	/// count back. A ModuleLoadException is then thrown with the current handle message and the
	/// original exception as its inner exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void LoadModuleSafely(LanguageSupport* support)
	{
		// counted stays false when the failure comes before the increment, for example from
		// SetHandleMessage, so no decrement is made for a load that was never counted.
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleMessage((wg*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try inside a constrained region; a
			// thread abort is held off during finally, so it cannot fall between the increment and
			// setting counted.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ModuleLoadCount);
				counted = true;
			}
			InitializeModule(support);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				ReleaseOnFailure(support, ex);
			}
			// The message is read only now, so the text stored by the last SetHandleMessage call
			// before the failure is what gets reported, not necessarily the generic text set
			// above.
			ThrowModuleLoadExceptionWithInner(GetHandleMessage((wg*)support), ex);
		}
	}

	/// <summary>
	/// Treats the first 8 bytes of handle as a GCHandle and returns its target as a string. The
	/// value has to come from AllocHandle: a zero, as FreeHandle leaves, makes the GCHandle
	/// conversion throw, and a target of another type makes the string cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetHandleMessage(wg* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the handle's target with value, which drops the previous message, and returns
	/// handle for chaining.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static wg* SetHandleMessage(wg* handle, string value)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = (object)value;
		return handle;
	}

	/// <summary>
	/// Frees the GCHandle and only then writes 0 over the stored value. A later GetHandleMessage,
	/// SetHandleMessage or FreeHandle on the same storage then fails at the GCHandle conversion
	/// rather than reaching a released handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(wg* handle)
	{
		IntPtr intPtr = new IntPtr(*(long*)handle);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and writes its value into the first 8 bytes
	/// of handle, over whatever was there; returns handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static wg* AllocHandle(wg* handle)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
		*(long*)handle = (long)intPtr.ToPointer();
		return handle;
	}

	/// <summary>
	/// Empties the facet list that starts at _Fac_head. The first 8 bytes of each node hold the
	/// next pointer, and that pointer is copied into _Fac_head before the node is released and
	/// freed, because the node cannot be read after delete. The walk ends with _Fac_head null.
	/// </summary>
	internal unsafe static void FacTidyRegistry(_Fac_tidy_reg_t* _Head)
	{
		if (_Fac_head != null)
		{
			do
			{
				_Fac_node* fac_node = _Fac_head;
				_Fac_head = *(_Fac_node**)_Fac_head;
				ReleaseFacet(fac_node);
				delete(fac_node, 16uL);
			}
			while (_Fac_head != null);
		}
	}

	/// <summary>
	/// Always releases the facet; bit 0 of flags decides whether the 16-byte node itself is freed.
	/// Example: flags 1 or 3 free it, while 0 or 2 leave the memory allocated. When bit 0 was set,
	/// the returned n points to freed memory.
	/// </summary>
	internal unsafe static void* FacNodeDestroy(_Fac_node* n, uint flags)
	{
		ReleaseFacet(n);
		if ((flags & 1) != 0)
		{
			delete(n, 16uL);
		}
		return n;
	}

	/// <summary>
	/// Adds TidyFacetsAtExit to the managed at-exit list, so the facet list is emptied when exit
	/// callbacks run.
	/// </summary>
	internal unsafe static void RegisterAtExit()
	{
		_atexit_m(&TidyFacetsAtExit);
	}

	/// <summary>
	/// Returns null when ThreadDataHandle is null. Otherwise it wraps the stored value as a
	/// GCHandle and returns that handle boxed, not the object it refers to.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetThreadDataValue()
	{
		if (ThreadDataHandle != null)
		{
			IntPtr intPtr = new IntPtr(ThreadDataHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// ThreadDataHandle is cleared first, so GetThreadDataValue returns null from then on; the new
	/// object goes to SetThreadDataTarget.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetThreadDataValue(object value)
	{
		ThreadDataHandle = null;
		SetThreadDataTarget(value);
	}

	/// <summary>
	/// True when GetThreadDataTarget returns an object. EnterThreadScope, TryEnterLock and
	/// TryExitLock each decide on this result.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasThreadData()
	{
		int result;
		if (GetThreadDataTarget() == null)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// When no target exists, creates a fresh lock object and restarts NestingCount at 0, then
	/// counts this entry. Example: the first call leaves the count at 1 and a nested call raises it
	/// to 2; two LeaveThreadScope calls bring it back to 0 and free the handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void EnterThreadScope()
	{
		if (!HasThreadData())
		{
			SetThreadDataValue(new object());
			NestingCount = 0;
		}
		NestingCount++;
	}

	/// <summary>
	/// Each call has to match an EnterThreadScope. FreeThreadDataHandle runs only when the count
	/// comes back to exactly 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LeaveThreadScope()
	{
		NestingCount--;
		if (NestingCount == 0)
		{
			FreeThreadDataHandle();
		}
	}

	/// <summary>
	/// Locks on the thread-data target. With no target, Monitor.Enter receives null and throws,
	/// which TryEnterLock avoids by checking HasThreadData first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetThreadDataTarget());
	}

	/// <summary>
	/// Has to run on the thread that holds the lock taken in EnterLock; otherwise Monitor.Exit
	/// throws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ExitLock()
	{
		Monitor.Exit(GetThreadDataTarget());
	}

	/// <summary>
	/// Returns false without locking when no target exists. A true result has to be paired with
	/// ExitLock or TryExitLock to release the monitor.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryEnterLock()
	{
		bool result = false;
		if (HasThreadData())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryExitLock()
	{
		bool result = false;
		if (HasThreadData())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Enters a scope, which creates the target when it is missing, then reports whether a target
	/// now exists. _initatexit_m and _initatexit_app_domain compare this result with true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BeginStartupScope()
	{
		EnterThreadScope();
		return HasThreadData();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void EndStartupScope()
	{
		LeaveThreadScope();
	}

	/// <summary>
	/// Builds an empty managed exit table when a startup scope begins. Marshal.AllocHGlobal
	/// supplies 256 bytes, room for 32 pointer entries of 8 bytes each. Begin and end get the same
	/// encoded pointer, which marks the table as empty, and the method returns 1. Without a target
	/// nothing is allocated and 0 is returned; AllocHGlobal throws rather than returning null when
	/// memory runs out.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int result = 0;
		if (BeginStartupScope() == expected)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the app-domain table the same way, but returns 1 even when no table was built.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		if (BeginStartupScope() == expected)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Returns the handle of the module that defines ThisModule; ResolveMethodPointer looks up its
	/// metadata tokens there.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming function pointer is never called. Its value is taken as a method metadata
	/// token, truncated to int, resolved in this module and replaced by the method's entry point
	/// from GetFunctionPointer. A token that does not resolve makes ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
