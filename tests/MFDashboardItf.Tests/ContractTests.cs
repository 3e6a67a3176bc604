/*
 * Tests the two interfaces as native code sees them, through COM-callable wrappers of managed
 * implementations. Each call reads a function pointer from a vtable slot, invokes it through a
 * delegate with the native signature and expects HRESULT 0. It then checks what crossed the
 * boundary: recorded calls, BSTR texts and VARIANT_BOOL flags. Further tests pin the GUID
 * constants, the assembly version, enum numbering and struct layout. Interface pointers are
 * released in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using CyviRel.Common.Definitions;
using Xunit;

namespace CyviRel.Client.MFDashboardItf.Tests
{
	/// <summary>
	/// Calls the interfaces as native code does: through the COM vtable of a managed implementation.
	/// Slots 0-2 are IUnknown's. The parameter-value members are left out, because Mono aborts on
	/// a SAFEARRAY inside a struct.
	/// </summary>
	public class ContractTests
	{
		/// <summary>
		/// Each delegate takes the interface pointer first and returns the HRESULT as int; enums
		/// travel as int and booleans as short.
		/// </summary>
		delegate int NoArgs(IntPtr self);
		delegate int InitializeSlot(
			IntPtr self
			, IntPtr parentWindowHwnd
			, int posX
			, int posY
			, int width
			, int height
			, IntPtr paramDataSource
			, int layoutHint
			, int networkTimeoutMs
			, int renderingTimeoutMs
			, int timeoutRetryCount
		);
		delegate int ResizeSlot(IntPtr self, int posX, int posY, int width, int height);
		delegate int UrlSlot(IntPtr self, [MarshalAs(UnmanagedType.BStr)] string url);
		/// <summary>
		/// BSTRs come back as raw pointers so the test owns them and must free each one through
		/// TakeBSTR.
		/// </summary>
		delegate int StringSlot(IntPtr self, int resID, out IntPtr bstr);
		delegate int AccountSlot(IntPtr self, out IntPtr username, out IntPtr domain, out IntPtr password, out short useFormsAuthentication);
		delegate int DisplaySlot(IntPtr self, out short defaults, out int zoomMode, out int zoomPercent, out short paramsVisible);
		/// <summary>
		/// The out short receives the boolean as the tests expect it natively: -1 for true, 0 for
		/// false.
		/// </summary>
		delegate int RefreshSlot(IntPtr self, [MarshalAs(UnmanagedType.BStr)] string url, out short refreshStartedOrOngoing);

		/// <summary>The delegate for the method in the given vtable slot of a COM interface pointer.</summary>
		static T Slot<T>(IntPtr itf, int slot)
		{
			// Reads the vtable pointer stored at itf, then the entry at slot times pointer size;
			// on 64-bit, slot 6 is at byte offset 48.
			return Marshal.GetDelegateForFunctionPointer<T>(Marshal.ReadIntPtr(Marshal.ReadIntPtr(itf), slot * IntPtr.Size));
		}

		static string TakeBSTR(IntPtr bstr)
		{
			string text = Marshal.PtrToStringBSTR(bstr);
			// Frees after copying, so each returned BSTR must pass through here exactly once.
			Marshal.FreeBSTR(bstr);
			return text;
		}

		public class RecordingViewer : IMFManagedReport
		{
			public readonly List<string> Calls = new List<string>();
			public IMFSSRSDataSource DataSource;

			public void Initialize(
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
			{
				DataSource = paramDataSource;
				// string.Join formats the IntPtr as its number and the enum as its name, which is
				// the form the expected list uses.
				Calls.Add(string.Join(" ", "Initialize", parentWindowHwnd, posX, posY, width, height, layoutHint, networkTimeoutMs, renderingTimeoutMs, timeoutRetryCount));
			}
			public void Uninitialize() { Calls.Add("Uninitialize"); }
			public void NotifyResize(int posX, int posY, int width, int height) { Calls.Add(string.Join(" ", "NotifyResize", posX, posY, width, height)); }
			public void SetSSRSContent(string url) { Calls.Add("SetSSRSContent " + url); }
			public void NotifyContextChange() { Calls.Add("NotifyContextChange"); }
		}

		public class AnsweringDataSource : IMFSSRSDataSource
		{
			/// <summary>
			/// Holds the URL of the last refresh call, so the test can see the BSTR arrived intact.
			/// </summary>
			public string RefreshedUrl;

			public void GetParameterValues(int parameterInfoCount, SSRSParameterInfo[] parameterInfos, out int parameterValueCount, out SSRSParameterValue[] parameterValues) { throw new NotImplementedException(); }
			public void GetParameterValues35(int parameterInfoCount, SSRSParameterInfo[] parameterInfos, out int parameterValueCount, out SSRSParameterValueFixedArray parameterValues) { throw new NotImplementedException(); }
			public string GetLocalizedString(int resID) { return "string " + resID; }
			public void GetReportAccessAccountDetails(out string username, out string domain, out string password, out bool useFormsAuthentication)
			{
				username = "reader";
				domain = "REPORTS";
				password = "pass word";
				useFormsAuthentication = true;
			}
			public void GetDisplayProperties(out bool defaults, out SSRSZoomMode zoomMode, out int zoomPercent, out bool paramsVisible)
			{
				defaults = false;
				zoomMode = SSRSZoomMode.Percent;
				zoomPercent = 75;
				paramsVisible = true;
			}
			public void SetDisplayProperties(SSRSZoomMode zoomMode, int zoomPercent, bool paramsVisible) { throw new NotImplementedException(); }
			public void NotifyReportReady() { throw new NotImplementedException(); }
			public void NotifyError(string error) { throw new NotImplementedException(); }
			public void NotifyErrorHR(int error) { throw new NotImplementedException(); }
			public void TriggerDatasetRefreshBasedOnURL(string url, out bool refreshStartedOrOngoing)
			{
				RefreshedUrl = url;
				refreshStartedOrOngoing = true;
			}
			public void QueryRefreshState(string url, out bool isFinished) { throw new NotImplementedException(); }
		}

		[Fact]
		public void HostDrivesViewerThroughManagedReportVtable()
		{
			var viewer = new RecordingViewer();
			var dataSource = new AnsweringDataSource();
			// Both pointers carry a reference that the finally block releases.
			IntPtr report = Marshal.GetComInterfaceForObject(viewer, typeof(IMFManagedReport));
			IntPtr source = Marshal.GetComInterfaceForObject(dataSource, typeof(IMFSSRSDataSource));
			try
			{
				// Slots 3 to 7 follow IUnknown's three. The test expects Initialize, Uninitialize,
				// NotifyResize, SetSSRSContent and NotifyContextChange there, and the recorded
				// names prove which method each slot reached.
				Assert.Equal(0, Slot<InitializeSlot>(report, 3)(report, new IntPtr(4660), 10, 20, 300, 400, source, (int)ReportLayoutHint.Floating, 5000, 6000, 3));
				Assert.Equal(0, Slot<NoArgs>(report, 4)(report));
				Assert.Equal(0, Slot<ResizeSlot>(report, 5)(report, 11, 21, 301, 401));
				Assert.Equal(0, Slot<UrlSlot>(report, 6)(report, "http://localhost/ReportServer?/Sales"));
				Assert.Equal(0, Slot<NoArgs>(report, 7)(report));
			}
			finally
			{
				Marshal.Release(source);
				Marshal.Release(report);
			}
			Assert.Equal(new[] {
				"Initialize 4660 10 20 300 400 Floating 5000 6000 3"
				, "Uninitialize"
				, "NotifyResize 11 21 301 401"
				, "SetSSRSContent http://localhost/ReportServer?/Sales"
				, "NotifyContextChange"
			}, viewer.Calls);
			// Passing the data source's COM pointer back in must unwrap to the same managed
			// object, not a proxy.
			Assert.Same(dataSource, viewer.DataSource);
		}

		[Fact]
		public void ViewerAsksHostThroughDataSourceVtable()
		{
			var dataSource = new AnsweringDataSource();
			IntPtr source = Marshal.GetComInterfaceForObject(dataSource, typeof(IMFSSRSDataSource));
			try
			{
				IntPtr text, username, domain, password;
				short useForms, defaults, paramsVisible, refreshStarted;
				int zoomMode, zoomPercent;

				// Slot 5 reaches GetLocalizedString, so 42 must come back as "string 42".
				Assert.Equal(0, Slot<StringSlot>(source, 5)(source, 42, out text));
				Assert.Equal("string 42", TakeBSTR(text));

				Assert.Equal(0, Slot<AccountSlot>(source, 6)(source, out username, out domain, out password, out useForms));
				Assert.Equal(new[] { "reader", "REPORTS", "pass word" }, new[] { TakeBSTR(username), TakeBSTR(domain), TakeBSTR(password) });
				// -1 is VARIANT_BOOL true, from useFormsAuthentication = true.
				Assert.Equal(-1, useForms);

				Assert.Equal(0, Slot<DisplaySlot>(source, 7)(source, out defaults, out zoomMode, out zoomPercent, out paramsVisible));
				// defaults false arrives as 0 and paramsVisible true as -1; Percent arrives as its
				// enum value.
				Assert.Equal(new[] { 0, (int)SSRSZoomMode.Percent, 75, -1 }, new[] { defaults, zoomMode, zoomPercent, paramsVisible });

				// Slot 12 is TriggerDatasetRefreshBasedOnURL. The slots between it and slot 7 are
				// not called, and their implementations here throw.
				Assert.Equal(0, Slot<RefreshSlot>(source, 12)(source, "http://localhost/ReportServer?/Sales", out refreshStarted));
				Assert.Equal("http://localhost/ReportServer?/Sales", dataSource.RefreshedUrl);
				Assert.Equal(-1, refreshStarted);
			}
			finally
			{
				Marshal.Release(source);
			}
		}

		[Fact]
		public void IdentifiersAreWellFormedUniqueAndApplied()
		{
			// Parses every public constant of ComGuids; a malformed string throws FormatException
			// and fails the test.
			var guids = typeof(ComGuids).GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(field => field.IsLiteral)
				.Select(field => new Guid((string)field.GetRawConstantValue()))
				.ToList();
			Assert.NotEmpty(guids);
			// Equal counts before and after Distinct mean no two constants name the same GUID.
			Assert.Equal(guids.Count, guids.Distinct().Count());

			Assert.Equal(new Guid(ComGuids.UUID_STRING_IMFManagedReport), typeof(IMFManagedReport).GUID);
			Assert.Equal(new Guid(ComGuids.UUID_STRING_IMFSSRSParamDataSource), typeof(IMFSSRSDataSource).GUID);

			Assembly library = typeof(IMFManagedReport).Assembly;
			// Reads the assembly-level Guid attribute that AssemblyInfo sets from the type-library
			// constant.
			Assert.Equal(new Guid(ComGuids.UUID_STRING_MFManagedReport_TypeLib), new Guid(library.GetCustomAttribute<GuidAttribute>().Value));
			Assert.Equal(VersionInfo.M_VERSION_STRING, library.GetName().Version.ToString());

			var numbers = new[] { VersionInfo.M_MAJOR_VERSION, VersionInfo.M_MINOR_VERSION, VersionInfo.M_BUILD_NUMBER, VersionInfo.M_PATCH_NUMBER };
			Assert.Equal(VersionInfo.M_VERSION_STRING, string.Join(".", numbers));
			Assert.Equal(VersionInfo.M_VERSION_STRING_WITH_UNDERSCORES, string.Join("_", numbers));
		}

		/// <summary>Each member of an enum as name=value, in order of value.</summary>
		static string Members<T>()
		{
			// Enum.GetValues returns the values sorted, and concatenating a value gives its name,
			// so SSRSZoomMode yields "FullPage=0,PageWidth=1,Percent=2".
			return string.Join(",", Enum.GetValues(typeof(T)).Cast<object>().Select(value => value + "=" + Convert.ToInt32(value)));
		}

		[Fact]
		public void BoundaryTypesKeepTheirNativeLayout()
		{
			// Pins names and numbers, since native code sees only the numbers.
			Assert.Equal("Boolean=0,DateTime=1,Float=2,Integer=3,String=4", Members<SSRSParamType>());
			Assert.Equal("FullPage=0,PageWidth=1,Percent=2", Members<SSRSZoomMode>());
			Assert.Equal("Portrait=0,Landcsape=1,Floating=2", Members<ReportLayoutHint>());

			var info = new SSRSParameterInfo { parameterName = "Region", parametertype = SSRSParamType.Float, canReceiveMultipleValues = true };
			// Expects a name pointer followed by two 4-byte fields: 16 bytes on 64-bit, 12 on
			// 32-bit.
			Assert.Equal(IntPtr.Size + 8, Marshal.SizeOf(typeof(SSRSParameterInfo)));
			IntPtr native = Marshal.AllocHGlobal(IntPtr.Size + 8);
			try
			{
				// Fills the bool field with -1 first, so reading 1 afterwards proves all four
				// bytes were written.
				Marshal.WriteInt32(native, IntPtr.Size + 4, -1);
				// fDeleteOld is false because the block holds no earlier marshaled structure to
				// free.
				Marshal.StructureToPtr(info, native, false);
				Assert.Equal("Region", Marshal.PtrToStringUni(Marshal.ReadIntPtr(native, 0)));
				Assert.Equal((int)SSRSParamType.Float, Marshal.ReadInt32(native, IntPtr.Size));
				Assert.Equal(1, Marshal.ReadInt32(native, IntPtr.Size + 4));
				// Frees the string StructureToPtr allocated; the block itself is freed in finally.
				Marshal.DestroyStructure(native, typeof(SSRSParameterInfo));
			}
			finally
			{
				Marshal.FreeHGlobal(native);
			}

			// The fixed array must be exactly 64 values with no extra field or padding.
			Assert.Equal(64 * Marshal.SizeOf(typeof(SSRSParameterValue)), Marshal.SizeOf(typeof(SSRSParameterValueFixedArray)));
		}
	}
}
