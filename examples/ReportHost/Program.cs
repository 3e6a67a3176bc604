/*
 * Runs a console host through a fake report-viewer session, with each side writing what it is
 * asked. Main builds a Viewer and gives Initialize a DataSource whose zoom comes from the command
 * line. It then drives SetSSRSContent, NotifyResize, NotifyContextChange and Uninitialize in that
 * order. The Viewer keeps the data source from Initialize and calls back into it while loading
 * content. That shared reference exists only between Initialize and Uninitialize.
 */
using System;
using CyviRel.Client.MFDashboardItf;

namespace ReportHost
{
	/// <summary>The host's side: answers from the command line and writes each notification.</summary>
	class DataSource : IMFSSRSDataSource
	{
		/// <summary>
		/// Fixed at construction and only handed out by GetDisplayProperties, paired with
		/// SSRSZoomMode.Percent.
		/// </summary>
		readonly int zoomPercent;
		public DataSource(int zoomPercent) { this.zoomPercent = zoomPercent; }

		public void GetParameterValues(int parameterInfoCount, SSRSParameterInfo[] parameterInfos, out int parameterValueCount, out SSRSParameterValue[] parameterValues) { throw new NotImplementedException(); }
		public void GetParameterValues35(int parameterInfoCount, SSRSParameterInfo[] parameterInfos, out int parameterValueCount, out SSRSParameterValueFixedArray parameterValues) { throw new NotImplementedException(); }
		public string GetLocalizedString(int resID) { throw new NotImplementedException(); }
		public void GetReportAccessAccountDetails(out string username, out string domain, out string password, out bool useFormsAuthentication) { throw new NotImplementedException(); }
		public void GetDisplayProperties(out bool defaults, out SSRSZoomMode zoomMode, out int zoomPercent, out bool paramsVisible)
		{
			defaults = false;
			zoomMode = SSRSZoomMode.Percent;
			// The out parameter shadows the field, so "this." is what reads the stored zoom.
			zoomPercent = this.zoomPercent;
			paramsVisible = true;
		}
		public void SetDisplayProperties(SSRSZoomMode zoomMode, int zoomPercent, bool paramsVisible) { throw new NotImplementedException(); }
		public void NotifyReportReady() { Console.WriteLine("host: report ready"); }
		public void NotifyError(string error) { Console.WriteLine("host: error " + error); }
		/// <summary>
		/// X8 pads the code to eight upper-case hex digits, so 255 prints as 000000FF.
		/// </summary>
		public void NotifyErrorHR(int error) { Console.WriteLine("host: error 0x{0:X8}", error); }
		/// <summary>
		/// The refresh is reported as started and, in QueryRefreshState, as already finished, so
		/// the viewer prints True for both.
		/// </summary>
		public void TriggerDatasetRefreshBasedOnURL(string url, out bool refreshStartedOrOngoing) { refreshStartedOrOngoing = true; }
		public void QueryRefreshState(string url, out bool isFinished) { isFinished = true; }
	}

	/// <summary>The viewer's side: writes each call it gets and asks its host back.</summary>
	class Viewer : IMFManagedReport
	{
		/// <summary>
		/// Set by Initialize and cleared by Uninitialize; SetSSRSContent dereferences it, so
		/// calling that outside this window throws NullReferenceException.
		/// </summary>
		IMFSSRSDataSource host;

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
			host = paramDataSource;
			Console.WriteLine("viewer: Initialize at {0},{1} size {2}x{3}, {4}, timeouts {5}/{6} ms, {7} retries", posX, posY, width, height, layoutHint, networkTimeoutMs, renderingTimeoutMs, timeoutRetryCount);
			bool defaults, paramsVisible;
			SSRSZoomMode zoomMode;
			int zoomPercent;
			// The viewer asks the host back during Initialize, so the display settings print
			// before any content is set.
			host.GetDisplayProperties(out defaults, out zoomMode, out zoomPercent, out paramsVisible);
			Console.WriteLine("viewer: display zoom {0} {1}%, parameters visible {2}", zoomMode, zoomPercent, paramsVisible);
		}
		public void Uninitialize() { Console.WriteLine("viewer: Uninitialize"); host = null; }
		public void NotifyResize(int posX, int posY, int width, int height) { Console.WriteLine("viewer: NotifyResize to {0},{1} size {2}x{3}", posX, posY, width, height); }
		public void SetSSRSContent(string url)
		{
			Console.WriteLine("viewer: SetSSRSContent " + url);
			bool started, finished;
			// Triggers the refresh, then queries its state, then reports the report ready whatever
			// the two flags say.
			host.TriggerDatasetRefreshBasedOnURL(url, out started);
			host.QueryRefreshState(url, out finished);
			Console.WriteLine("viewer: dataset refresh started {0}, finished {1}", started, finished);
			host.NotifyReportReady();
		}
		public void NotifyContextChange() { Console.WriteLine("viewer: NotifyContextChange"); }
	}

	class Program
	{
		static int Main(string[] args)
		{
			// Without a URL the program prints usage and exits with 1 without creating a viewer.
			if (args.Length == 0)
			{
				Console.WriteLine("usage: ReportHost.exe <report URL> [zoom percent]");
				return 1;
			}
			var viewer = new Viewer();
			// The optional second argument is parsed with int.Parse, so "150" gives 150% and a
			// non-number throws FormatException; with no second argument the zoom is 100.
			viewer.Initialize(IntPtr.Zero, 0, 0, 800, 600, new DataSource(args.Length > 1 ? int.Parse(args[1]) : 100), ReportLayoutHint.Portrait, 30000, 60000, 2);
			viewer.SetSSRSContent(args[0]);
			viewer.NotifyResize(0, 0, 1024, 768);
			viewer.NotifyContextChange();
			// Comes last because it drops the viewer's host reference.
			viewer.Uninitialize();
			return 0;
		}
	}
}
