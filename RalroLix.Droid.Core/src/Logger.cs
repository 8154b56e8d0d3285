using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Util;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;
using Com.Testfairy;
using Microsoft.AppCenter.Crashes;
using ServiceStack;
using RalroLix.Droid.Core;
using Globalization = RalroLix.Droid.Core.Globalization;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// Central place for diagnostics: forwards errors to App Center Crashes and, when TestFairy is
	/// enabled, mirrors messages to TestFairy and the console.
	/// </summary>
	public static class Logger
	{
		#region Printing Messages

		static string TAG = "Exception Logger";

		/// <summary>
		/// Prints a message to the console
		/// </summary>
		/// <param name="msg">The message to print.</param>
		/// <param name="param">Param.</param>
		public static void Log(string msg, params object[] param)
		{
			try
			{
				var formattedMessage = msg;
                // Formatting errors, such as a brace in msg with no matching argument, are tracked
                // and the raw message is logged instead.
                try
				{					
					formattedMessage = string.Format (msg, param);
				}
				catch (Exception ex)
				{
					Crashes.TrackError(ex);
				}

				// Messages are dropped entirely unless TestFairy is enabled; nothing is written to
				// the console otherwise.
				if (MainActivityBase.TestFairyEnabled)
				{
					TestFairy.Log(TAG, formattedMessage);
					System.Console.WriteLine(formattedMessage);
				}
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
		}  


		public static void Log(object ob)
		{

		}

		#endregion

		#region Exceptions

		/// <summary>
		///  Tracks an exception together with its caller information and logs it; inner exceptions of an AggregateException are tracked as well.
		/// </summary>
		/// <param name="ex"></param>
		/// <param name="attributes"></param>
		/// <param name="memberName"></param>
		/// <param name="sourceFilePath"></param>
		/// <param name="sourceLineNumber"></param>
		public static void LogException(System.Exception ex, Dictionary<string, string> attributes = null, [CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "",
			[CallerLineNumber] int sourceLineNumber = 0)
		{
			// The caller's dictionary is changed in place, so passing one that already has these
			// keys makes Add throw before anything is tracked.
			if (attributes == null)
				attributes = new Dictionary<string, string>();

			attributes.Add("Method", memberName);
			attributes.Add("File Name", sourceFilePath);
			attributes.Add("Line Number", sourceLineNumber.ToString());
			attributes.Add("Exception.ToString()", ex.ToString());

			// The session URL lets a crash report be matched to the TestFairy recording.
			if (MainActivityBase.TestFairyEnabled)
				attributes.Add("TestFairy.SessionUrl", TestFairy.SessionUrl);

			Crashes.TrackError(ex, attributes);
			var exceptionMsg = "Exception : {0} \n.ToString() = {1} \nStack Trace: \n{2}".Fmt(ex.Message, ex.ToString(), ex.StackTrace);
			// If the Android log is unavailable, the message falls back to Log, which only prints
			// when TestFairy is enabled.
			try
			{
				Android.Util.Log.Error(TAG, exceptionMsg);
			}
			catch
			{
				Logger.Log(exceptionMsg);
			}
			
			// Each flattened inner exception is tracked on its own with fresh attributes and the
			// original caller information, so one failure yields several reports.
			if (ex is AggregateException)
			{
				var ae = (AggregateException)ex;

				foreach (var innerEx in ae.Flatten().InnerExceptions)
					LogException(innerEx, null, memberName, sourceFilePath, sourceLineNumber);
			}
		}

		/// <summary>
		/// This method takes an exception and a client side msg and returns a string containing the exception message if the exception is NOT a web service exception
		///  and retrun discription the server wrote for the web service exception if the exception IS a web service exception.
		/// </summary>
		/// <returns>The error message.</returns>
		/// <param name="ex">Ex.</param>
		/// <param name="clientMsg">Client message.</param>
		/// <param name="memberName"></param>
		/// <param name="sourceFilePath"></param>
		/// <param name="sourceLineNumber"></param>
		public static string HandleExceptionAndGetErrorMsg(this System.Exception ex, Dictionary<string, string> attributes = null, string clientMsg = null,
			[CallerMemberName] string memberName = "",
			[CallerFilePath] string sourceFilePath = "",
			[CallerLineNumber] int sourceLineNumber = 0)
		{
			LogException(ex, attributes, memberName, sourceFilePath, sourceLineNumber);
			return ExtractErrorMessage(ex, clientMsg);
		}

		/// <summary>
		/// Maps an exception to the message shown to the user; a clientMsg is used only for
		/// exceptions not matched by the earlier branches.
		/// </summary>
		public static string ExtractErrorMessage(System.Exception ex, string clientMsg = null)
		{
			var extractedErrorMsg = string.Empty;

			if (ex is AggregateException) {
				var ae = (AggregateException)ex;

				// Only the first flattened inner exception decides the message; the loop returns
				// on its first pass. An aggregate with no inner exceptions falls through and
				// returns an empty string.
				foreach (var innerEx in ae.Flatten().InnerExceptions)
					return ExtractErrorMessage (innerEx, clientMsg);
			}
			else if (ex is WebServiceException)
			{
				var wsex = ex as WebServiceException;
				// If both ErrorMessage and ErrorCode are null, the Contains call below throws.
				extractedErrorMsg = wsex.ErrorMessage ?? wsex.ErrorCode;

				// A server error or a database connection failure shown in the text is replaced by
				// one localized internal error message, so server details are not shown.
				if (extractedErrorMsg.Contains("Internal Server Error") || wsex.StatusCode == 500 || extractedErrorMsg.Contains("Unable to connect to any of the specified MySQL hosts."))
					extractedErrorMsg = Globalization.LocalizedString("HttpStatusCodeInternalServerError");
				else if (wsex.StatusCode == 403)
					extractedErrorMsg = Globalization.LocalizedString("HttpStatusCodeForbidden");
				else if (wsex.StatusCode == 401 && wsex.ResponseDto == null)
				{
					extractedErrorMsg = Globalization.LocalizedString("HttpStatusCodeUnauthorized");					
					MainApplicationBase.App.ForceManualLogin(extractedErrorMsg);
				}
				else if (wsex.StatusCode == 503 && wsex.ResponseDto == null)
					extractedErrorMsg = wsex.Message;
			}
			else if (ex is System.Net.WebException)
			{
				extractedErrorMsg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");   
			}
			else if (ex is System.Net.Sockets.SocketException) 
			{
				extractedErrorMsg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");  
			}
			else if (ex is ValrolioGenericException)
			{
				extractedErrorMsg = Globalization.LocalizedString("ValrolioServiceProviderError");  
			}
			else if (!clientMsg.IsNullOrEmpty())
			{
				extractedErrorMsg = clientMsg;
			}
			else if (extractedErrorMsg.IsNullOrEmpty())
				extractedErrorMsg = Globalization.LocalizedString("GenericErrorMsg");

			return extractedErrorMsg;
		}

		#endregion

	}
}
