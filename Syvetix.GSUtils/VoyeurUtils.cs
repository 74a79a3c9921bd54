/*
 * Builds one usage record from the caller's fields and the current machine's details, then posts
 * it as a SOAP call, either on the calling thread or on a thread-pool task. When no address is
 * configured it only logs and returns. Failures of the call itself are always logged; they reach
 * the caller only when throwErrors is set and the call runs in the foreground.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// Usage statistics, sent as the GS service's SubmitMegaVoyeur operation to the address of
	/// the VoyeurServiceUrl appSetting (nothing is sent when it is not set).
	/// </summary>
	public static class VoyeurUtils
	{
		public static void SubmitGenericVoyeur(bool runInBackground, bool throwErrors, string product, int parentCompanyID,
			string reportedCompanyID, string companyName, int userCount, string action, DateTime actionTime = default(DateTime),
			int numberOfEntities = 0, int extraNumber = 0, string moduleName = null, object extraInformation = null)
		{
			// default(DateTime) equals DateTime.MinValue, so an omitted actionTime becomes the
			// current local time.
			if (actionTime == default(DateTime) || actionTime == DateTime.MinValue)
				actionTime = DateTime.Now;
			string url = ConfigurationManager.AppSettings["VoyeurServiceUrl"];
			if (string.IsNullOrWhiteSpace(url))
			{
				Logger.WriteToLog("No VoyeurServiceUrl is configured; usage for " + product + " (" + action + ") is not reported.");
				return;
			}

			XNamespace ns = SoapCall.Namespace;
			var machine = GeneralProperties.CurrentMachineInformation;
			// ExtraInformation is a fixed, ordered list of six strings. Null entries are sent as
			// empty strings, so each field keeps its position.
			var extras = new[] { action, companyName, moduleName, userCount.ToString(), extraNumber.ToString(), extraInformation?.ToString() };
			var mvi = new XElement(ns + "mvi",
				new XElement(ns + "Product", product),
				new XElement(ns + "ParentCompanyID", parentCompanyID),
				new XElement(ns + "ReportedCompanyID", reportedCompanyID),
				new XElement(ns + "ActionTime", actionTime),
				new XElement(ns + "NumberOfEntities", numberOfEntities),
				new XElement(ns + "ExtraInformation", extras.Select(e => new XElement(ns + "string", e ?? string.Empty))),
				new XElement(ns + "CPUMhz", machine.CPUFrequency),
				new XElement(ns + "DotNetVersion", machine.DotNetVersion),
				new XElement(ns + "OperatingSystem", machine.OSVersion),
				new XElement(ns + "ProductVersion", machine.ExecutingAssemblyVersion),
				new XElement(ns + "TotalRAM", machine.RAM));

			// The record is fully built before this lambda, so a background send uses the values
			// captured at call time.
			Action submit = () =>
			{
				try
				{
					SoapCall.Call(url, "SubmitMegaVoyeur", mvi);
				}
				catch (Exception ex)
				{
					Logger.WriteToLog(ex, "Could not report usage for " + product + " (" + action + ").");
					// In the background, a rethrow would only fault a task nobody awaits, so the
					// error is logged and dropped.
					if (throwErrors && !runInBackground)
						throw;
				}
			};
			if (runInBackground)
				Task.Run(submit);
			else
				submit();
		}
	}
}
