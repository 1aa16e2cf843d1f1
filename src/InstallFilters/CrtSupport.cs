using System;
using System.Runtime.InteropServices;

// The C++/CLI runtime support that a mixed-mode module carries compiled into itself.
namespace CrtSupport
{
	internal class Progress
	{
		internal enum State
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct LanguageSupport
	{
	}

	internal class ThisModule
	{
	}

	internal class ModuleLoadException : Exception
	{
		internal readonly Exception NestedException;

		internal ModuleLoadException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}
}
