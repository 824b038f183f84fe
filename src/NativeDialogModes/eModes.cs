using UnityEngine;

namespace NativeDialogModes{
	//our enum to fit with the c# scripts
	public enum eModes { 
		/// <summary>
		/// Implicit values: WEBVIEW_DIALOG_MODE is 0 and FAST_APP_SWITCH_SHARE_DIALOG is 1.
		/// </summary>
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG
	};
}
