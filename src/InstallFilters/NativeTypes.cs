/*
 * Names each native structure that Module1 reaches through pointer arithmetic, so offsets are
 * written against a typed pointer. Parameter references carry an input pointer at offset 4 and an
 * output pointer at 8. Slots hold one word each. A detailed log embeds its logging header at
 * offset 0 and its log data at offset 20.
 */
using System.Runtime.InteropServices;

// The native types that Module1 names. Each is used only through pointers: it has the size that the
// module's offsets fix (x86) and no fields; one whose size nothing fixes has neither.

internal enum __enative_startup_state
{
	/// <summary>
	/// InitializeModuleCore moves through these in order, and an unload returns the state to
	/// __uninitialized.
	/// </summary>
	__uninitialized,
	__initializing,
	__initialized
}

internal enum LogTypes
{
	/// <summary>
	/// Stored as an int at offset 0 of log data. WriteLoggingOutput prints the member name, so 1
	/// shows as "Exception" and 2 as "Warning".
	/// </summary>
	Exception = 1,
	Warning = 2
}

internal enum ReturnType
{
}

/// <summary>
/// One 32-bit word that the handle calls fill and read. DialogTests stores a string through it and
/// gets the same string back.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeHandleSlot
{
}

/// <summary>
/// Each dialog slot is one word. After the module frees a slot the word reads 0, as DialogTests
/// checks for this slot.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BankRecordDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct LearnMoreDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct UpdateRecordDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct RecordChooserDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PasswordPromptDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SpecialCaseDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BrowserDetectedDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ImportExportDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct WindowsPasswordResetDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct UpdateCommonEntriesDialogSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MainWindowSlot
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MessageBoxSlot
{
}

/// <summary>
/// Offset 4 holds the input block pointer that GetBankRecordDialogInputPtr returns. The example
/// writes that pointer by hand before the dialog side reads through it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BankRecordDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct LearnMoreDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct UpdateRecordDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct RecordChooserDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PasswordPromptDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct SpecialCaseDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BrowserDetectedDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ImportExportDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct WindowsPasswordResetDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct UpdateCommonEntriesDialogParamsRef
{
}

/// <summary>
/// GetMainUIDialogInput returns the pointer at offset 4 itself. SetMainUIDialogOutput stores a
/// fresh copy of the caller's block at offset 8, not the caller's pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct MainUIDialogParamsRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct MessageBoxParamsRef
{
}

internal struct CPwmBankRecordDialogParams
{
	/// <summary>
	/// Input blocks need no size here, because the module returns their stored pointers unchanged.
	/// </summary>
	internal struct ST_BANK_RECORD_DIALOG_INPUT_PARAMS
	{
	}

	/// <summary>
	/// Twelve bytes, the length the example writes and reads back. Input bytes 1 to 12, each
	/// multiplied by ten, come back as 10 to 120.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmLearnMoreDialogParams
{
	internal struct ST_LEARN_MORE_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ST_LEARN_MORE_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmUpdateRecordDialogParams
{
	internal struct ST_UPDATE_RECORD_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ST_UPDATE_RECORD_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmRecordChooserDialogParams
{
	internal struct ST_RECORD_CHOOSER_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ST_RECORD_CHOOSER_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmPasswordPromptDialogParams
{
	internal struct ST_PASSWORD_PROMPT_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ST_PASSWORD_PROMPT_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmSpecialCaseDialogParams
{
	internal struct ST_SPECIAL_CASE_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ST_SPECIAL_CASE_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmBrowserDetectedDialogParams
{
	internal struct ST_BROWSER_DETECTED_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 2)]
	internal struct ST_BROWSER_DETECTED_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmImportExportDialogParams
{
	internal struct ST_IMPORT_EXPORT_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct ST_IMPORT_EXPORT_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmWindowsPasswordResetDialogParams
{
	internal struct stWindowsPasswordResetDialogInputParams
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct stWindowsPasswordResetDialogOutputParams
	{
	}
}

internal struct CPwmUpdateCommonEntriesDialogParams
{
	internal struct ST_UPDATE_COMMON_ENTRIES_DIALOG_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ST_UPDATE_COMMON_ENTRIES_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmMainUIDialogParams
{
	internal struct ST_MAIN_UI_DIALOG_INPUT_PARAMS
	{
	}

	/// <summary>
	/// Twelve bytes, all of which DialogTests finds copied into the new output block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ST_MAIN_UI_DIALOG_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmMessageBoxParams
{
	internal struct ST_MESSAGE_BOX_INPUT_PARAMS
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 2)]
	internal struct ST_MESSAGE_BOX_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmApplicationStringsParams
{
	internal struct ST_GET_APPLICATION_STRINGS_OUTPUT_PARAMS
	{
	}
}

internal struct CPwmStringsSerializationParams
{
	internal struct ST_STRINGS_SERIALIZATION_INPUT_PARAMS
	{
	}

	internal struct ST_STRINGS_SERIALIZATION_OUTPUT_PARAMS
	{
	}
}

/// <summary>
/// Offset 0 holds the LogTypes value and offset 4 the pointer to null-terminated UTF-16 text.
/// Offset 16 holds a word that is nonzero once a pass/fail result is set, and offset 24 that result
/// as a bool.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CTVTLogData
{
}

/// <summary>
/// Shares CTVTLogData's 28-byte layout; WriteLoggingOutput reads it through a CTVTLogData pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CTVTDetailedLogData
{
}

/// <summary>
/// Offset 6 holds the 16-bit output mask that PrepareLogging tests against zero.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CTVTLogging
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CTVTLoggingOutput
{
}

/// <summary>
/// Starts with the CTVTLogging header, so a record pointer can be cast to CTVTLogging* and its mask
/// read at offset 6. The log data sits at offset 20 and fills the rest (20 + 28 = 48).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CTVTDetailedLog
{
}

/// <summary>
/// The first word is the owned CTVTDetailedLog pointer, or 0 when the entry is empty.
/// </summary>
internal struct CTVTLogEntry
{
}

internal struct CTVTSpecialLogEntry
{
}

internal struct CTVTLogException
{
}

/// <summary>
/// LoggingTests passes a CTVTDetailedLog pointer as one of these, so LogWarning reads the same
/// layout.
/// </summary>
internal struct CTVTLogWarning
{
}

internal struct CTVTUnhandledExceptionException
{
}

internal struct CTVTMemAllocException
{
}

internal struct CTVTMemoryCopyException
{
}

internal struct CTVTMemorySetException
{
}

internal struct CTVTBufferInitException
{
}

internal struct CMemDestroyFailWarning
{
}

internal struct CTVTLoggingRegistry
{
}

/// <summary>
/// The first word points at the character block. ReleaseWCharString frees that block and leaves 0
/// in the word.
/// </summary>
internal struct CTVTWCharString
{
}

internal struct CTVTWindowsEvent
{
}

/// <summary>
/// The first word is the character block pointer that ReleaseStringBuffer deletes and then zeroes.
/// </summary>
internal struct WCharStringBuffer
{
}

internal struct CPwmGui
{
}

internal struct ITVTPwmGui
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _s__ThrowInfo
{
}

internal struct _SECURITY_ATTRIBUTES
{
}
