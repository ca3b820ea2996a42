/*
 * Checks a web-hosted XML file for a newer release and, if the user agrees, downloads the
 * installer to the desktop and starts Launch.exe with it. ProcessingMethod runs on the worker
 * thread the dialog starts, and it touches the dialog only through m_ProgressDialog.Invoke, so
 * each message box blocks the worker until it is answered. CheckUpgrades fills m_LatestVersion and
 * m_InstallationURL for UpgradeRequired and DownloadInstallation, and DownloadInstallation sets
 * m_DownloadDestination for the launch. Failures show an error and close the dialog with Abort.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace AldaLix
{
	public class UpgradesProcessor : WorkerThreadProcessor
	{
		System.Version m_LatestVersion;
		string m_InstallationURL;
		string m_DownloadDestination;
		public UpgradesProcessor(WorkerThreadProgress ProgressDialog)
		{
			m_ProgressDialog = ProgressDialog;
			m_LatestVersion = null;
			m_InstallationURL = "";
			m_DownloadDestination = "";
		}
		public override void ProcessingMethod()
		{
			// The check has no known size, so the bar animates instead of counting.
			m_ProgressDialog.Invoke(new set_progress_marquee_function(set_progress_marquee));

			// CheckUpgrades has already reported any failure and closed the dialog.
			if (!CheckUpgrades()) return;

			if (UpgradeRequired(m_LatestVersion))
			{
				// Invoke returns the helper's DialogResult as an object; answering No falls
				// through to the final close with OK.
				if (DialogResult.Yes == (DialogResult)m_ProgressDialog.Invoke(new display_question_message_function(display_question_message), new object[] {
					"An updated version of [PRODUCT_NAME] is available. Version: " + m_LatestVersion.ToString() + Environment.NewLine + Environment.NewLine +
						"Do you want to upgrade now?" }))
				{
					if (!DownloadInstallation()) return;
					// A cancel during the download still makes DownloadInstallation return true,
					// so the flag is checked here and the dialog is closed without launching.
					if (m_CancelOperation)
					{
						m_ProgressDialog.Invoke(new close_progress_dialog_function(close_progress_dialog));
						return;
					}

					m_ProgressDialog.Invoke(new display_info_message_function(display_info_message), new object[] {
						"Installation downloaded successfully." + Environment.NewLine + Environment.NewLine +
							"Click OK to start the upgrade process now." });

					ProcessStartInfo psi = new ProcessStartInfo();
					psi.FileName = "Launch.exe";
					// The path is quoted so that spaces in it stay within one argument.
					psi.Arguments = "5000 " + Helper.ProductGUID + " " + "\"" + m_DownloadDestination + "\"";
					Helper.WriteLine("5000 " + Helper.ProductGUID + " " + "\"" + m_DownloadDestination + "\"");
					psi.CreateNoWindow = true;
					psi.WindowStyle = ProcessWindowStyle.Hidden;
					Process.Start(psi);

					// Closing with Yes instead of OK marks the one path on which an installer was
					// started.
					m_ProgressDialog.Invoke(new close_progress_dialog_reason_function(close_progress_dialog_reason),
						new object[] { DialogResult.Yes });
					return;
				}
			}
			else
			{
				m_ProgressDialog.Invoke(new display_info_message_function(display_info_message), new object[] {
					"You are using the latest version of [PRODUCT_NAME]." + Environment.NewLine + Environment.NewLine +
						"No upgrade is required."
				});
			}
			m_ProgressDialog.Invoke(new close_progress_dialog_function(close_progress_dialog));
		}
		bool CheckUpgrades()
		{
			HttpWebRequest UpgradesCheckRequest = (HttpWebRequest)WebRequest.Create(Helper.ProgramURLs[(int)ProgramURI.UpdatesXML]);
			UpgradesCheckRequest.Timeout = 5000;

			HttpWebResponse response = null;
			XmlTextReader reader = null;
			try
			{
				response = (HttpWebResponse)UpgradesCheckRequest.GetResponse();
				reader = new XmlTextReader(response.GetResponseStream());
				reader.XmlResolver = null;
				reader.MoveToContent();
				String Name = "";
				// The root must be an info element; any other root leaves both values unset, so
				// the check after the loop throws.
				if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "info"))
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element)
						{
							// Name holds the most recent start tag, and each text node is filed
							// under it: a version element with text 2.1.0 sets m_LatestVersion to
							// 2.1.0. A repeated element overwrites the earlier value, and text
							// under other tags is ignored.
							Name = reader.Name;
						}
						else if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
						{
							switch (Name)
							{
								case "version":
									// Text that is not a valid version string throws here and also
									// ends in the catch.
									m_LatestVersion = new System.Version(reader.Value);
									break;
								case "url":
									m_InstallationURL = reader.Value;
									break;
							}
						}
					}
				}
				if ((m_LatestVersion != null) && (m_InstallationURL.Length > 0)) return true;
				throw new XmlException("The updates XML names no version or no installation URL.");
			}
			catch (Exception e)
			{
				Helper.WriteLine("Failed to check for updates.");
				Helper.WriteLine(e.ToString());
				m_ProgressDialog.Invoke(new display_error_message_function(display_error_message), new object[] {
					"Check for updates failed."
				});
				m_ProgressDialog.Invoke(new fail_close_progress_dialog_function(fail_close_progress_dialog));
			}
			finally
			{
				if (reader != null) reader.Close();
				if (response != null) response.Close();
			}
			return false;
		}
		bool UpgradeRequired(System.Version LatestVersion)
		{
			System.Version CurrentVersion = Assembly.GetEntryAssembly().GetName().Version;
			if (CurrentVersion.CompareTo(LatestVersion) < 0) return true;
			return false;
		}
		bool DownloadInstallation()
		{
			WebResponse wResp = null;
			try
			{
				m_ProgressDialog.Invoke(new set_dialog_title_function(set_dialog_title), new object[] {
					"Downloading Installation"
				});
				m_ProgressDialog.Invoke(new set_dialog_message_function(set_dialog_message), new object[] {
					"Downloading Installation File..."
				});
				m_ProgressDialog.Invoke(new display_cancel_button_function(display_cancel_button), new object[] { true });
				m_ProgressDialog.Invoke(new set_progress_continuous_function(set_progress_continuous));

				Helper.WriteLine("Downloading from " + m_InstallationURL);
				WebRequest wReq = WebRequest.Create(m_InstallationURL);
				wReq.Timeout = 10000;
				wResp = wReq.GetResponse();

				Helper.WriteLine(string.Format("File size {0} bytes.", wResp.ContentLength));
				// A negative ContentLength means the size is unknown; using int.MaxValue as the
				// maximum keeps the summed byte counts below it, since ProgressBar.Value rejects
				// values above Maximum.
				m_ProgressDialog.Invoke(new set_progress_max_function(set_progress_max), new object[] { wResp.ContentLength < 0 ? int.MaxValue : (int)wResp.ContentLength });

				// FileMode.Create overwrites an earlier download of the same name.
				m_DownloadDestination = Helper.FilesPaths[(int)FilePath.Desktop] +
					"\\" + Helper.ProductName + " Installation.exe";
				using (FileStream fStr = new FileStream(m_DownloadDestination, System.IO.FileMode.Create))
				{
					using (BinaryWriter bw = new BinaryWriter(fStr))
					{
						System.IO.Stream biStr = wResp.GetResponseStream();
						biStr.ReadTimeout = 10000;

						byte[] btInByte = null;
						int iBytesRead = 0;
						do
						{
							btInByte = new byte[1024];
							// Read may return fewer than 1024 bytes; only iBytesRead bytes are
							// counted and written, and 0 marks the end of the stream.
							iBytesRead = biStr.Read(btInByte, 0, btInByte.Length);
							if (iBytesRead > 0)
							{
								m_ProgressDialog.Invoke(new add_to_progress_function(add_to_progress), new object[] { iBytesRead });
								bw.Write(btInByte, 0, iBytesRead);
							}
							// Returning from inside the using blocks still closes the file, and
							// the finally closes the response.
							if (m_CancelOperation) return true;

						} while (iBytesRead > 0);
					}
				}

				m_ProgressDialog.Invoke(new display_cancel_button_function(display_cancel_button), new object[] { false });
			}
			catch (Exception e)
			{
				m_ProgressDialog.Invoke(new display_error_message_function(display_error_message), new object[] {
					"Failed to download [PRODUCT_NAME] installation."
				});
				Helper.WriteLine("Failed to download upgrade installation file.");
				Helper.WriteLine(e.ToString());
				m_ProgressDialog.Invoke(new fail_close_progress_dialog_function(fail_close_progress_dialog));
				return false;
			}
			finally
			{
				if (wResp != null) wResp.Close();
			}
			return true;
		}
	}
}
