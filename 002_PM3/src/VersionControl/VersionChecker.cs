/*
 * Checks a published deployment manifest for a newer release of the desktop application, offers
 * the user its installer, and emails error reports and user feedback to support. The constructor
 * loads the manifest once and records in the static bInternetConnection whether that worked.
 * bXmlVersionUpdate then walks the loaded XML, compares the running version with the manifest
 * version and, if the user accepts, opens the installer URL. It also stores the running version in
 * a static field that PostError and PostFeedback put into their emails, so they report an empty
 * version if it has not run first.
 */
using System;
using System.Net;
using System.Net.Mail;
using PM3;
using PM3.Properties;
using CommonCode;

namespace VersionControl
{
	internal class VersionChecker
	{
		/// <summary>
		/// Static and shared by all instances; each constructor overwrites it, and PostFeedback
		/// reads it to skip sending when the last manifest load failed.
		/// </summary>
		public static bool bInternetConnection = false;
		/// <summary>
		/// Assigned before Load is called, so after a failed load this is an empty document rather
		/// than null.
		/// </summary>
		private System.Xml.XmlDocument document;
		public string sNewHexFile = "";
		public string sNewVersionHEXFileSize = "";
		public string sNewVersionHEXFileCRC = "";
		/// <summary>
		/// Set true only when the installer URL was confirmed and launched; the caller reads it to
		/// decide whether to exit.
		/// </summary>
		public bool bExitForNewVersion;
		public int iPercentDownloadComplete;

		/// <summary>
		/// Written by bXmlVersionUpdate and read by the static mail methods.
		/// </summary>
		private static string m_CurrentVersion = "";

		public VersionChecker()
		{
			// Any failure to fetch or parse the manifest counts as having no internet connection;
			// nothing is rethrown.
			try
			{
				document = new System.Xml.XmlDocument();
				document.Load(@"https://downloads.example/download/PocketMAX3/Desktop/PM3Desktop.application");
				bInternetConnection = true;
			}
			catch (System.Net.WebException)
			{
				bInternetConnection = false;
			}
			catch (System.Xml.XmlException)
			{
				bInternetConnection = false;
			}
			catch (System.Exception)
			{
				bInternetConnection = false;
			}
		}

		/// <summary>
		/// Returns true only when a newer version was found and its installer answered with status
		/// OK and was launched. A declined prompt, a download failure or no matching entry all fall
		/// through to false. With an empty document no assembly elements are found, so it returns
		/// false at once.
		/// </summary>
		public bool bXmlVersionUpdate(string sCurrentAppName, string sCurrentVersion, bool bRunningApp, bool bDownloadHexFile)
		{
			string v = "";
			string[] CurrentVersion = null;
			string[] NewVersion = null;
			m_CurrentVersion = sCurrentVersion;
			System.Xml.XmlNodeList elementsAssembly = document.GetElementsByTagName("asmv1:assembly");
			for (int i = 0; i < elementsAssembly.Count; i++)
			{
				System.Xml.XmlNodeList nodeListChildren = elementsAssembly[i].ChildNodes;
				// Reset for each assembly element, so one element's result does not carry over to
				// the next.
				bool bNewerVersion = false;
				bool bVersionCheck = false;
				for (int j = 0; j < nodeListChildren.Count; j++)
				{
					if (nodeListChildren[j].Name == "assemblyIdentity")
					{
						System.Xml.XmlAttributeCollection attributeCollection = nodeListChildren[j].Attributes;
						foreach (System.Xml.XmlAttribute attribute in attributeCollection)
						{
							// The name attribute must come before version in attribute order; a
							// version seen before a matching name is ignored.
							if (attribute.Name == "name")
							{
								if (attribute.Value == (sCurrentAppName + ".application"))
								{
									bVersionCheck = true;
								}
								else
								{
									bVersionCheck = false;
								}
							}
							else if (attribute.Name == "version")
							{
								if (bVersionCheck == true)
								{
									v = attribute.Value;
									CurrentVersion = sCurrentVersion.Split(".".ToCharArray());
									NewVersion = v.Split(".".ToCharArray());
									// Versions with different part counts are never compared and
									// never count as newer.
									if (CurrentVersion.Length == NewVersion.Length)
									{
										for (int l = 0; l < CurrentVersion.Length; l++)
										{
											try
											{
												if (int.Parse(CurrentVersion[l]) < int.Parse(NewVersion[l]))
												{
													bNewerVersion = true;
												}
												else if (int.Parse(CurrentVersion[l]) > int.Parse(NewVersion[l]))
												{
													break;
												}
											}
											catch (System.Exception)
											{
												// A non-numeric part cancels the result for this
												// element.
												bNewerVersion = false;
												break;
											}
										}
									}
								}
							}
						}
					}
				}
				if (bNewerVersion == true)
				{
					try
					{
						System.Windows.Forms.DialogResult dr;
						string appName = "";
						if (bRunningApp == true)
						{
							appName = sCurrentAppName;
						}
						else
						{
							appName = sCurrentAppName;
						}

						dr = System.Windows.Forms.MessageBox.Show(
							"Version " + sCurrentVersion + " of " + appName + " is out of date. " +
							"\nThe latest version is " + v + "." + "\nClick OK to download, Cancel to continue.",
							"New Software Available for " + appName,
							System.Windows.Forms.MessageBoxButtons.OKCancel,
							System.Windows.Forms.MessageBoxIcon.Exclamation,
							System.Windows.Forms.MessageBoxDefaultButton.Button1);


						if (dr == System.Windows.Forms.DialogResult.OK)
						{
							string Url = "https://downloads.example/download/PocketMAX3/Desktop/Application Files/";
							Url += sCurrentAppName + "_" + NewVersion[0].ToString() + "_" +
								NewVersion[1].ToString() + "_" + NewVersion[2].ToString() +
								"_" + NewVersion[3].ToString() + "/" + sCurrentAppName + "_v" + NewVersion[0].ToString()
								+ "." + NewVersion[1].ToString() + "." + NewVersion[2].ToString() + "." + NewVersion[3].ToString() +
								".msi";

							// GetResponse throws on error status codes such as not found, and
							// those land in the catch blocks. The else branch only covers non-OK
							// descriptions that did not throw.
							WebRequest webRequest = WebRequest.Create(Url);
							using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
							{
								if (response.StatusDescription == "OK")
								{
									// Hands the installer URL to the shell to open, then signals
									// the caller to exit.
									System.Diagnostics.Process.Start(Url);
									bExitForNewVersion = true;
									return bNewerVersion;
								}
								else
								{
									System.Windows.Forms.MessageBox.Show(response.StatusDescription, "Download Failure");
								}
							}
						}
					}
					catch (System.IO.IOException ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message, "Download Failure");
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message, "Download Failure");
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a report from the exception message, stack trace and inner exception, plus system
		/// details and the receiver details read from GPSDatabase.Instance. Returns true only if
		/// Send completed. It does not check bInternetConnection, and any send failure is swallowed
		/// and returned as false.
		/// </summary>
		public static bool PostError(System.Exception e)
		{
			//Send the email
			System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
			Message.From = new System.Net.Mail.MailAddress("scanner@vendor.example");
			Message.To.Add(new System.Net.Mail.MailAddress("techsupport@vendor.example"));
			Message.Subject = "Fatal Error from PocketMax4";
			string sMsg = "FatalError in PocketMax4, v" + m_CurrentVersion + "\r\n";
			if (e.Message != null)
			{
				sMsg += "ErrorMessage:\r\n " + e.Message + "\r\n";
			}
			if (e.StackTrace != null)
			{
				sMsg += "StackTrace:\r\n " + e.StackTrace + "\r\n";
			}
			if (e.InnerException != null)
			{
				sMsg += "InnerException:\r\n " + e.InnerException.ToString() + "\r\n";
			}

			PM3.PocketMaxRegistryHandler hReg = PM3.PocketMaxRegistryHandler.Instance;
			sMsg += "\r\n\r\nSysInfo:\r\n " + hReg.SystemInformation;
			sMsg += "\r\n" + hReg.DotNetVersions;
			sMsg += "\r\n------------------------------------------\r\n";
			sMsg += "RxInfo: " + GPSDatabase.Instance.ReceiverEngine +
					"\r\nInUse: " + GPSDatabase.Instance.InUseApplicationName + " " + GPSDatabase.Instance.InUseAppFWVersion +
					"\r\nOther: " + GPSDatabase.Instance.OtherApplicationName + " " + GPSDatabase.Instance.OtherAppFWVersion +
					"\r\nSN: " + GPSDatabase.Instance.SerialNumber.ToString() +
					"\r\nControl: " + GPSDatabase.Instance.ControlVersion +
					"\r\nDSP: " + GPSDatabase.Instance.DSPVersion +
					"\r\nBeacon: " + GPSDatabase.Instance.BeaconVersion +
					"\r\nRx: " + GPSDatabase.Instance.ReceiverEngine +
					"\r\nSysver: " + GPSDatabase.Instance.Sysver +
					"\r\nSubscriptions: " + GPSDatabase.Instance.SubscriptionString +
					"\r\nConnected via: " + (GPSDatabase.Instance.bConnectedViaCAN ? "CAN" : "Serial Port") +
					"\r\n";

			sMsg += "------------------------------------------\r\n";
			bool bRetVal = false;
			System.Net.Mail.SmtpClient SmtpMail = null;
			try
			{
				Message.Body = sMsg;
				SmtpMail = new System.Net.Mail.SmtpClient("smtp.office365.com", 587);
				
				SmtpMail.Credentials = new System.Net.NetworkCredential("scanner@vendor.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
				SmtpMail.EnableSsl = true;
				// On the one named machine the mail is built but not sent, and false is returned.
				if (Environment.MachineName != "DEV-PC01")
				{
					SmtpMail.Send(Message);
					bRetVal = true;
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				// SmtpMail stays null if the client constructor threw, hence the check before
				// disposing.
				if (SmtpMail != null)
				{
					SmtpMail.Dispose();
				}
				Message.Dispose();
			}
			return bRetVal;
		}

		/// <summary>
		/// Does nothing when the last manifest load failed. Otherwise it joins the three message
		/// parts with the same receiver block as PostError and tells the user by message box
		/// whether sending worked; bMessagebox is not read here.
		/// </summary>
		public static void PostFeedback(string sMessagePart1, string sMessagePart2, string sMessagePart3,bool bMessagebox)
		{
			if (bInternetConnection == false)
			{
				return;
			}
			//Send the email
			System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
			Message.From = new System.Net.Mail.MailAddress("scanner@vendor.example");
			Message.To.Add(new System.Net.Mail.MailAddress("techsupport@vendor.example"));
			Message.Subject = "Feedback from PocketMax4";
			string sMsg = Resources.ApplicationNameHGPS + ", v" + m_CurrentVersion + "\r\n------------------------------------------\r\n" +
			sMessagePart1 + "\r\n" + sMessagePart2 + "\r\n" + sMessagePart3 + "\r\n";
			sMsg += "\r\n------------------------------------------\r\n";
			sMsg += "RxInfo: " + GPSDatabase.Instance.ReceiverEngine +
					"\r\nInUse: " + GPSDatabase.Instance.InUseApplicationName + " " + GPSDatabase.Instance.InUseAppFWVersion +
					"\r\nOther: " + GPSDatabase.Instance.OtherApplicationName + " " + GPSDatabase.Instance.OtherAppFWVersion +
					"\r\nSN: " + GPSDatabase.Instance.SerialNumber.ToString() +
					"\r\nControl: " + GPSDatabase.Instance.ControlVersion +
					"\r\nDSP: " + GPSDatabase.Instance.DSPVersion +
					"\r\nBeacon: " + GPSDatabase.Instance.BeaconVersion +
					"\r\nRx: " + GPSDatabase.Instance.ReceiverEngine +
					"\r\nSysver: " + GPSDatabase.Instance.Sysver +
					"\r\nSubscriptions: " + GPSDatabase.Instance.SubscriptionString +
					"\r\nConnected via: " + (GPSDatabase.Instance.bConnectedViaCAN ? "CAN" : "Serial Port") +
					"\r\n";
			sMsg += "------------------------------------------\r\n";
			try
			{
				Message.Body = sMsg;
				System.Net.Mail.SmtpClient SmtpMail = new System.Net.Mail.SmtpClient("smtp.office365.com", 587);
				SmtpMail.Credentials = new System.Net.NetworkCredential("scanner@vendor.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
				SmtpMail.EnableSsl = true;
				SmtpMail.Send(Message);
				System.Windows.Forms.MessageBox.Show("Thank you for your feedback!\nSomeone will be in touch shortly.",Resources.ApplicationNameHGPS);
			}
			catch (System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("Oops! An error occured sending your feedback.\nPlease contact techsupport@vendor.example");
			}
		}


	}
}
