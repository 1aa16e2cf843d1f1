/*
 * Builds 48-byte detailed log records by hand and captures standard error while the module writes
 * them. It checks the printed line, the return value and the last-error value. Through
 * /proc/self/maps it also checks whether freed blocks are gone. A record with mask 0 produces no
 * output, and a record is written at most once.
 */
using System;
using System.IO;
using Xunit;

// Detailed logging, with records built in memory from Module1.@new as the host builds them.
public class LoggingTests
{
	/// <summary>
	/// The text takes (length + 1) * 2 bytes, e.g. 22 for "low memory". Clearing offset 16 leaves
	/// no PASS/FAIL suffix until a pass/fail setter runs.
	/// </summary>
	private static unsafe CTVTDetailedLog* NewRecord(ushort outputMask, string message)
	{
		CTVTDetailedLog* log = (CTVTDetailedLog*)Module1.@new(48u);
		CTVTLogData* data = (CTVTLogData*)((System.UIntPtr)log + 20).ToPointer();
		char* text = (char*)Module1.@new((uint)(message.Length + 1) * 2u);
		fixed (char* source = message)
		{
			Module1.memcpy(text, source, (uint)message.Length * 2u);
		}
		text[message.Length] = '\0';
		*(ushort*)((System.UIntPtr)log + 6).ToPointer() = outputMask;
		*(bool*)((System.UIntPtr)log + 10).ToPointer() = false;
		*(int*)((System.UIntPtr)data + 4).ToPointer() = (int)text;
		*(int*)((System.UIntPtr)data + 16).ToPointer() = 0;
		Module1.SetLogDataType(data, LogTypes.Exception);
		return log;
	}

	/// <summary>
	/// The previous writer is restored in the finally block, so a throwing action does not leave
	/// Console.Error redirected for later tests.
	/// </summary>
	private static string ErrorOutput(Action action)
	{
		TextWriter error = Console.Error;
		StringWriter written = new StringWriter();
		Console.SetError(written);
		try
		{
			action();
		}
		finally
		{
			Console.SetError(error);
		}
		return written.ToString();
	}

	/// <summary>
	/// Each maps line starts with "start-end" in hex, and the address counts as mapped when start
	/// &lt;= address &lt; end. A freed block reads as unmapped only if its whole mapping was
	/// released.
	/// </summary>
	private static unsafe bool IsMapped(void* pointer)
	{
		ulong address = (ulong)pointer;
		foreach (string line in File.ReadAllLines("/proc/self/maps"))
		{
			string[] range = line.Split(' ')[0].Split('-');
			if (Convert.ToUInt64(range[0], 16) <= address && address < Convert.ToUInt64(range[1], 16))
			{
				return true;
			}
		}
		return false;
	}

	[Fact]
	public unsafe void RecordWithAnOutputIsWrittenOnceAsOneLine()
	{
		CTVTDetailedLog* log = NewRecord(1, "bank record not saved");
		Module1.SetDetailedLogPassFail(log, false);
		bool written = false;
		// The last-error value set before the write must survive the write unchanged.
		Module1.SetLastError(1234u);
		string output = ErrorOutput(() => written = Module1.WriteDetailedLog(log));
		Assert.Equal(1234u, Module1.GetLastError());
		Assert.True(written);
		Assert.Equal("Exception: bank record not saved FAIL" + Environment.NewLine, output);
		Assert.True(Module1.IsLoggingEnabled((CTVTLogging*)log));
	}

	[Fact]
	public unsafe void RecordWithNoOutputIsNotWritten()
	{
		CTVTDetailedLog* log = NewRecord(0, "nowhere to go");
		bool written = true;
		Assert.Equal("", ErrorOutput(() => written = Module1.WriteDetailedLog(log)));
		Assert.False(written);
		Assert.False(Module1.IsLoggingEnabled((CTVTLogging*)log));
	}

	[Fact]
	public unsafe void WarningIsWrittenOnlyIfNotWrittenYet()
	{
		CTVTDetailedLog* log = NewRecord(1, "low memory");
		Assert.Equal("Exception: low memory" + Environment.NewLine, ErrorOutput(() => Module1.LogWarning((CTVTLogWarning*)log)));
		// The first call writes the record. The second finds it already written and prints
		// nothing.
		Assert.Equal("", ErrorOutput(() => Module1.LogWarning((CTVTLogWarning*)log)));
	}

	[Fact]
	public unsafe void LogEntryOwnsItsRecord()
	{
		CTVTLogEntry* empty = (CTVTLogEntry*)Module1.@new(4u);
		*(int*)empty = 0;
		// Setting pass/fail on an empty entry leaves it empty.
		Module1.SetLogEntryPassFail(empty, true);
		Assert.Equal(0, *(int*)empty);

		CTVTLogEntry* entry = (CTVTLogEntry*)Module1.@new(4u);
		CTVTDetailedLog* log = NewRecord(1, "entry closed");
		*(int*)entry = (int)log;
		Module1.SetLogEntryPassFail(entry, true);
		void* result = null;
		// Destroying with flag 1 writes the pending record with its PASS result and returns the
		// entry. Afterwards neither the record nor the entry is still mapped.
		Assert.Equal("Exception: entry closed PASS" + Environment.NewLine, ErrorOutput(() => result = Module1.DestroyLogEntry(entry, 1u)));
		Assert.True(result == entry);
		Assert.False(IsMapped(log));
		Assert.False(IsMapped(entry));
	}

	[Fact]
	public unsafe void StringBufferReleasesItsText()
	{
		CTVTWCharString* text = (CTVTWCharString*)Module1.@new(4u);
		char* characters = (char*)Module1.@new(8u);
		*(int*)text = (int)characters;
		Module1.ReleaseWCharString(text);
		Assert.Equal(0, *(int*)text);
		Assert.False(IsMapped(characters));
	}
}
