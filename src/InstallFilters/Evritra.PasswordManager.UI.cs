// The dialogs of the password manager's own UI that Module1 keeps in native slots. The module calls none
// of their members.
namespace Evritra.PasswordManager.UI
{
	internal class CBankRecordDialog
	{
	}

	internal class CLearnMoreDialog
	{
	}

	internal class CUpdateRecordDialog
	{
	}

	internal class CPwmRecordChooserDialog
	{
	}

	internal class CPasswordPromptDialog
	{
	}

	internal class CPwmSpecialCaseDialog
	{
	}

	internal class CBrowserDetectedDialog
	{
	}

	internal class CPwmImportExportDialog
	{
	}

	internal class CWindowsPasswordResetDialog
	{
	}

	internal class CUpdateCommonEntriesDialog
	{
	}

	internal class CMainWindow
	{
	}

	internal class CPwmMessageBox
	{
	}
}
