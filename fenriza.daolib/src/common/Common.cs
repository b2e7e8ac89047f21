/*
 * Shows a browser alert from server code, escaping the message with JavaScriptStringEncode so it
 * fits inside the single-quoted alert argument; one overload writes to the response, the other
 * registers a startup script.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using Microsoft.Win32;


namespace fenriza.daolib.common
{
	/// <summary>
	/// Common에 대한 요약 설명입니다.
	/// </summary>
	class Common
	{
		public static void ShowAlertMessage(HttpResponse Response, string Message)
		{
			string sJavascript = String.Format("<Script Language='javascript'> alert('{0}');</script>", HttpUtility.JavaScriptStringEncode(Message));
			Response.Write(sJavascript);
		}
		public static void ShowAlertMessage(System.Web.UI.Page aPage, string Message)
		{
			string sJavascript = String.Format("<Script Language='javascript'> alert('{0}');</script>", HttpUtility.JavaScriptStringEncode(Message));
			// The script is keyed by page type and the fixed name "Key", so a second alert on the
			// same page in one request is dropped.
			aPage.ClientScript.RegisterStartupScript(aPage.GetType(), "Key", sJavascript, false);
		}
		
	}
}
