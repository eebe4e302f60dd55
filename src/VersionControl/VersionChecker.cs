using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace VersionControl
{
    class VersionChecker
    {   
        #region Members
        XmlDocument document = null;    // What we will use to download the XML
        public bool bExitForNewVersion = false;
        bool bInternetConnection;
        public int iPercentDownloadComplete = 0;
        bool m_bDownloadHexFile = false;
        public string sNewHexFile = "";
        public string sNewVersionHEXFileSize = "";
        public string sNewVersionHEXFileCRC = "";
        #endregion

        #region Methods
        public VersionChecker()
        {
            //The most common problem is this. 
            //Your Windows Mobile device may have difficulty or may fail to connect to this web service if the Windows Mobile device both of the following:
            //connects to the Internet through a local network that uses a proxy server and has Automatic Configuration enabled in Pocket Internet Explorer.
            //in order to use AutoDetect on the network, the virtual web server has to be specified in your network's domain name system (DNS) as the location of the Web Proxy Automatic Discovery protocol file,
            //wpad.dat, so DNS serves up a different proxy server to Windows Mobile based devices than it gives to your desktop machines

            try
            {
                document = new XmlDocument();   // Create new instance of the XML document
                document.Load("https://www.downloads.example/download/PocketMAX3/Mobile/PM3Mobile.application");
                bInternetConnection = true;     // Connection exists to the company server - we can check for new versions
            }

            catch (WebException)
            {                
                bInternetConnection = false;    // No connection to the company server - cannot check for new versions                       
            }

            catch (XmlException )
            {               
                bInternetConnection = false;    // No connection to the company server - cannot check for new versions             
            }

            catch (Exception )
            {
                bInternetConnection = false;    // No connection to the company server - cannot check for new versions      
                
            }
        }

        static string m_CurrentVersion = "";
        
        // sCurrentAppName - App name we are checking ie PocketMax4Mobile
        // sCurrentVersion - App version ie 4.3.4.0
        // bDownloadHexFile - True if called for a GPS HEX file rather than the Mobile application
        public bool bXmlVersionUpdate(string sCurrentAppName, string sCurrentVersion, bool bRunningApp, bool bDownloadHexFile)
        {                     
            string sNewVersion = "";
            string[] sCurrentVersionField = null;
            string[] sNewVersionField = null;
            m_bDownloadHexFile = bDownloadHexFile;
            m_CurrentVersion = sCurrentVersion;
                        
            XmlNodeList nodes = this.document.GetElementsByTagName("asmv1:assembly");
            for (int j = 0; j < nodes.Count; j++)
            {
                XmlNodeList appnodes = nodes[j].ChildNodes;
                bool bDownloadEnable = false;
                bool bAppFound = false;

                for (int k = 0; k < appnodes.Count; k++)
                {
                    if (appnodes[k].Name == "assemblyIdentity")
                    {
                        XmlAttributeCollection attributes =  appnodes[k].Attributes;

                        foreach (XmlAttribute xa in attributes)
                        {
                            if (xa.Name == "name")
                            {
                                if (xa.Value == sCurrentAppName + ".application")
                                {
                                    bAppFound = true;
                                }
                                else
                                {
                                    bAppFound = false;
                                }
                            }
                            else if (xa.Name == "version")//xa.Name=version, xa.Value = 4.0.4.0
                            {
                                if (bAppFound)  // We have the app
                                {
                                    // Let's check the version CurrentVersionField[4]={4,0,4,0} NewVersionField={4,0,12,0}
                                    sNewVersion = xa.Value;
                                    sCurrentVersionField = sCurrentVersion.Split(".".ToCharArray());
                                    sNewVersionField = sNewVersion.Split(".".ToCharArray());

                                    if (sCurrentVersionField.Length == sNewVersionField.Length)  // Are there the same number of version fields???
                                    {
                                        for (int i = 0; i < sCurrentVersionField.Length; ++i)
                                        {
                                            // Check if we need to update this application
                                            // Fields check in order from left to right ie 4.0.4.0, look at the 1st (4, 4) and 2nd (0,0) and 3rd (4,12)
                                            try{
                                            if (int.Parse(sCurrentVersionField[i]) < int.Parse(sNewVersionField[i]))
                                            {
                                                bDownloadEnable = true;
                                            }
                                            else if (int.Parse(sCurrentVersionField[i]) > int.Parse(sNewVersionField[i]))
                                            {
                                                // We have a newer version than what we found on the internet for download - use the current version        
                                                break;
                                            }
                                            else    // They are equal, go to the next digit
                                            { }

                                            }
                                            catch (Exception )
                                            { bDownloadEnable = false; break;}
                                        }
                                    }                                
                                }
                            }
                        }
                    }
                }

                if (bDownloadEnable)    // We have an update in xml to application
                {
                    try
                    {
                        string appName = sCurrentAppName;
                        if (MessageBox.Show("Version " + sCurrentVersion + " of " + appName + " is out of date. " +
                                            "\nThe latest version is " + sNewVersion + ".\nClick OK to download, Cancel to continue.",
                                            "New Software Available for " + appName, MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            #region 02 - Download  *.cab file (If required)
                            // Now download the ApplicationFile.....
                            // For now we will limit to only the mobile Application (no new HEX files)
                            try
                            {
                                string fileName = "https://www.downloads.example/download/PocketMAX3/Mobile/Application Files/" +
                                                    sCurrentAppName + "_" + sNewVersionField[0] + "_" + sNewVersionField[1] + "_" + sNewVersionField[2] + "_" + sNewVersionField[3] + "/" +
                                                    sCurrentAppName + "_v" + sNewVersionField[0] + "." + sNewVersionField[1] + "." + sNewVersionField[2] +"." + sNewVersionField[3] + ".cab";
                                
                                try
                                {
                                    WebRequest webRequest = WebRequest.Create(fileName);
                                    HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                                    if (httpWebResponse.StatusDescription.Equals("OK"))
                                    {                                                                              
                                        ProcessStartInfo processStartInfo = new ProcessStartInfo();
                                        processStartInfo.FileName = fileName;
                                        processStartInfo.Arguments = "";
                                        httpWebResponse.Close();
                                        Process.Start(processStartInfo);                                        
                                        bExitForNewVersion = true;
                                        return true;                                        
                                    }
                                    else
                                    {
                                        MessageBox.Show(httpWebResponse.StatusDescription, "Download Failure");
                                        httpWebResponse.Close();
                                    }
                                }
                                catch(IOException ex)
                                {
                                    MessageBox.Show(ex.Message, "Download Failure");
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Download Failure");
                                }
                            }
                            catch { }
                            #endregion //Download  *.cab file (If required)                     
                       }                                               
                    }
                    catch (IOException )
                    { }
                    catch (Exception )
                    { }                    
                }
            }          
            return false;
        }
                
        // If Appication crashes, let's try and get the reason
        public static bool PostError(Exception e)
        {           
            string PostData = "http://www.feedback.example/gdform.php";
            WebRequest request = WebRequest.Create(PostData);
            request.Method = "post";                  

            string postData = "FatalError=PocketMax4Mobile,"+m_CurrentVersion;

            if (e.Message != null)
            {
                postData = postData + "&ErrorMessage=" + Uri.EscapeDataString(e.Message);
            }
            if (e.StackTrace != null)
            {
                postData = postData + "&StackTrace=" + Uri.EscapeDataString(e.StackTrace);
            }
            if (e.InnerException != null)
            {
                postData = postData + "&InnerException=" + Uri.EscapeDataString(e.InnerException.ToString());
            }

            PM3.PocketMaxRegistryHandler reg = PM3.PocketMaxRegistryHandler.Instance;
            postData += reg.SystemInformation;
            postData += reg.DotNetVersions;
            postData += reg.PocketMaxSpecifics;

            byte[] ba = new byte[postData.Length];
            System.Text.Encoding.ASCII.GetBytes(postData.ToCharArray(), 0, postData.Length, ba, 0);
            request.ContentLength = postData.Length;

            bool bPostedError = false;
            try
            {
                request.ContentType = "application/x-www-form-urlencoded";
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(ba, 0, ba.Length);
                requestStream.Close();

                // Send the data to the web
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusDescription.Equals("OK"))
                {
                   bPostedError = true;
                }
                response.Close();
            }
            catch (Exception)
            { }

            return bPostedError;
        }

        public void PostFeedback(string sMessagePart1, string sMessagePart2, string sMessagePart3, bool bMessagebox)
        {
            if (bInternetConnection == false) return;

            string PostData = "http://www.feedback.example/gdform.php";
            WebRequest request = WebRequest.Create(PostData);
            request.Method = "post";
            string postData = "Feedback=PocketMax4Mobile," + m_CurrentVersion + sMessagePart1 + sMessagePart2 + sMessagePart3;
            byte[] ba = new byte[postData.Length];
            System.Text.Encoding.ASCII.GetBytes(postData.ToCharArray(), 0, postData.Length, ba, 0);
            request.ContentLength = postData.Length;

            try
            {
                request.ContentType = "application/x-www-form-urlencoded";
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(ba, 0, ba.Length);
                requestStream.Close();

                // Send the reuest and check for acknowledge
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (bMessagebox)
                {
                    if (response.StatusDescription.Equals("OK"))
                    {
                     MessageBox.Show("Thank you for your feedback!");
                    }
                    else
                    {
                        MessageBox.Show(response.StatusDescription);
                    }
                }
                response.Close();
            }
            catch (Exception ex)
            {
                if (bMessagebox)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
        
    }
}
