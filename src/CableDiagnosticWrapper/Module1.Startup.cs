/*
 * Runs module start-up from the static constructor and keeps the at-exit table that domain unload
 * walks, plus small native runtime helpers. _atexit_m stores callbacks as encoded pointers in an
 * HGlobal block that doubles when full. RunExitList calls them newest first, frees the block and
 * zeroes the size, after which _atexit_m refuses new entries. The other helpers keep one GCHandle
 * for thread data, release facet nodes, destroy array elements in reverse and return
 * 32-byte-aligned blocks.
 */
using System;
using System.Runtime.InteropServices;
using std;
using b;

internal partial class Module1
{
	internal static int ModuleLoadCount;

	internal static bool ProcessInitialized;

	internal static bool NativeInitialized;

	internal static bool NativeInitializedFromConstructor;

	internal static bool DefaultDomainEntered;

	internal unsafe static void** __onexitbegin_m;

	internal unsafe static void** __onexitend_m;

	/// <summary>
	/// Capacity of the table in entries. Zero means there is no table, so _atexit_m returns -1.
	/// </summary>
	internal static ulong __exit_list_size_m;

	internal unsafe static _Fac_node* _Fac_head;

	internal unsafe static sbyte* coy;

	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	internal static _Fac_tidy_reg_t _Fac_tidy_reg;

	unsafe static Module1()
	{
		LanguageSupport languageSupport;
		// The support block stays pinned for the whole load and is unpinned in finally, even when
		// loading throws.
		PinLanguageSupport(&languageSupport);
		try
		{
			LoadModuleSafely(&languageSupport);
		}
		finally
		{
			UnpinLanguageSupport(&languageSupport);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasProcessInitializer()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInitializers()
	{
		return false;
	}

	internal unsafe static void EnterDefaultDomain()
	{
		KeepAliveCookie(null);
		DefaultDomainEntered = true;
	}

	internal unsafe static void InitializeModule(LanguageSupport* support)
	{
		ResetRegisteredFlag();
		ResetUnloadGuard();
		ResetHandlersFlag();
		ResetLoadProgress();
		ResetInitProgress();
		ResetCleanupProgress();
		ResetExitProgress();
		HandlersRegistered = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (NeedsDefaultDomainInitialization())
		{
			InitDefaultAppDomain(support);
		}
		// Each failure message is set just before the stage it names: the process stage first,
		// then the appdomain stage.
		SetHandleMessage((wg*)support, "The C++ module failed to load during process initialization.\n");
		_initatexit_m();
		RegisterAtExit();
		ProcessInitialized = true;
		SetHandleMessage((wg*)support, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		RegisteredFlag = 1;
		RegisterUnloadEvents(support);
	}

	internal unsafe static void UninitializeDefaultDomain()
	{
		if (IsDefaultDomainEntered())
		{
			ExitCallbackHandler(null);
		}
	}

	internal unsafe static int _atexit_m(delegate*<void> function)
	{
		TryEnterLock();
		try
		{
			if (__exit_list_size_m == 0)
			{
				return -1;
			}
			void** begin = (void**)DecodePointer(__onexitbegin_m);
			void** end = (void**)DecodePointer(__onexitend_m);
			ulong count = (ulong)(end - begin);
			// A full table doubles. With 32 slots filled, the size becomes 64 and the block is
			// reallocated. end is then rebuilt from count because the block may have moved.
			if (count == __exit_list_size_m)
			{
				__exit_list_size_m *= 2;
				begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(__exit_list_size_m * (ulong)sizeof(void*))).ToPointer();
				__onexitbegin_m = (void**)EncodePointer(begin);
				end = begin + count;
			}
			*end = EncodePointer(function);
			__onexitend_m = (void**)EncodePointer(end + 1);
			return 0;
		}
		finally
		{
			TryExitLock();
		}
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(__onexitbegin_m, __onexitend_m, ref __exit_list_size_m);
	}

	internal unsafe static void _app_exit_callback()
	{
		RunExitList(__onexitbegin_app_domain, __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	internal unsafe static void RunExitList(void** encodedBegin, void** encodedEnd, ref ulong size)
	{
		if (size != 0)
		{
			void** begin = (void**)DecodePointer(encodedBegin);
			void** entry = (void**)DecodePointer(encodedEnd);
			// Entries run from the last one added back to the first, so registering F, M, L calls
			// L, M, F.
			while (entry > begin)
			{
				entry--;
				((delegate*<void>)DecodePointer(*entry))();
			}
			Marshal.FreeHGlobal((IntPtr)begin);
			// A zero size marks the table as already run and makes later _atexit_m calls return
			// -1.
			size = 0uL;
		}
		EndStartupScope();
	}

	internal unsafe static void SetThreadDataTarget(object value)
	{
		// Allocates one handle on first use; after that it only retargets the same handle.
		if (ThreadDataHandle == null)
		{
			ThreadDataHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
		}
		else
		{
			GCHandle handle = GCHandle.FromIntPtr(new IntPtr(ThreadDataHandle));
			handle.Target = value;
		}
	}

	internal unsafe static object GetThreadDataTarget()
	{
		if (ThreadDataHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(ThreadDataHandle)).Target;
	}

	internal unsafe static void FreeThreadDataHandle()
	{
		if (ThreadDataHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(ThreadDataHandle)).Free();
			// Cleared so that a later Set allocates a fresh handle instead of reusing the freed
			// one.
			ThreadDataHandle = null;
		}
	}

	internal unsafe static void TidyFacetsAtExit()
	{
		fixed (_Fac_tidy_reg_t* head = &_Fac_tidy_reg)
		{
			FacTidyRegistry(head);
		}
	}

	internal unsafe static void ReleaseFacet(_Fac_node* node)
	{
		// The node's second pointer-sized slot holds the facet. Slot 2 of the facet's vtable is
		// called, and any non-null result is passed, with argument 1, to slot 0 of that result's
		// own vtable.
		void* facet = ((void**)node)[1];
		void** vtable = *(void***)facet;
		void* released = ((delegate* unmanaged[Thiscall]<void*, void*>)vtable[2])(facet);
		if (released != null)
		{
			((delegate* unmanaged[Thiscall]<void*, uint, void*>)(*(void***)released)[0])(released, 1u);
		}
	}

	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// Starts one past the last element and steps back size bytes before each call. Four 8-byte
		// elements are therefore destroyed at offsets 24, 16, 8 and 0. A count of zero does
		// nothing.
		byte* element = (byte*)ptr + size * count;
		while (count-- != 0)
		{
			element -= size;
			destructor(element);
		}
	}

	internal unsafe static void* AllocateBigBlock(ulong bytes)
	{
		// The 39 extra bytes leave room to round up to 32 and to keep an 8-byte header. An
		// allocation at 0x1010 gives 0x1020, with the raw address stored at 0x1018. The gap is
		// between 8 and 39 bytes.
		ulong allocated = (ulong)AllocateMemory(bytes + 39);
		ulong* aligned = (ulong*)((allocated + 39) & ~31uL);
		aligned[-1] = allocated;
		return aligned;
	}
}
