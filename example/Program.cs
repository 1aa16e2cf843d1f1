using System;

// The host's part, which the password manager's native code does: it loads InstallFilters, keeps a dialog in a
// slot, hands a dialog its parameters and takes its answer, and writes a detailed log record. Native memory comes
// from Module1.@new, as the host's would.
internal static class Program
{
	private unsafe static int Main(string[] args)
	{
		Console.WriteLine("module started: " + Module1.GetInitializedFlag());

		MainWindowSlot* slot = (MainWindowSlot*)Module1.@new(4u);
		Evritra.PasswordManager.UI.CMainWindow window = new Evritra.PasswordManager.UI.CMainWindow();
		Module1.AllocMainWindowSlot(slot);
		Module1.SetMainWindowTarget(slot, window);
		Console.WriteLine("dialog kept: " + (Module1.GetMainWindowTarget(slot) == window));
		Module1.FreeMainWindowSlot(slot);

		BankRecordDialogParamsRef* reference = (BankRecordDialogParamsRef*)Module1.@new(12u);
		byte* input = (byte*)Module1.@new(12u);
		for (int i = 0; i < 12; i++)
		{
			input[i] = (byte)(i + 1);
		}
		*(int*)((System.UIntPtr)reference + 4).ToPointer() = (int)input;

		// The dialog's side: it reads its input block and answers with an output block of its own.
		byte* seen = (byte*)Module1.GetBankRecordDialogInputPtr(reference);
		byte* answer = stackalloc byte[12];
		for (int i = 0; i < 12; i++)
		{
			answer[i] = (byte)(seen[i] * 10);
		}
		Module1.SetBankRecordDialogOutput(reference, (CPwmBankRecordDialogParams.ST_BANK_RECORD_DIALOG_OUTPUT_PARAMS*)answer);

		byte* output = (byte*)Module1.GetBankRecordDialogOutput(reference);
		string bytes = "";
		for (int i = 0; i < 12; i++)
		{
			bytes += " " + output[i];
		}
		Console.WriteLine("output block read back:" + bytes);

		string message = args.Length > 0 ? args[0] : "InstallFilters example";
		char* text = (char*)Module1.@new((uint)(message.Length + 1) * 2u);
		fixed (char* source = message)
		{
			Module1.memcpy(text, source, (uint)message.Length * 2u);
		}
		text[message.Length] = '\0';
		CTVTDetailedLog* log = (CTVTDetailedLog*)Module1.@new(48u);
		CTVTLogData* data = (CTVTLogData*)((System.UIntPtr)log + 20).ToPointer();
		*(ushort*)((System.UIntPtr)log + 6).ToPointer() = 1;
		*(bool*)((System.UIntPtr)log + 10).ToPointer() = false;
		Module1.SetLogDataType(data, LogTypes.Warning);
		*(int*)((System.UIntPtr)data + 4).ToPointer() = (int)text;
		Module1.SetLogDataPassFail(data, true);
		Console.WriteLine("log written: " + Module1.WriteDetailedLog(log));
		return 0;
	}
}
