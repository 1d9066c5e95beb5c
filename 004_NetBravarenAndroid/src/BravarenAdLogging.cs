using System;
using Android.Runtime;

namespace Net.Bravaren.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdLogging']"
	[Register ("net/bravaren/android/BravarenAdLogging", "", "Net.Bravaren.Android.IBravarenAdLoggingInvoker")]
	public interface IBravarenAdLogging : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdLogging']/method[@name='logMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='net.bravaren.android.BravarenAdLogger.LogLevel']]"
		[Register ("logMessage", "(Ljava/lang/String;Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V", "GetLogMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_Handler:Net.Bravaren.Android.IBravarenAdLoggingInvoker, Bravaren.Droid")]
		void LogMessage (string p0, BravarenAdLogger.LogLevel p1);

	}
}
