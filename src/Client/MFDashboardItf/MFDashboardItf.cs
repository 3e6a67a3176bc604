/*
 * Defines the COM contract between a native host and a managed SSRS report viewer. The host drives
 * the viewer through IMFManagedReport: it places the viewer in a parent window, resizes it, points
 * it at a report URL and notifies it of context changes. Initialize also hands over an
 * IMFSSRSDataSource, which the viewer calls back for parameter values, credentials, display
 * settings and localized strings, and to report readiness, errors and dataset refreshes. The
 * structs and enums are the data that crosses that boundary, with layouts fixed by their
 * marshalling attributes.
 */
using System;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;

namespace CyviRel.Client.MFDashboardItf
{
	/// <summary>
	/// These are IUnknown-based interfaces, so native callers bind by vtable slot; reordering,
	/// inserting or removing methods breaks callers compiled against the old layout.
	/// </summary>
	[Guid(ComGuids.UUID_STRING_IMFManagedReport), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMFManagedReport
	{
		void Initialize(
			IntPtr parentWindowHwnd
			, int posX
			, int posY
			, int width
			, int height
			, IMFSSRSDataSource paramDataSource
			, ReportLayoutHint layoutHint
			, int networkTimeoutMs
			, int renderingTimeoutMs
			, int timeoutRetryCount
		)
		;
		void Uninitialize();
		void NotifyResize(
			int posX
			, int posY
			, int width
			, int height
		)
		;
		void SetSSRSContent(string url);
		void NotifyContextChange();
	}
	[Guid(ComGuids.UUID_STRING_IMFSSRSParamDataSource), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMFSSRSDataSource
	{
		/// <summary>
		/// SizeParamIndex=0 takes the input array's length from parameterInfoCount, and
		/// SizeParamIndex=2 takes the returned array's length from parameterValueCount.
		/// </summary>
		void GetParameterValues(
			int parameterInfoCount
			, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] SSRSParameterInfo[] parameterInfos
			, out int parameterValueCount
			, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] out SSRSParameterValue[] parameterValues
		)
		;
		/// <summary>
		/// This variant returns the values inline in a struct with a fixed 64 slots instead of a
		/// counted array, and reports the count separately in parameterValueCount.
		/// </summary>
		void GetParameterValues35(
			int parameterInfoCount
			, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] SSRSParameterInfo[] parameterInfos
			, out int parameterValueCount
			, out SSRSParameterValueFixedArray parameterValues
		)
		;
		string GetLocalizedString(int resID);
		void GetReportAccessAccountDetails(
			out string username
			, out string domain
			, out string password
			, out bool useFormsAuthentication
		)
		;
		void GetDisplayProperties(
			out bool defaults
			, out SSRSZoomMode zoomMode
			, out int zoomPercent
			, out bool paramsVisible
		)
		;
		void SetDisplayProperties(
			SSRSZoomMode zoomMode
			, int zoomPercent
			, bool paramsVisible
		)
		;
		void NotifyReportReady();
		void NotifyError(string error);
		void NotifyErrorHR(int error);
		void TriggerDatasetRefreshBasedOnURL(
			string url
			, out bool refreshStartedOrOngoing
		)
		;
		void QueryRefreshState(
			string url
			, out bool isFinished
		)
		;
	}
	/// <summary>
	/// The explicit numbers are what crosses the COM boundary, so they must not change.
	/// </summary>
	[ComVisible(true)]
	public enum SSRSParamType
	{
		Boolean = 0,
		DateTime = 1,
		Float = 2,
		Integer = 3,
		String = 4
	}
	[ComVisible(true)]
	public enum SSRSZoomMode
	{
		FullPage = 0,
		PageWidth = 1,
		Percent = 2
	}
	/// <summary>
	/// With CharSet.Unicode the string fields marshal as wide-character strings, and a bool field
	/// marshals by default as a 4-byte Win32 BOOL.
	/// </summary>
	[ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct SSRSParameterInfo
	{
		public string parameterName;
		public SSRSParamType parametertype;
		public bool canReceiveMultipleValues;
	}
	[ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct SSRSParameterValue
	{
		public bool valueSet;
		/// <summary>
		/// Each parameter value is a SAFEARRAY of BSTRs, so one entry can carry several strings for
		/// a parameter that takes multiple values.
		/// </summary>
		[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
		public string[] valueStrings;
	}
	[ComVisible(true), StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct SSRSParameterValueFixedArray
	{
		/// <summary>
		/// ByValArray with SizeConst=64 embeds exactly 64 elements in the struct, so the managed
		/// array must have 64 elements when it is marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		public SSRSParameterValue[] values;
	}
	/// <summary>
	/// These members have implicit values 0, 1 and 2 in declaration order, so reordering them
	/// changes the numbers seen by native code.
	/// </summary>
	[ComVisible(true)]
	public enum ReportLayoutHint
	{
		Portrait,
		Landcsape,
		Floating
	}
}
