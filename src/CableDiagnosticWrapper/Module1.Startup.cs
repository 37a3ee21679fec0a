using System;
using System.Runtime.InteropServices;
using NativeStandard;
using b;

internal partial class Module1
{
	internal static int cts;

	internal static bool ctr;

	internal static bool ctu;

	internal static bool ctx;

	internal static bool ctp;

	internal unsafe static void** cvz;

	internal unsafe static void** cwd;

	internal static ulong cwa;

	internal unsafe static _Fac_node* cvt;

	internal unsafe static sbyte* coy;

	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	internal static _Fac_tidy_reg_t _Fac_tidy_reg;

	unsafe static Module1()
	{
		LanguageSupport languageSupport;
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
	internal static bool eai()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool eaj()
	{
		return false;
	}

	internal unsafe static void eam()
	{
		KeepAliveCookie(null);
		ctp = true;
	}

	internal unsafe static void eba(LanguageSupport* support)
	{
		ResetTimeoutFlag();
		ResetUnloadGuard();
		ResetHandlersFlag();
		ResetLoadProgress();
		ResetInitProgress();
		ResetCleanupProgress();
		ResetExitProgress();
		HandlersRegistered = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (ShouldRunExitCallback())
		{
			InitDefaultAppDomain(support);
		}
		SetHandleMessage((wg*)support, "The C++ module failed to load during process initialization.\n");
		_initatexit_m();
		RegisterAtExit();
		ctr = true;
		SetHandleMessage((wg*)support, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		RegisteredFlag = 1;
		RegisterUnloadEvents(support);
	}

	internal unsafe static void ebd()
	{
		if (GetProcessFlag())
		{
			ExitCallbackHandler(null);
		}
	}

	internal unsafe static int _atexit_m(delegate*<void> function)
	{
		TryEnterLock();
		try
		{
			if (cwa == 0)
			{
				return -1;
			}
			void** begin = (void**)DecodePointer(cvz);
			void** end = (void**)DecodePointer(cwd);
			ulong count = (ulong)(end - begin);
			if (count == cwa)
			{
				cwa *= 2;
				begin = (void**)Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(long)(cwa * (ulong)sizeof(void*))).ToPointer();
				cvz = (void**)EncodePointer(begin);
				end = begin + count;
			}
			*end = EncodePointer(function);
			cwd = (void**)EncodePointer(end + 1);
			return 0;
		}
		finally
		{
			TryExitLock();
		}
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(cvz, cwd, ref cwa);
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
			while (entry > begin)
			{
				entry--;
				((delegate*<void>)DecodePointer(*entry))();
			}
			Marshal.FreeHGlobal((IntPtr)begin);
			size = 0uL;
		}
		EndStartupScope();
	}

	internal unsafe static void ebw(object value)
	{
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

	internal unsafe static object ebx()
	{
		if (ThreadDataHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(ThreadDataHandle)).Target;
	}

	internal unsafe static void eby()
	{
		if (ThreadDataHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(ThreadDataHandle)).Free();
			ThreadDataHandle = null;
		}
	}

	internal unsafe static void ebs()
	{
		fixed (_Fac_tidy_reg_t* head = &_Fac_tidy_reg)
		{
			FacTidyRegistry(head);
		}
	}

	internal unsafe static void ebo(_Fac_node* node)
	{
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
		byte* element = (byte*)ptr + size * count;
		while (count-- != 0)
		{
			element -= size;
			destructor(element);
		}
	}

	internal unsafe static void* dig(ulong bytes)
	{
		ulong allocated = (ulong)AllocateMemory(bytes + 39);
		ulong* aligned = (ulong*)((allocated + 39) & ~31uL);
		aligned[-1] = allocated;
		return aligned;
	}
}
