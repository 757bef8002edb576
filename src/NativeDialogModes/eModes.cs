namespace NativeDialogModes
{
	/// <summary>
	/// Dialog modes for native dialogs: an in-app web view, or a fast app switch share dialog.
	/// </summary>
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG
	}
}
