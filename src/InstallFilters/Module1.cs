/*
 * Keeps the module's start-up flags and exit lists, starts the module from its static constructor,
 * holds one stored object through a GCHandle, and prints detailed log records to standard error.
 * The static constructor runs InitializeNativeModule inside a native handle that is freed even
 * when start-up throws. InitializeModuleCore moves the startup state to initialized, sets the
 * ownership flags, and calls RegisterUnloadEventsStep only last. Exit lists are kept as encoded
 * pointers and run newest first by RunExitList. PrepareLogging checks a record's output mask, and
 * WriteLoggingOutput turns its log data into one line.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The rest of Module1: the module's state and start, the C++/CLI support that its loading code calls, and the
// logging that WriteDetailedLog and the log destructors hand on to.
internal partial class Module1
{
	/// <summary>
	/// Starts at uint.MaxValue, as does the reason below. FixedAddressValueType keeps each of these
	/// statics at one address for the domain's lifetime, so native code may hold pointers to them.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	/// <summary>
	/// Stays __uninitialized until InitializeModuleCore runs. ModuleTests shows that unload puts it
	/// back there.
	/// </summary>
	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	[FixedAddressValueType]
	internal static bool DefaultDomainInitialized;

	[FixedAddressValueType]
	internal static bool NativeInitialized;

	[FixedAddressValueType]
	internal static bool NativeStartupOwned;

	[FixedAddressValueType]
	internal static bool ModuleInitialized;

	/// <summary>
	/// ModuleTests finds 0 after OnAppDomainUnload and 1 after InitializeNativeModule runs again.
	/// </summary>
	[FixedAddressValueType]
	internal static int ModuleRefCount;

	/// <summary>
	/// The list's bounds are stored in encoded form. RunExitList decodes them with _decode_pointer
	/// before any use and sets them to null once the list has run.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* OnExitBegin;

	[FixedAddressValueType]
	internal unsafe static void* OnExitEnd;

	[FixedAddressValueType]
	internal static uint ExitListSize;

	/// <summary>
	/// The handle in support is released in the finally block, so it is freed even when
	/// InitializeNativeModule throws.
	/// </summary>
	unsafe static Module1()
	{
		CrtSupport.LanguageSupport support;
		AllocateNativeHandle(&support);
		try
		{
			InitializeNativeModule(&support);
		}
		finally
		{
			FreeNativeHandle(&support);
		}
	}

	/// <summary>
	/// Both checks return true whatever the module's state.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsDefaultDomainInit()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeInit()
	{
		return true;
	}

	internal unsafe static void InitializeModuleCore(CrtSupport.LanguageSupport* support)
	{
		InitializeDefaultDomainStep(support);
		// The state passes from __initializing to __initialized with nothing in between.
		// ModuleInitialized is true before RegisterUnloadEventsStep runs.
		__native_startup_state = __enative_startup_state.__initializing;
		__native_startup_state = __enative_startup_state.__initialized;
		NativeInitialized = true;
		NativeStartupOwned = true;
		_initatexit_m();
		_initatexit_app_domain();
		AppExitEnabled = 1;
		ModuleInitialized = true;
		RegisterUnloadEventsStep(support);
	}

	internal unsafe static void InitializeDefaultDomain()
	{
		KeepAliveCookie(null);
		DefaultDomainInitialized = true;
	}

	internal unsafe static void CleanupDefaultDomain()
	{
		// Cleanup runs only after InitializeDefaultDomain has set the flag.
		if (DefaultDomainInitialized)
		{
			CleanupNativeRuntime(null);
		}
	}

	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(ref OnExitBegin, ref OnExitEnd, ref ExitListSize);
	}

	/// <summary>
	/// Decodes the bounds and calls every entry from the last down to the first. It then frees the
	/// block and zeroes all three values, so a second call finds size 0 and does nothing. With
	/// three entries, end starts at begin + 3 and the calls go to begin[2], begin[1], begin[0]. The
	/// block must be one that Marshal.FreeHGlobal can free.
	/// </summary>
	internal unsafe static void RunExitList(ref void* encodedBegin, ref void* encodedEnd, ref uint size)
	{
		if (size != 0u)
		{
			void** begin = (void**)_decode_pointer(encodedBegin);
			void** end = (void**)_decode_pointer(encodedEnd);
			while (--end >= begin)
			{
				((delegate*<void>)_decode_pointer(*end))();
			}
			Marshal.FreeHGlobal(new System.IntPtr(begin));
			encodedBegin = null;
			encodedEnd = null;
			size = 0u;
		}
	}

	internal static void ThrowModuleLoadException(string message, Exception innerException)
	{
		throw new CrtSupport.ModuleLoadException(message, innerException, null);
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtSupport.ModuleLoadException("The C++ module failed to load, and a second exception was met while handling the first.\n", innerException, nestedException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	/// <summary>
	/// The first call allocates one GCHandle. Later calls only retarget it, so repeated calls never
	/// add handles.
	/// </summary>
	internal unsafe static void SetStoredValueTarget(object value)
	{
		if (StoredValueHandle == null)
		{
			StoredValueHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
		}
		else
		{
			GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(StoredValueHandle));
			handle.Target = value;
		}
	}

	internal unsafe static object GetStoredValue()
	{
		if (StoredValueHandle == null)
		{
			return null;
		}

		return GCHandle.FromIntPtr(new System.IntPtr(StoredValueHandle)).Target;
	}

	/// <summary>
	/// Must follow SetStoredValueTarget: with no handle stored, GCHandle.FromIntPtr receives zero
	/// and throws InvalidOperationException.
	/// </summary>
	internal unsafe static void FreeStoredValue()
	{
		GCHandle.FromIntPtr(new System.IntPtr(StoredValueHandle)).Free();
		StoredValueHandle = null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PrepareLogging(CTVTLogging* logging, CTVTDetailedLogData* data)
	{
		// The answer depends only on the 16-bit output mask at offset 6. A mask of 0 means the
		// record is not written.
		return *(ushort*)((System.UIntPtr)logging + 6).ToPointer() != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteLoggingOutput(CTVTLoggingOutput* output, ushort mask, CTVTDetailedLogData* data)
	{
		// Builds "<type>: <text>" from the int at offset 0 and the null-terminated text. Type 1
		// with "bank record not saved" gives "Exception: bank record not saved". A type outside
		// LogTypes prints as its number.
		string line = ((LogTypes)(*(int*)data)).ToString() + ": " + new string((char*)GetLogDataBuffer((CTVTLogData*)data));
		// A nonzero word at offset 16 means a result was set. Only then is the bool at offset 24
		// appended, e.g. false adds " FAIL".
		if (*(int*)((System.UIntPtr)data + 16).ToPointer() != 0)
		{
			line += *(bool*)((System.UIntPtr)data + 24).ToPointer() ? " PASS" : " FAIL";
		}
		Console.Error.WriteLine(line);
		return true;
	}

	internal unsafe static void DestroyDetailedLog(CTVTDetailedLog* log)
	{
		// Writes the record only while IsLoggingEnabled reports false. LoggingTests shows that
		// check turning true after a write, so a written record is not printed twice.
		if (!IsLoggingEnabled((CTVTLogging*)log))
		{
			WriteDetailedLog(log);
		}
	}

	internal unsafe static void DestroyLogEntryMembers(CTVTLogEntry* entry)
	{
		// The entry's first word owns the record. Zeroing it after delete makes a repeat call do
		// nothing.
		if (0 != *(int*)entry)
		{
			DestroyDetailedLog((CTVTDetailedLog*)*(int*)entry);
			delete((void*)*(int*)entry);
			*(int*)entry = 0;
		}
	}

	internal unsafe static void ReleaseStringBuffer(WCharStringBuffer* buffer)
	{
		// Zeroing the word after delete leaves the buffer marked empty instead of holding a freed
		// pointer.
		delete((void*)*(int*)buffer);
		*(int*)buffer = 0;
	}
}
