/*
 * Entry point of the updater. It starts logging and asserts file and registry permissions,
 * normalizes the command-line arguments, and picks the product description from the first one. It
 * then hands that description to a GSUpdate form, which checks for and installs updates. Arguments
 * from the fifth on fill the static ParentCompanyID, UpdateMode and ExtraArgs that product classes
 * read while building requests. Depending on the silent mode, the form is shown, run invisibly, or
 * skipped when no check is due or nothing needs updating.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.Transmit;
using Microsoft.Win32;

namespace Syvetix.GSUpdate
{
	/// <summary>
	/// Summary description for MainClass.
	/// </summary>
	public class MainClass
	{
		public static ISupportedProductInfo info = null;
		/// <summary>
		/// ParentCompanyID stays 0 and UpdateMode stays "Standard" unless a PCID: or UpdateMode:
		/// argument sets them; GSCInfo passes both on to Transmit.
		/// </summary>
		public static int ParentCompanyID = 0;
		public static string UpdateMode = "Standard";
		/// <summary>
		/// Has one slot per argument past the fourth; slots used by PCID: or UpdateMode: stay null.
		/// It is an empty array when there are four or fewer arguments.
		/// </summary>
		public static string[] ExtraArgs;
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				Syvetix.GSUtils.Logger.StartLoggingIfNot(Application.StartupPath + "\\Update" +
					".log");
				Logger.WriteToLog("Starting to set up permissions");

				// A failure to build or assert the permissions (the Program Files folder is not
				// defined on every platform) is only logged; the update carries on with whatever
				// permissions the process already has.
				try
				{	
				FileIOPermission startupFolder = new FileIOPermission(
					FileIOPermissionAccess.AllAccess, 
					Application.StartupPath);

				FileIOPermission pfiles = new FileIOPermission(
					FileIOPermissionAccess.Read,
					Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Syvetix Software"));

				FileIOPermission pfileswrite = new FileIOPermission(
					FileIOPermissionAccess.Write,
					Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Syvetix Software"));

				RegistryPermission gsRegPermissions = new RegistryPermission(
					RegistryPermissionAccess.AllAccess,
					@"HKEY_LOCAL_MACHINE\SOFTWARE\Syvetix;HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Syvetix");

				PermissionSet ps = new PermissionSet(PermissionState.Unrestricted);
				ps.AddPermission(startupFolder);
				ps.AddPermission(pfiles);
				ps.AddPermission(pfileswrite);
				ps.AddPermission(gsRegPermissions);

					Logger.WriteToLog("Calling get permission access");
					ps.Assert();
				}
				catch(Exception exc)
				{
					Logger.WriteToLog("Exception when applying permissions", exc);
				}
				// The joined arguments go through GSUtils.Crypto.CryptIt before logging, so the
				// log receives that result rather than the raw text.
				string writeableArgs = string.Join(",", args);
				writeableArgs = GSUtils.Crypto.CryptIt(writeableArgs);
				Logger.WriteToLog("args:\r\n" + writeableArgs);
				Application.EnableVisualStyles();
				Application.DoEvents();

				if(args.Length == 0 && GeneralProperties.AtParks)
				{
					Logger.WriteToLog("NO ARGS");
					args = new string[] { "DPI", "ForcedSilent", "qagp2013", "two" };
				}
				// A lone product ID gets NOTSILENT as its second argument. After that, only an
				// empty argument list fails the length check and ends the run.
				if(args.Length == 1)
					args = new string[]{args[0], "NOTSILENT"};
				if(args.Length < 2)
				{
					if(args.Length > 1)
					{
						if(args[1] == "NOTSILENT")
							VisualUtils.ShowError("This product is not intended to be started directly.", "Illegal Launch");
					}
					Logger.WriteToLog(string.Concat("Improper args passed to the updater.  args were ", args.Length, " long and were :", string.Join(",", args)));
					return;
				}
				switch(args[0].ToUpper())
				{
					case "PROPTO":
						info = new ProPTOInfo();
						break;
					case "CRM3":
						info = new CRM3Info();
						break;
					case "CRM4":
						info = new CRM4Info();
						break;
					case "FORM8846":
						info = new Form8846Info();
						break;
					case "OBDEFEN":
						info = new ObdefenInfo();
						break;
					case "DRALALIO":
						info = new DralaLioInfo();
						break;
					case "GARNISHMENTS":
						info = new GarnishmentsInfo();
						break;
					case "SOLHIST":
						info = new SolomonHistoryExtensionInfo();
						break;
					case "GSC":
						info = new GSCInfo();
						break;
					case "DPI":
						info = new DPIInfo();
						break;
					case "LOCALTAXMANAGER":
						info = new LocalTaxInfo();
						break;
					case "DOLPAYGROUP":
						info = new DOLPayGroupInfo();
						break;
					case "GARNISHMENTCONFIGURE":
						info = new GarnishmentsConfigure();
						break;
					case "BUSINESSPORTALSYNC":
						info = new BusinessPortalSyncInfo();
						break;
					case "SPECAPEDIA":
						info = new SpecApedia();
						break;
					case "GOCONNECTORSYNCSERVICE":
						info = new GOConnectorSyncServiceInfo();
						break;
					case "GOCONNECTOR":
						info = new GOConnectorInfo();
						break;
					case "GOCONNECTORRCSERVICE":
						info = new GOConnectorRCServiceInfo();
						break;
					default:
						Logger.WriteToLog("Product ID '" + args[0] + "' didn't match any known product IDs!");
						return;
				}
				Logger.WriteToLog("Product to update is: " + info.ID);
				if (info.ProductType == SupportedProductType.Service)
				{
					Logger.WriteToLog("I'm updating a service.");
				}
				GSUpdate gu = null;
				ExtraArgs = new string[0];
				if(args.Length > 4)
				{
					ExtraArgs = new string[args.Length - 4];
					for(int i = 4; i < args.Length; i++)
					{
						// Example: {"GSC", a, b, c, "PCID:12", "Key1"} gives ParentCompanyID 12
						// and an ExtraArgs of length 2 holding null, then "Key1". An unparsable
						// PCID value leaves ParentCompanyID at 0, because TryParse zeroes its out
						// argument on failure.
						if(args[i].StartsWith("PCID:")){
							var thePCID = args[i].Substring(5);
							if(!string.IsNullOrEmpty(thePCID))
                            {
								Logger.WriteToLog(string.Format("Storing PCID:{0}", thePCID));
								Int32.TryParse(thePCID, out ParentCompanyID);
							}
						}
						else if(args[i].StartsWith("UpdateMode:"))
						{
							Logger.WriteToLog(string.Format("Storing UpdateMode:{0}", args[i].Substring(11)));
							// The 11 characters removed are the "UpdateMode:" prefix, just as the
							// 5 above are "PCID:".
							UpdateMode = args[i].Substring(11);
						}
						else 
						{
							ExtraArgs[i-4] = args[i];
						}
					}
				}

				// With two or three arguments, only the second reaches GSUpdate, and a third
				// argument is ignored.
				if(args.Length >= 4)
					gu = new GSUpdate(info, args[1], args[2], args[3]);
				else
				{
					gu = new GSUpdate(info, args[1]);
				}

				// For a service, any silent mode other than Disabled throws here, and the outer
				// catch logs it.
				if (gu.info.ProductType == SupportedProductType.Service && gu.silentMode != SilentModes.Disabled)
				{
					throw new ArgumentException("Non-silent updates are not supported for service-based products.");
				}

				if (gu.silentMode == SilentModes.Disabled)
				{
					Logger.WriteToLog("Requested silent updates-- should i really bother checking with GS?");
					// UpdateHistoryCollection decides from the product's interval settings whether
					// a check is due. If it is not, the run ends before the proxy is loaded or
					// updates are checked.
					if(!UpdateHistoryCollection.ShouldICheck(info.ID, info.IntervalToWaitBetweenSilentUpdateChecks, info.TimeIntervalForSilentUpdateChecks))
						return;						
				}
				try{InternetUtils.LoadProxy(true);}
				catch(Exception exc){
					Logger.WriteToLog("Error while setting up proxy.", exc);
				}
				if(gu.silentMode == SilentModes.Enabled)
				{
					Application.Run(gu);
				}
				else
				{
					Logger.WriteToLog("I'm still invisible but will be checking for updates.");
					// Every mode except Enabled checks for updates here, before any form is shown,
					// and stops when the list is empty.
					gu.CheckForUpdates();
					if(gu.neededUpdates.Count == 0)
					{
						Logger.WriteToLog("There are no updates for me to do");
						return;
					}
					Logger.WriteToLog(string.Concat("I'm invisible and found ", gu.neededUpdates.Count, " updates.  AllTransparent?", gu.neededUpdates.AllUpdatesTransparent.ToString(), "; sql? ", gu.neededUpdates.HasSQL.ToString(), "; cnk?", gu.neededUpdates.HasCNK.ToString()));
					// In Disabled mode, non-transparent updates are dropped for applications, but
					// a service goes on to install them.
					if (!gu.neededUpdates.AllUpdatesTransparent && gu.silentMode == SilentModes.Disabled)
					{
						if (info.ProductType != SupportedProductType.Service) 
						{
							Logger.WriteToLog("There are non-transparent updates to perform but i'm in silent mode.  I'll do nothing.");
							return;
						}
						Logger.WriteToLog("There are non-transparent updates to perform but i'm in silent mode. Since I'm a service I'm going to install these things anyway (you better not have tried to install sql or cnk files).");
					}
					if(!gu.neededUpdates.AllUpdatesTransparent && gu.silentMode == SilentModes.SemiSilent && gu.silentMode != SilentModes.ForcedSilent)
					{
						Logger.WriteToLog("I'm showing the update form now; i'm in semi-silent and there's non transparent updates.");
						Application.Run(gu);
					}
					else
					{
						Logger.WriteToLog("Still invisible, but will be app.run() so that i can finalize the updates.");
						// The form still runs so that it can finalize the updates, but with no
						// border, zero size, zero opacity and no taskbar entry it stays invisible.
						gu.FormBorderStyle = FormBorderStyle.None;
						gu.Size = new Size(0,0);
						gu.Opacity = 0;
						gu.ShowInTaskbar = false;
						Application.Run(gu);
					}
				}
			}
			catch(Exception exc){
				// Any failure ends here. Application.Exit is attempted, and a failure from it is
				// ignored.
				Logger.WriteToLog("Overall problem with the ixlevex.", exc);
				try
				{
					Application.Exit();
				}
				catch{}
			}			
		}
	}
}
