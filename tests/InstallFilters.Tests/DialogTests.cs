/*
 * Checks that a slot returns its dialog and reads zero once freed, that input pointers come back
 * unchanged while output blocks are copied, and that a metadata token becomes a callable function
 * pointer.
 */
using System.Reflection;
using Evritra.PasswordManager.UI;
using Xunit;

// Dialog slots, dialog parameters and method pointers, with native memory from Module1.@new
// as the host's.
public class DialogTests
{
	[Fact]
	public unsafe void SlotGivesBackItsDialogAndReadsZeroWhenFreed()
	{
		BankRecordDialogSlot* slot = (BankRecordDialogSlot*)Module1.@new(4u);
		CBankRecordDialog dialog = new CBankRecordDialog();
		Module1.AllocBankRecordSlot(slot);
		Assert.True(Module1.SetBankRecordDialogTarget(slot, dialog) == slot);
		Assert.Same(dialog, Module1.GetBankRecordDialogTarget(slot));
		Module1.FreeBankRecordSlot(slot);
		// Freeing clears the slot word, so a freed slot cannot hand back its old dialog.
		Assert.Equal(0, *(int*)slot);
	}

	[Fact]
	public unsafe void OutputIsCopiedToANewBlockAndInputIsReadFromTheRef()
	{
		MainUIDialogParamsRef* reference = (MainUIDialogParamsRef*)Module1.@new(12u);
		byte* input = (byte*)Module1.@new(1u);
		*(int*)((System.UIntPtr)reference + 4).ToPointer() = (int)input;
		Assert.True(Module1.GetMainUIDialogInput(reference) == input);

		byte* answer = (byte*)Module1.@new(12u);
		for (int i = 0; i < 12; i++)
		{
			answer[i] = (byte)(i * 7 + 3);
		}
		Module1.SetMainUIDialogOutput(reference, (CPwmMainUIDialogParams.ST_MAIN_UI_DIALOG_OUTPUT_PARAMS*)answer);
		byte* output = (byte*)Module1.GetMainUIDialogOutput(reference);
		// The setter copies the caller's bytes (3, 10, 17, … from i * 7 + 3) into a new block and
		// stores that block at offset 8. So output differs from answer but matches it byte for
		// byte.
		Assert.True(output != answer);
		Assert.True(output == (byte*)*(int*)((System.UIntPtr)reference + 8).ToPointer());
		for (int i = 0; i < 12; i++)
		{
			Assert.Equal(answer[i], output[i]);
		}
	}

	[Fact]
	public unsafe void MethodTokenResolvesToACallablePointer()
	{
		int token = typeof(Module1).GetMethod("GetHandleTarget", BindingFlags.Static | BindingFlags.NonPublic).MetadataToken;
		// The token of GetHandleTarget is passed as if it were a pointer. The resolved result is
		// called with the method's own signature and must return the string stored in the slot.
		delegate*<NativeHandleSlot*, string> method = (delegate*<NativeHandleSlot*, string>)Module1.ResolveMethodPointer((delegate*<void*>)token);
		NativeHandleSlot* slot = (NativeHandleSlot*)Module1.@new(4u);
		Module1.AllocGCHandleAt(slot);
		Module1.SetHandleTarget(slot, "resolved");
		Assert.Equal("resolved", method(slot));
		Module1.FreeGCHandleAt(slot);
	}
}
