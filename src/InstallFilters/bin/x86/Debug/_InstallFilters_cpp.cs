/*
 * Supplies the managed half of a mixed native and managed module: it handles module startup and
 * shutdown bookkeeping, guards a lazily created shared object with a counted monitor lock, reads
 * and writes native logging structures at fixed byte offsets, and passes dialog parameter blocks
 * to managed dialog objects through GCHandles. Loading runs InitializeNativeModule, which takes a
 * reference on ModuleRefCount before the core work and gives it back if that work throws. The
 * unload handler and ReleaseAndMaybeExit drop the same count and clean up the default domain once
 * it reaches zero. Every slot keeps a GCHandle as a 32-bit integer in its first four bytes, so its
 * Alloc must come before Set or Get, and Free must come last. Pointers are stored and read as int
 * throughout, so every layout here assumes 4-byte pointers.
 */
using System;
using System.Security;
using System.Diagnostics;
using System.Threading;

using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first OnAppDomainUnload call that gets past its check, through
	/// Interlocked.Exchange, so teardown runs at most once until ResetAppExitGuard puts it back to
	/// 0. FixedAddressValueType keeps each of these statics at one address, so native code holding
	/// that address stays valid.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppExitGuard;

	/// <summary>
	/// Load progress marker; ResetLoadProgressState returns it to state 0.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtSupport.Progress.State LoadProgressState;

	/// <summary>
	/// Cleared to false by ClearExitRequested.
	/// </summary>
	[FixedAddressValueType]
	internal static bool ExitRequested;

	[FixedAddressValueType]
	internal static CrtSupport.Progress.State UnloadProgressState;

	/// <summary>
	/// OnAppDomainUnload does any work only while this is non-zero; ResetAppExitEnabled sets it to
	/// 0, which turns that handler into a no-op.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppExitEnabled;

	[FixedAddressValueType]
	internal static CrtSupport.Progress.State InitProgressState;

	[FixedAddressValueType]
	internal static CrtSupport.Progress.State ExitProgressState;

	/// <summary>
	/// Capacity, in entries, of the per-domain exit list; _initatexit_app_domain sets it to 32,
	/// which matches its 128-byte block at 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored encoded by _encode_pointer; it must be decoded
	/// before any use as an address.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_app_domain;

	/// <summary>
	/// End marker of the per-domain exit list; _initatexit_app_domain sets it equal to the begin
	/// pointer, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitend_app_domain;

	/// <summary>
	/// Raw handle value for the stored object; null means nothing is stored, and
	/// SetStoredHandleValue and InitializeStoredValue clear it before calling SetStoredValueTarget.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* StoredValueHandle;

	/// <summary>
	/// Counts InitializeStoredValue calls not yet matched by ReleaseInitLock or
	/// ReleaseInitLockFallback; the stored value is freed when the count falls back to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitRefCount;

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern void __security_init_cookie();

	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void Sleep(uint p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void RaiseModuleError();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _cexit();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void terminate();

	/// <summary>
	/// Exit list pointers pass through this before being stored, so any reader has to run them
	/// through _decode_pointer to get a usable address.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _encode_pointer(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _decode_pointer(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _encoded_null();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Allocates the native blocks that the Set...Output methods fill with memcpy; the block's
	/// address is then written into the reference at offset 8.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* @new(uint p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTLoggingOutput* CreateLoggingOutput(CTVTLoggingOutput* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void DestroyLoggingOutput(CTVTLoggingOutput* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTLoggingRegistry* CreateLoggingRegistry(CTVTLoggingRegistry* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void DestroyLoggingRegistry(CTVTLoggingRegistry* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool IsRegistryLoggingEnabled(CTVTLoggingRegistry* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool SetLogDataMessage(CTVTLogData* p0, ushort* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// DestroyLogEntry calls this only when bit 0 of its flags is set.
	/// </summary>
	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void delete(void* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int _purecall();

	/// <summary>
	/// Paired with GetLastError in WriteDetailedLog, so the caller's last-error value survives the
	/// logging calls.
	/// </summary>
	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void SetLastError(uint p0);

	[DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern uint GetLastError();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void DestroyLogging(CTVTLogging* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool IsLoggingAvailable();

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int* _errno();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTDetailedLogData* CreateDetailedLogData(CTVTDetailedLogData* p0, LogTypes p1, ushort* p2, int p3, ReturnType p4, ushort* p5, ushort* p6, ushort* p7, uint p8, ushort* p9, ushort* p10);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTDetailedLogData* CreateDetailedLogData(CTVTDetailedLogData* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void DestroyDetailedLogData(CTVTDetailedLogData* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTDetailedLogData* CopyDetailedLogData(CTVTDetailedLogData* p0, CTVTDetailedLogData* p1);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTWCharString* CreateWCharString(CTVTWCharString* p0, ushort* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern CTVTWindowsEvent* CreateWindowsEvent(CTVTWindowsEvent* p0, CTVTWCharString* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, _SECURITY_ATTRIBUTES* p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public unsafe static extern void DestroyWindowsEvent(CTVTWindowsEvent* p0);

	[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// uint.MaxValue is the sentinel for "no DllMain reason recorded"; any other value, including
	/// 0, counts as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeDllMainSet()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	/// <summary>
	/// Reason value 1 is the Windows DLL_PROCESS_ATTACH code.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	/// <summary>
	/// Reason value 0 is the Windows DLL_PROCESS_DETACH code; this only means something when
	/// IsNativeDllMainSet is true, since the sentinel is uint.MaxValue rather than 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritReasonSet()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// True unless a DllMain reason is recorded, no vcclrit reason is set, and the recorded reason
	/// is attach or detach. For example, reason 2 with no vcclrit reason gives true, reason 1 gives
	/// false, and an unset reason gives true straight away.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOtherDllMainReason()
	{
		// An unset reason counts as "other", so callers treat an unknown context as not attach or
		// detach.
		if (!IsNativeDllMainSet())
		{
			return true;
		}

		// A vcclrit reason overrides the DllMain reason, whatever its value.
		if (IsVcclritReasonSet())
		{
			return true;
		}

		// Only attach (1) and detach (0) are excluded; thread attach and thread detach fall
		// through to true.
		return !IsProcessAttach() && !IsProcessDetach();
	}

	internal unsafe static int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True while one required stage has not finished: either default-domain setup is needed and
	/// not done, or native setup is needed, not done, and native startup has not left the
	/// uninitialized state.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCleanupPending()
	{
		return NeedsDefaultDomainInit() && !DefaultDomainInitialized || NeedsNativeInit() && !NativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		// Reports ModuleInitialized as it stands; it does not wait for, or trigger,
		// initialization.
		return ModuleInitialized;
	}

	/// <summary>
	/// Zero disables the teardown in OnAppDomainUnload.
	/// </summary>
	internal static void ResetAppExitEnabled()
	{
		AppExitEnabled = 0;
	}

	/// <summary>
	/// Re-arms the one-shot check in OnAppDomainUnload; call it only once teardown may run again.
	/// </summary>
	internal static void ResetAppExitGuard()
	{
		AppExitGuard = 0;
	}

	internal static void ClearExitRequested()
	{
		ExitRequested = false;
	}

	/// <summary>
	/// State 0 is the starting value used by each of the four progress-state resets below.
	/// </summary>
	internal static void ResetInitProgressState()
	{
		InitProgressState = (CrtSupport.Progress.State)0;
	}

	internal static void ResetUnloadProgressState()
	{
		UnloadProgressState = (CrtSupport.Progress.State)0;
	}

	internal static void ResetExitProgressState()
	{
		ExitProgressState = (CrtSupport.Progress.State)0;
	}

	internal static void ResetLoadProgressState()
	{
		LoadProgressState = (CrtSupport.Progress.State)0;
	}

	/// <summary>
	/// The failure message is stored in the support object's handle before the work starts. If
	/// InitializeDefaultDomain throws, the catch in InitializeNativeModule reads this exact text
	/// and reports it, naming the stage that failed.
	/// </summary>
	internal unsafe static void InitializeDefaultDomainStep(CrtSupport.LanguageSupport* support)
	{
		SetHandleTarget((NativeHandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Works like InitializeDefaultDomainStep: it overwrites the stage message first, then
	/// registers OnAppDomainUnload, so a failure during registration is reported with the
	/// unload-events text.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEventsStep(CrtSupport.LanguageSupport* support)
	{
		SetHandleTarget((NativeHandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnAppDomainUnload);
	}

	/// <summary>
	/// Thin wrapper so ReleaseAndMaybeExit can run the application exit callback inside its own try
	/// block.
	/// </summary>
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, then clears the initialization flags. The C runtime is shut down
	/// with _cexit, and the startup state reset, only when this module owns native startup;
	/// otherwise that state is left for its owner. Always returns 0; the cookie is not read.
	/// </summary>
	internal unsafe static int CleanupNativeRuntime(void* cookie)
	{
		_exit_callback();
		DefaultDomainInitialized = false;
		// The ownership flag is cleared together with the state reset, so a second call cannot run
		// _cexit again.
		if (NativeStartupOwned)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			NativeStartupOwned = false;
		}
		NativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Unload handler registered by RegisterUnloadEventsStep. It does nothing unless AppExitEnabled
	/// is non-zero, and only the first caller to swap AppExitGuard from 0 to 1 goes on. For
	/// example, with ModuleRefCount at 1 the decrement reaches 0, the exit callback runs, and the
	/// default domain is then cleaned up; with the count at 2 only the callback runs.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		if (AppExitEnabled != 0 && Interlocked.Exchange(ref AppExitGuard, 1) == 0)
		{
			// The decrement result is captured before the callback runs, so the last-reference
			// decision is fixed even if the callback changes shared state.
			bool lastReference = Interlocked.Decrement(ref ModuleRefCount) == 0;
			_app_exit_callback();
			if (lastReference)
			{
				CleanupDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Failure path for InitializeNativeModule: it returns the reference taken there, runs the exit
	/// callback, and cleans the default domain if that was the last reference. Any exception raised
	/// during this cleanup is rethrown as a nested module load exception that carries both the
	/// original failure and the cleanup failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void ReleaseAndMaybeExit(CrtSupport.LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref ModuleRefCount) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				CleanupDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			// The cleanup exception is passed along with the original one, so neither is lost.
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			// Catches throws that are not exceptions; only the original exception can be passed
			// on.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Loads the module. It first stores a generic failure message, then takes a reference on
	/// ModuleRefCount, then runs InitializeModuleCore. The stage helpers called during core
	/// initialization overwrite the message, so the text thrown on failure always names the last
	/// stage that started.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeNativeModule(CrtSupport.LanguageSupport* support)
	{
		bool refCountTaken = false;
		// The outer constrained region lets the runtime prepare the catch paths ahead of time, so
		// cleanup can run even under resource pressure.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((NativeHandleSlot*)support, "The C++ module failed to load.\n");
			// Doing the increment in a finally block keeps the increment and the flag assignment
			// from being split by a thread abort. The flag then tells exactly whether a reference
			// must be given back.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ModuleRefCount);
				refCountTaken = true;
			}
			InitializeModuleCore(support);
		}
		catch (Exception ex)
		{
			// The reference is released only if it was taken; without the flag, a failure before
			// the increment would drop a count this call never added.
			if (refCountTaken)
			{
				ReleaseAndMaybeExit(support, ex);
			}
			// The message comes from the handle, so it is whichever stage text was stored last,
			// and the original exception goes along as the inner exception.
			ThrowModuleLoadException(GetHandleTarget((NativeHandleSlot*)support), ex);
		}
		catch
		{
			// Covers throws that are not exceptions; the handling matches the branch above,
			// without an inner exception.
			if (refCountTaken)
			{
				ReleaseAndMaybeExit(support, null);
			}
			ThrowModuleLoadException(GetHandleTarget((NativeHandleSlot*)support), null);
		}
	}

	/// <summary>
	/// Gives the support object its message handle and returns the same pointer, so it can be used
	/// in the caller's initialization expression.
	/// </summary>
	internal unsafe static CrtSupport.LanguageSupport* AllocateNativeHandle(CrtSupport.LanguageSupport* support)
	{
		AllocGCHandleAt((NativeHandleSlot*)support);
		return support;
	}

	/// <summary>
	/// Frees the message handle; after this the support object's first four bytes are zero.
	/// </summary>
	internal unsafe static void FreeNativeHandle(CrtSupport.LanguageSupport* support)
	{
		FreeGCHandleAt((NativeHandleSlot*)support);
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value as an int in the slot's
	/// first four bytes. SetHandleTarget and GetHandleTarget rely on this value, so they must not
	/// run before this.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* AllocGCHandleAt(NativeHandleSlot* slot)
	{
		// Starting with a null target lets the slot exist before any message is known;
		// SetHandleTarget fills it in later.
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the stored int, frees it, and zeroes the slot, so a freed slot is
	/// marked by 0.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeGCHandleAt(NativeHandleSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Points the slot's existing handle at the message string, which replaces any earlier target
	/// without allocating a new handle. Returns the slot for chaining.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* SetHandleTarget(NativeHandleSlot* slot, string message)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = message;
		return slot;
	}

	/// <summary>
	/// Casts the handle's target to string; a null target comes back as null, and a target of
	/// another type throws InvalidCastException.
	/// </summary>
	internal unsafe static string GetHandleTarget(NativeHandleSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns null while no raw handle is stored; otherwise it returns the GCHandle rebuilt from
	/// StoredValueHandle, boxed as a value type.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetStoredHandleValue()
	{
		if (StoredValueHandle != null)
		{
			nint pointer = new System.IntPtr(StoredValueHandle);
			return (ValueType)GCHandle.FromIntPtr(pointer);
		}

		return null;
	}

	/// <summary>
	/// Clears the raw handle before setting the target, so SetStoredValueTarget always starts from
	/// the empty state.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void SetStoredHandleValue(object value)
	{
		StoredValueHandle = null;
		SetStoredValueTarget(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasStoredValue()
	{
		return GetStoredValue() != null;
	}

	/// <summary>
	/// Creates the shared lock object on the first call and resets the count, then increments the
	/// count on every call. For example, two calls leave InitRefCount at 2, and only the second
	/// matching release frees the object.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeStoredValue()
	{
		if (!HasStoredValue())
		{
			object value = new object();
			StoredValueHandle = null;
			SetStoredValueTarget(value);
			InitRefCount = 0;
		}

		// Runs on every call, including the first, so the first caller also holds one reference.
		InitRefCount++;
	}

	/// <summary>
	/// Frees the stored value when the count reaches 0; each call must match an earlier
	/// InitializeStoredValue call, or the object is freed too early.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseInitLock()
	{
		InitRefCount--;
		if (InitRefCount == 0)
		{
			FreeStoredValue();
		}
	}

	/// <summary>
	/// Locks on the stored object. Monitor.Enter throws on a null object, so EnsureStoredValue or
	/// InitializeStoredValue must run first.
	/// </summary>
	[DebuggerStepThrough]
	internal static void EnterStoredLock()
	{
		Monitor.Enter(GetStoredValue());
	}

	/// <summary>
	/// Must be called by the same thread that entered, after a matching EnterStoredLock.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ExitStoredLock()
	{
		Monitor.Exit(GetStoredValue());
	}

	/// <summary>
	/// Enters the lock only when a stored value exists and reports whether it did, so callers can
	/// skip the exit when nothing was locked.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterStoredLock()
	{
		bool entered = false;
		if (HasStoredValue())
		{
			Monitor.Enter(GetStoredValue());
			entered = true;
		}

		return entered;
	}

	/// <summary>
	/// Mirror of TryEnterStoredLock: it exits only when a stored value exists and returns false
	/// otherwise.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitStoredLock()
	{
		bool exited = false;
		if (HasStoredValue())
		{
			Monitor.Exit(GetStoredValue());
			exited = true;
		}

		return exited;
	}

	/// <summary>
	/// Each call adds a reference through InitializeStoredValue, so every true result must be
	/// balanced by a release.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureStoredValue()
	{
		InitializeStoredValue();
		return HasStoredValue();
	}

	/// <summary>
	/// Same decrement-and-free rule as ReleaseInitLock, so the two must not both be used to balance
	/// the same InitializeStoredValue call.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseInitLockFallback()
	{
		InitRefCount--;
		if (InitRefCount == 0)
		{
			FreeStoredValue();
		}
	}

	/// <summary>
	/// Sets up the module exit list. It allocates 128 bytes of unmanaged memory, which holds 32
	/// entries at 4 bytes each, stores the start encoded, and sets end equal to start so the list
	/// begins empty. Returns 1 on success, or 0 when the stored lock object could not be made, in
	/// which case nothing is allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnsureStoredValue())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			OnExitBegin = (delegate*<void>*)_encode_pointer(block.ToPointer());
			OnExitEnd = OnExitBegin;
			ExitListSize = 32u;
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Same set-up as _initatexit_m for the per-domain list, but it returns 1 even when
	/// EnsureStoredValue fails and the list fields are left untouched.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnsureStoredValue())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}

		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The handle of the module that declares the marker type, which is the module whose method
		// tokens ResolveMethodPointer expects.
		return typeof(CrtSupport.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is not an address: it is read as a metadata method token,
	/// resolved in this module, and replaced by the method's real entry point. A token from another
	/// module would resolve to the wrong method or fail.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		System.IntPtr functionPointer;
		System.RuntimeMethodHandle methodHandle;
		ModuleHandle moduleHandle = GetThisModuleHandle();
		methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Reads the 4-byte pointer at offset 4 of the log data structure and returns it as a UTF-16
	/// buffer pointer.
	/// </summary>
	internal unsafe static ushort* GetLogDataBuffer(CTVTLogData* logData)
	{
		ushort* buffer = (ushort*)*(int*)((System.UIntPtr)logData + 4).ToPointer();
		return buffer;
	}

	/// <summary>
	/// The log type occupies the first four bytes of the log data structure.
	/// </summary>
	internal unsafe static void SetLogDataType(CTVTLogData* logData, LogTypes logType)
	{
		*(int*)logData = (int)logType;
	}

	/// <summary>
	/// Writes 1 into the int at offset 16, then the pass or fail value as one byte at offset 24.
	/// SetDetailedLogPassFail and SetLogEntryPassFail both end here.
	/// </summary>
	internal unsafe static void SetLogDataPassFail(CTVTLogData* logData, [MarshalAs(UnmanagedType.U1)] bool bPassFail)
	{
		*(int*)((System.UIntPtr)logData + 16).ToPointer() = 1;
		*(bool*)((System.UIntPtr)logData + 24).ToPointer() = bPassFail;
	}

	/// <summary>
	/// Tests the byte at offset 10, which WriteDetailedLog sets to 1 after a successful write; any
	/// non-zero value counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLoggingEnabled(CTVTLogging* logging)
	{
		bool enabled = (*(sbyte*)((System.UIntPtr)logging + 10).ToPointer() != 0);
		return enabled;
	}

	/// <summary>
	/// Writes one detailed log record and returns whether it was written. The record keeps its log
	/// data at offset 20, its output object at offset 12, and a 16-bit value at offset 6 that goes
	/// to the writer. On success it sets the byte at offset 10.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteDetailedLog(CTVTDetailedLog* log)
	{
		bool written = false;
		// The last-error value is saved first because the logging calls below may change it, and
		// the caller may still need its own error code.
		uint lastError = GetLastError();
		// The writer runs only if preparation succeeds, so a failed preparation leaves the result
		// false and the offset-10 flag untouched.
		if (PrepareLogging((CTVTLogging*)log, (CTVTDetailedLogData*)((System.UIntPtr)log + 20).ToPointer()))
		{
			written = WriteLoggingOutput((CTVTLoggingOutput*)((System.UIntPtr)log + 12).ToPointer(), *(ushort*)((System.UIntPtr)log + 6).ToPointer(), (CTVTDetailedLogData*)((System.UIntPtr)log + 20).ToPointer());
		}
		if (written)
		{
			*(sbyte*)((System.UIntPtr)log + 10).ToPointer() = 1;
		}
		// Restores the error on both paths, so logging never shows up in the caller's
		// GetLastError.
		SetLastError(lastError);
		return written;
	}

	/// <summary>
	/// The log data sits at offset 20 inside the detailed log, the same offset WriteDetailedLog
	/// uses.
	/// </summary>
	internal unsafe static void SetDetailedLogPassFail(CTVTDetailedLog* log, [MarshalAs(UnmanagedType.U1)] bool bPassFail)
	{
		SetLogDataPassFail((CTVTLogData*)((System.UIntPtr)log + 20).ToPointer(), bPassFail);
	}

	/// <summary>
	/// The entry's first four bytes hold a pointer to its detailed log; zero means no log is
	/// attached, and then the call does nothing.
	/// </summary>
	internal unsafe static void SetLogEntryPassFail(CTVTLogEntry* entry, [MarshalAs(UnmanagedType.U1)] bool bPassFail)
	{
		if (0 != *(int*)entry)
		{
			SetDetailedLogPassFail((CTVTDetailedLog*)*(int*)entry, bPassFail);
		}
	}

	internal unsafe static CTVTSpecialLogEntry* InitSpecialLogEntry(CTVTSpecialLogEntry* entry, ushort* szObject, ushort* szFunction, ushort* szSourceFile, uint ulLine, ushort usLogOutputTypeMask, [MarshalAs(UnmanagedType.U1)] bool bLogNow, [MarshalAs(UnmanagedType.U1)] bool bLogOnDestroy)
	{
		*(int*)entry = 0;
		return entry;
	}

	internal unsafe static void DisposeSpecialLogEntry(CTVTSpecialLogEntry* entry)
	{
	}

	internal unsafe static void CompleteSpecialLogEntry(CTVTSpecialLogEntry* entry, [MarshalAs(UnmanagedType.U1)] bool bPassFail)
	{
	}

	/// <summary>
	/// Tears down the detailed log part of the exception record; the more specific exception
	/// wrappers below all route through here.
	/// </summary>
	internal unsafe static void LogException(CTVTLogException* exception)
	{
		DestroyDetailedLog((CTVTDetailedLog*)exception);
	}

	/// <summary>
	/// Warnings use the same teardown as exceptions, through their detailed log part.
	/// </summary>
	internal unsafe static void LogWarning(CTVTLogWarning* warning)
	{
		DestroyDetailedLog((CTVTDetailedLog*)warning);
	}

	/// <summary>
	/// Treats the record as a general log exception, so its cleanup is exactly LogException's.
	/// </summary>
	internal unsafe static void LogUnhandledException(CTVTUnhandledExceptionException* exception)
	{
		LogException((CTVTLogException*)exception);
	}

	/// <summary>
	/// Cleanup is the same as for every other exception kind here.
	/// </summary>
	internal unsafe static void LogMemAllocException(CTVTMemAllocException* exception)
	{
		LogException((CTVTLogException*)exception);
	}

	/// <summary>
	/// Cleanup is the same as for every other exception kind here.
	/// </summary>
	internal unsafe static void LogMemoryCopyException(CTVTMemoryCopyException* exception)
	{
		LogException((CTVTLogException*)exception);
	}

	/// <summary>
	/// Cleanup is the same as for every other exception kind here.
	/// </summary>
	internal unsafe static void LogMemorySetException(CTVTMemorySetException* exception)
	{
		LogException((CTVTLogException*)exception);
	}

	/// <summary>
	/// This warning kind goes through LogWarning and ends in the same detailed log teardown.
	/// </summary>
	internal unsafe static void LogMemDestroyFailWarning(CMemDestroyFailWarning* warning)
	{
		LogWarning((CTVTLogWarning*)warning);
	}

	/// <summary>
	/// Cleanup is the same as for every other exception kind here.
	/// </summary>
	internal unsafe static void LogBufferInitException(CTVTBufferInitException* exception)
	{
		LogException((CTVTLogException*)exception);
	}

	/// <summary>
	/// The output structure starts at offset 0 of the parameter block, so the cast returns the same
	/// address.
	/// </summary>
	internal unsafe static CPwmApplicationStringsParams.ST_GET_APPLICATION_STRINGS_OUTPUT_PARAMS* GetApplicationStringsOutput(CPwmApplicationStringsParams* parameters)
	{
		CPwmApplicationStringsParams.ST_GET_APPLICATION_STRINGS_OUTPUT_PARAMS* output = (CPwmApplicationStringsParams.ST_GET_APPLICATION_STRINGS_OUTPUT_PARAMS*)parameters;
		return output;
	}

	/// <summary>
	/// Releases the string through its buffer view, which starts at the same address as the string.
	/// </summary>
	internal unsafe static void ReleaseWCharString(CTVTWCharString* text)
	{
		ReleaseStringBuffer((WCharStringBuffer*)text);
	}

	/// <summary>
	/// The input structure starts at offset 0 of the parameter block; this overload takes the block
	/// itself, whereas the ...Ptr overloads follow a pointer stored in a reference.
	/// </summary>
	internal unsafe static CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS* GetBankRecordDialogInput(CPwmBankRecordDialogParams* parameters)
	{
		CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS* input = (CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS* GetRecordChooserDialogInput(CPwmRecordChooserDialogParams* parameters)
	{
		CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS* input = (CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS* GetPasswordPromptDialogInput(CPwmPasswordPromptDialogParams* parameters)
	{
		CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS* input = (CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS* GetBrowserDetectedDialogInput(CPwmBrowserDetectedDialogParams* parameters)
	{
		CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS* input = (CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS* GetUpdateCommonEntriesDialogInput(CPwmUpdateCommonEntriesDialogParams* parameters)
	{
		CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS* input = (CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS* GetMainUIDialogInput(CPwmMainUIDialogParams* parameters)
	{
		CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS* input = (CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// Same offset-0 cast as the other block-level input getters.
	/// </summary>
	internal unsafe static CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS* GetMessageBoxInput(CPwmMessageBoxParams* parameters)
	{
		CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS* input = (CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// The output structure starts at offset 0 of this parameter block.
	/// </summary>
	internal unsafe static CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS* GetImportExportOutput(CPwmImportExportDialogParams* parameters)
	{
		CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS* output = (CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS*)parameters;
		return output;
	}

	/// <summary>
	/// The input part starts at offset 0 of the serialization parameter block.
	/// </summary>
	internal unsafe static CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_INPUT_PARAMS* GetStringsSerializationInput(CPwmStringsSerializationParams* parameters)
	{
		CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_INPUT_PARAMS* input = (CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_INPUT_PARAMS*)parameters;
		return input;
	}

	/// <summary>
	/// The output part follows the input part at offset 8; for a block at address 0x1000 the result
	/// is 0x1008.
	/// </summary>
	internal unsafe static CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_OUTPUT_PARAMS* GetStringsSerializationOutput(CPwmStringsSerializationParams* parameters)
	{
		CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_OUTPUT_PARAMS* output = (CPwmStringsSerializationParams.ST_STRINGS_SERIALIZATION_OUTPUT_PARAMS*)((System.UIntPtr)parameters + 8).ToPointer();
		return output;
	}

	internal unsafe static CPwmGui* AssignGui(CPwmGui* target, CPwmGui* source)
	{
		AssignGuiInterface((ITVTPwmGui*)target, (ITVTPwmGui*)source);
		CPwmGui* result = target;
		return result;
	}

	internal unsafe static ITVTPwmGui* AssignGuiInterface(ITVTPwmGui* target, ITVTPwmGui* source)
	{
		ITVTPwmGui* result = target;
		return result;
	}

	/// <summary>
	/// Destroys the entry's members and frees its memory only when bit 0 of flags is set. For
	/// example, flags 1 destroys and deletes, flags 0 destroys the members only. In both cases it
	/// returns the entry's address, which must not be used after a delete.
	/// </summary>
	internal unsafe static void* DestroyLogEntry(CTVTLogEntry* entry, uint flags)
	{
		DestroyLogEntryMembers(entry);
		if ((flags & 1u) != 0u)
		{
			delete(entry);
		}
		void* result = entry;
		return result;
	}

	/// <summary>
	/// Reads the 4-byte output pointer at offset 8 of the reference, which is where
	/// SetBankRecordDialogOutput stores its copy.
	/// </summary>
	internal unsafe static CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS* GetBankRecordDialogOutput(BankRecordDialogParamsRef* reference)
	{
		CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS* output = (CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS* GetLearnMoreDialogOutput(LearnMoreDialogParamsRef* reference)
	{
		CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS* output = (CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS* GetUpdateRecordDialogOutput(UpdateRecordDialogParamsRef* reference)
	{
		CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS* output = (CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS* GetRecordChooserDialogOutput(RecordChooserDialogParamsRef* reference)
	{
		CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS* output = (CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS* GetPasswordPromptDialogOutput(PasswordPromptDialogParamsRef* reference)
	{
		CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS* output = (CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS* GetSpecialCaseDialogOutput(SpecialCaseDialogParamsRef* reference)
	{
		CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS* output = (CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS* GetBrowserDetectedDialogOutput(BrowserDetectedDialogParamsRef* reference)
	{
		CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS* output = (CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams* GetWindowsPasswordResetDialogOutput(WindowsPasswordResetDialogParamsRef* reference)
	{
		CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams* output = (CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS* GetUpdateCommonEntriesDialogOutput(UpdateCommonEntriesDialogParamsRef* reference)
	{
		CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS* output = (CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS* GetMainUIDialogOutput(MainUIDialogParamsRef* reference)
	{
		CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS* output = (CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// The output pointer sits at offset 8 of each dialog reference, like the other output getters.
	/// </summary>
	internal unsafe static CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS* GetMessageBoxOutput(MessageBoxParamsRef* reference)
	{
		CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS* output = (CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 8).ToPointer();
		return output;
	}

	/// <summary>
	/// Same handle pattern as AllocGCHandleAt: a null-target handle is stored as an int in the
	/// slot's first four bytes, ready for SetBankRecordDialogTarget.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static BankRecordDialogSlot* AllocBankRecordSlot(BankRecordDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees the slot's handle and zeroes the slot; the dialog it pointed at is no longer kept
	/// alive by this slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeBankRecordSlot(BankRecordDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the learn-more target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static LearnMoreDialogSlot* AllocLearnMoreSlot(LearnMoreDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the learn-more slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeLearnMoreSlot(LearnMoreDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the update-record target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static UpdateRecordDialogSlot* AllocUpdateRecordSlot(UpdateRecordDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the update-record slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeUpdateRecordSlot(UpdateRecordDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the record-chooser target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static RecordChooserDialogSlot* AllocRecordChooserSlot(RecordChooserDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the record-chooser slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeRecordChooserSlot(RecordChooserDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the password-prompt target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static PasswordPromptDialogSlot* AllocPasswordPromptSlot(PasswordPromptDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the password-prompt slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreePasswordPromptSlot(PasswordPromptDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the special-case target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static SpecialCaseDialogSlot* AllocSpecialCaseSlot(SpecialCaseDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the special-case slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeSpecialCaseSlot(SpecialCaseDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the browser-detected target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static BrowserDetectedDialogSlot* AllocBrowserDetectedSlot(BrowserDetectedDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the browser-detected slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeBrowserDetectedSlot(BrowserDetectedDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the import-export target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ImportExportDialogSlot* AllocImportExportSlot(ImportExportDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the import-export slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeImportExportSlot(ImportExportDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the password-reset target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static WindowsPasswordResetDialogSlot* AllocWindowsPasswordResetSlot(WindowsPasswordResetDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the password-reset slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeWindowsPasswordResetSlot(WindowsPasswordResetDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the common-entries target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static UpdateCommonEntriesDialogSlot* AllocUpdateCommonEntriesSlot(UpdateCommonEntriesDialogSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the common-entries slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeUpdateCommonEntriesSlot(UpdateCommonEntriesDialogSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the main window target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static MainWindowSlot* AllocMainWindowSlot(MainWindowSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the main window slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMainWindowSlot(MainWindowSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Allocates the empty handle that the message box target setter and getter rely on.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static MessageBoxSlot* AllocMessageBoxSlot(MessageBoxSlot* slot)
	{
		System.IntPtr handle = (nint)GCHandle.Alloc(null);
		*(int*)slot = (int)handle.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees and zeroes the message box slot; call it once, after the last Get.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMessageBoxSlot(MessageBoxSlot* slot)
	{
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Follows the input pointer stored at offset 4 of the reference; the output pointer sits next
	/// to it at offset 8.
	/// </summary>
	internal unsafe static CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS* GetBankRecordDialogInputPtr(BankRecordDialogParamsRef* reference)
	{
		CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS* input = (CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Allocates a new 12-byte native block, stores its address at offset 8 of the reference, and
	/// copies 12 bytes from the caller's output into it. The caller keeps its own structure; the
	/// reference now points at the copy. Each call stores a fresh block address, replacing the
	/// earlier one.
	/// </summary>
	internal unsafe static void SetBankRecordDialogOutput(BankRecordDialogParamsRef* reference, CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS* output = (CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS*)@new(12u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 12u);
	}

	/// <summary>
	/// Points the slot's existing handle at the bank record dialog, so native code can reach that
	/// object later through GetBankRecordDialogTarget.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static BankRecordDialogSlot* SetBankRecordDialogTarget(BankRecordDialogSlot* slot, Evritra.PasswordManager.UI.CBankRecordDialog dialog)
	{
		BankRecordDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Casts the handle's target back to the bank record dialog type; null if no dialog was set,
	/// InvalidCastException if another type was stored.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CBankRecordDialog GetBankRecordDialogTarget(BankRecordDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CBankRecordDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CBankRecordDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the reference, the same layout as the bank record
	/// reference.
	/// </summary>
	internal unsafe static CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_INPUT_PARAMS* GetLearnMoreDialogInput(LearnMoreDialogParamsRef* reference)
	{
		CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_INPUT_PARAMS* input = (CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern as SetBankRecordDialogOutput, using a 1-byte output structure.
	/// </summary>
	internal unsafe static void SetLearnMoreDialogOutput(LearnMoreDialogParamsRef* reference, CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS* output = (CPwmLearnMoreDialogParams.ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS*)@new(1u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 1u);
	}

	/// <summary>
	/// Points the slot's handle at the learn-more dialog; the matching Get casts it back.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static LearnMoreDialogSlot* SetLearnMoreDialogTarget(LearnMoreDialogSlot* slot, Evritra.PasswordManager.UI.CLearnMoreDialog dialog)
	{
		LearnMoreDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the learn-more dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CLearnMoreDialog GetLearnMoreDialogTarget(LearnMoreDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CLearnMoreDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CLearnMoreDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the update-record reference.
	/// </summary>
	internal unsafe static CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_INPUT_PARAMS* GetUpdateRecordDialogInput(UpdateRecordDialogParamsRef* reference)
	{
		CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_INPUT_PARAMS* input = (CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 1-byte output structure.
	/// </summary>
	internal unsafe static void SetUpdateRecordDialogOutput(UpdateRecordDialogParamsRef* reference, CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS* output = (CPwmUpdateRecordDialogParams.ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS*)@new(1u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 1u);
	}

	/// <summary>
	/// Points the slot's handle at the update-record dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static UpdateRecordDialogSlot* SetUpdateRecordDialogTarget(UpdateRecordDialogSlot* slot, Evritra.PasswordManager.UI.CUpdateRecordDialog dialog)
	{
		UpdateRecordDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the update-record dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CUpdateRecordDialog GetUpdateRecordDialogTarget(UpdateRecordDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CUpdateRecordDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CUpdateRecordDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the record-chooser reference.
	/// </summary>
	internal unsafe static CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS* GetRecordChooserDialogInput(RecordChooserDialogParamsRef* reference)
	{
		CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS* input = (CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 4-byte output structure.
	/// </summary>
	internal unsafe static void SetRecordChooserDialogOutput(RecordChooserDialogParamsRef* reference, CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS* output = (CPwmRecordChooserDialogParams.ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS*)@new(4u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 4u);
	}

	/// <summary>
	/// Points the slot's handle at the record-chooser dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static RecordChooserDialogSlot* SetRecordChooserDialogTarget(RecordChooserDialogSlot* slot, Evritra.PasswordManager.UI.CPwmRecordChooserDialog dialog)
	{
		RecordChooserDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the record-chooser dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CPwmRecordChooserDialog GetRecordChooserDialogTarget(RecordChooserDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CPwmRecordChooserDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CPwmRecordChooserDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the password-prompt reference.
	/// </summary>
	internal unsafe static CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS* GetPasswordPromptDialogInput(PasswordPromptDialogParamsRef* reference)
	{
		CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS* input = (CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with an 8-byte output structure.
	/// </summary>
	internal unsafe static void SetPasswordPromptDialogOutput(PasswordPromptDialogParamsRef* reference, CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS* output = (CPwmPasswordPromptDialogParams.ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS*)@new(8u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 8u);
	}

	/// <summary>
	/// Points the slot's handle at the password-prompt dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static PasswordPromptDialogSlot* SetPasswordPromptDialogTarget(PasswordPromptDialogSlot* slot, Evritra.PasswordManager.UI.CPasswordPromptDialog dialog)
	{
		PasswordPromptDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the password-prompt dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CPasswordPromptDialog GetPasswordPromptDialogTarget(PasswordPromptDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CPasswordPromptDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CPasswordPromptDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the special-case reference.
	/// </summary>
	internal unsafe static CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_INPUT_PARAMS* GetSpecialCaseDialogInput(SpecialCaseDialogParamsRef* reference)
	{
		CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_INPUT_PARAMS* input = (CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with an 8-byte output structure.
	/// </summary>
	internal unsafe static void SetSpecialCaseDialogOutput(SpecialCaseDialogParamsRef* reference, CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS* output = (CPwmSpecialCaseDialogParams.ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS*)@new(8u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 8u);
	}

	/// <summary>
	/// Points the slot's handle at the special-case dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static SpecialCaseDialogSlot* SetSpecialCaseDialogTarget(SpecialCaseDialogSlot* slot, Evritra.PasswordManager.UI.CPwmSpecialCaseDialog dialog)
	{
		SpecialCaseDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the special-case dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CPwmSpecialCaseDialog GetSpecialCaseDialogTarget(SpecialCaseDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CPwmSpecialCaseDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CPwmSpecialCaseDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the browser-detected reference.
	/// </summary>
	internal unsafe static CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS* GetBrowserDetectedDialogInput(BrowserDetectedDialogParamsRef* reference)
	{
		CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS* input = (CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 2-byte output structure.
	/// </summary>
	internal unsafe static void SetBrowserDetectedDialogOutput(BrowserDetectedDialogParamsRef* reference, CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS* output = (CPwmBrowserDetectedDialogParams.ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS*)@new(2u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 2u);
	}

	/// <summary>
	/// Points the slot's handle at the browser-detected dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static BrowserDetectedDialogSlot* SetBrowserDetectedDialogTarget(BrowserDetectedDialogSlot* slot, Evritra.PasswordManager.UI.CBrowserDetectedDialog dialog)
	{
		BrowserDetectedDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the browser-detected dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CBrowserDetectedDialog GetBrowserDetectedDialogTarget(BrowserDetectedDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CBrowserDetectedDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CBrowserDetectedDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the import-export reference.
	/// </summary>
	internal unsafe static CPwmImportExportDialogParams.ST_IMPORT_EXPORT_INPUT_PARAMS* GetImportExportInput(ImportExportDialogParamsRef* reference)
	{
		CPwmImportExportDialogParams.ST_IMPORT_EXPORT_INPUT_PARAMS* input = (CPwmImportExportDialogParams.ST_IMPORT_EXPORT_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 20-byte output structure, the largest here.
	/// </summary>
	internal unsafe static void SetImportExportOutput(ImportExportDialogParamsRef* reference, CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS* output = (CPwmImportExportDialogParams.ST_IMPORT_EXPORT_OUTPUT_PARAMS*)@new(20u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 20u);
	}

	/// <summary>
	/// Points the slot's handle at the import-export dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ImportExportDialogSlot* SetImportExportDialogTarget(ImportExportDialogSlot* slot, Evritra.PasswordManager.UI.CPwmImportExportDialog dialog)
	{
		ImportExportDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the import-export dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CPwmImportExportDialog GetImportExportDialogTarget(ImportExportDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CPwmImportExportDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CPwmImportExportDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the password-reset reference.
	/// </summary>
	internal unsafe static CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogInputParams* GetWindowsPasswordResetInput(WindowsPasswordResetDialogParamsRef* reference)
	{
		CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogInputParams* input = (CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogInputParams*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 1-byte output structure.
	/// </summary>
	internal unsafe static void SetWindowsPasswordResetOutput(WindowsPasswordResetDialogParamsRef* reference, CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams* pOutputParams)
	{
		CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams* output = (CPwmWindowsPasswordResetDialogParams.stWindowsPasswordResetDialogOutputParams*)@new(1u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 1u);
	}

	/// <summary>
	/// Points the slot's handle at the password-reset dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static WindowsPasswordResetDialogSlot* SetWindowsPasswordResetDialogTarget(WindowsPasswordResetDialogSlot* slot, Evritra.PasswordManager.UI.CWindowsPasswordResetDialog dialog)
	{
		WindowsPasswordResetDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the password-reset dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CWindowsPasswordResetDialog GetWindowsPasswordResetDialogTarget(WindowsPasswordResetDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CWindowsPasswordResetDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CWindowsPasswordResetDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the common-entries reference.
	/// </summary>
	internal unsafe static CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS* GetUpdateCommonEntriesDialogInputPtr(UpdateCommonEntriesDialogParamsRef* reference)
	{
		CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS* input = (CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 12-byte output structure.
	/// </summary>
	internal unsafe static void SetUpdateCommonEntriesDialogOutput(UpdateCommonEntriesDialogParamsRef* reference, CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS* output = (CPwmUpdateCommonEntriesDialogParams.ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS*)@new(12u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 12u);
	}

	/// <summary>
	/// Points the slot's handle at the common-entries dialog.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static UpdateCommonEntriesDialogSlot* SetUpdateCommonEntriesDialogTarget(UpdateCommonEntriesDialogSlot* slot, Evritra.PasswordManager.UI.CUpdateCommonEntriesDialog dialog)
	{
		UpdateCommonEntriesDialogSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = dialog;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the common-entries dialog held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CUpdateCommonEntriesDialog GetUpdateCommonEntriesDialogTarget(UpdateCommonEntriesDialogSlot* slot)
	{
		Evritra.PasswordManager.UI.CUpdateCommonEntriesDialog dialog;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		dialog = (Evritra.PasswordManager.UI.CUpdateCommonEntriesDialog)handle.Target;
		return dialog;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the main UI reference.
	/// </summary>
	internal unsafe static CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS* GetMainUIDialogInput(MainUIDialogParamsRef* reference)
	{
		CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS* input = (CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 12-byte output structure.
	/// </summary>
	internal unsafe static void SetMainUIDialogOutput(MainUIDialogParamsRef* reference, CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS* output = (CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS*)@new(12u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 12u);
	}

	/// <summary>
	/// Points the slot's handle at the main window, so native code can reach it through
	/// GetMainWindowTarget.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static MainWindowSlot* SetMainWindowTarget(MainWindowSlot* slot, Evritra.PasswordManager.UI.CMainWindow window)
	{
		MainWindowSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = window;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the main window held by the slot, or null if none was set.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CMainWindow GetMainWindowTarget(MainWindowSlot* slot)
	{
		Evritra.PasswordManager.UI.CMainWindow window;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		window = (Evritra.PasswordManager.UI.CMainWindow)handle.Target;
		return window;
	}

	/// <summary>
	/// Follows the input pointer at offset 4 of the message box reference.
	/// </summary>
	internal unsafe static CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS* GetMessageBoxInputPtr(MessageBoxParamsRef* reference)
	{
		CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS* input = (CPwmMessageBoxParams.ST_MESSAGE_BOX_INPUT_PARAMS*)*(int*)((System.UIntPtr)reference + 4).ToPointer();
		return input;
	}

	/// <summary>
	/// Same copy-out pattern, with a 2-byte output structure.
	/// </summary>
	internal unsafe static void SetMessageBoxOutput(MessageBoxParamsRef* reference, CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS* pOutputParams)
	{
		CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS* output = (CPwmMessageBoxParams.ST_MESSAGE_BOX_OUTPUT_PARAMS*)@new(2u);
		*(int*)((System.UIntPtr)reference + 8).ToPointer() = (int)output;
		memcpy((void*)*(int*)((System.UIntPtr)reference + 8).ToPointer(), pOutputParams, 2u);
	}

	/// <summary>
	/// Points the slot's handle at the message box object.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static MessageBoxSlot* SetMessageBoxTarget(MessageBoxSlot* slot, Evritra.PasswordManager.UI.CPwmMessageBox messageBox)
	{
		MessageBoxSlot* result;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		handle.Target = messageBox;
		result = slot;
		return result;
	}

	/// <summary>
	/// Returns the message box held by the slot, or null if none was set; another stored type
	/// throws InvalidCastException.
	/// </summary>
	internal unsafe static Evritra.PasswordManager.UI.CPwmMessageBox GetMessageBoxTarget(MessageBoxSlot* slot)
	{
		Evritra.PasswordManager.UI.CPwmMessageBox messageBox;
		nint pointer = new System.IntPtr(*(int*)slot);
		GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
		messageBox = (Evritra.PasswordManager.UI.CPwmMessageBox)handle.Target;
		return messageBox;
	}
}
