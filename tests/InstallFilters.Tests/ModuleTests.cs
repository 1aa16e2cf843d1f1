/*
 * Exercises Module1's shared static state, which is why the assembly turns off parallel tests.
 * Start-up sets the flag and makes the lock usable. Unload resets the native state and can be
 * repeated without harm. The lock lasts while any init reference is out.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The module's start, its unload and its lock, through Module1 as the start joins it.
public class ModuleTests
{
	[Fact]
	public void FirstUseStartsTheModuleAndHoldsTheLock()
	{
		Assert.True(Module1.GetInitializedFlag());
		Assert.False(Module1.IsCleanupPending());
		Assert.True(Module1.TryEnterStoredLock());
		Assert.True(Module1.TryExitStoredLock());
	}

	[Fact]
	public unsafe void UnloadResetsTheNativeStateOnce()
	{
		Assert.True(Module1.GetInitializedFlag());
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.True(Module1.IsCleanupPending());
		Assert.False(Module1.NativeInitialized);
		Assert.False(Module1.NativeStartupOwned);
		Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
		Assert.Equal(0u, Module1.ExitListSize);
		Assert.Equal(0, Module1.ModuleRefCount);

		// A second unload leaves the count at 0 and cleanup still pending.
		Module1.OnAppDomainUnload(null, EventArgs.Empty);
		Assert.Equal(0, Module1.ModuleRefCount);
		Assert.True(Module1.IsCleanupPending());

		// The exit guard is reset first, then the module is started again under its own native
		// handle. The count goes back to 1 and no cleanup is pending.
		Module1.ResetAppExitGuard();
		CrtSupport.LanguageSupport support;
		Module1.AllocateNativeHandle(&support);
		try
		{
			Module1.InitializeNativeModule(&support);
		}
		finally
		{
			Module1.FreeNativeHandle(&support);
		}
		Assert.False(Module1.IsCleanupPending());
		Assert.Equal(1, Module1.ModuleRefCount);
	}

	[Fact]
	public void LockLastsWhileAReferenceIsOut()
	{
		// With N references, releasing N - 1 keeps the lock usable and the Nth release drops it.
		// For N = 3, two releases still leave the lock working and the third loses it. N calls to
		// InitializeStoredValue bring it back.
		int references = Module1.InitRefCount;
		Assert.True(references > 0);
		for (int i = 1; i < references; i++)
		{
			Module1.ReleaseInitLock();
		}
		Assert.True(Module1.TryEnterStoredLock());
		Assert.True(Module1.TryExitStoredLock());

		Module1.ReleaseInitLock();
		Assert.False(Module1.TryEnterStoredLock());
		Assert.False(Module1.TryExitStoredLock());

		for (int i = 0; i < references; i++)
		{
			Module1.InitializeStoredValue();
		}
		Assert.True(Module1.TryEnterStoredLock());
		Assert.True(Module1.TryExitStoredLock());
	}
}
