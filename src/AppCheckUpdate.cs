/*
 * Fetches an XML update description over HTTP, reads a version, a download link and message texts
 * from fixed element paths, and compares that version with the running application's product
 * version. It then shows either a new-version popup or an up-to-date popup, and writes the same
 * text to the protocol. CheckUpdate overwrites the shared static fields downloadURL, msg_caption
 * and msg_text as it parses the feed, so NavigateToUpdatePage uses the link from the last check
 * that supplied one. Otherwise it uses the initial value. Any failure in fetching, parsing or
 * comparing versions is caught in one place and reported as a failed check.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Net;

namespace EASYnc_Lite
{
    class AppCheckUpdate
    {
        public static string updateUrl = @"http://updates.example/easysync.xml";
        /// <summary>
        /// Replaced by CheckUpdate when the feed supplies a non-empty primary download URL, and
        /// read by NavigateToUpdatePage.
        /// </summary>
        public static string downloadURL = @"http://updates.example/download/";

        /// <summary>
        /// The captions and texts start from application settings. msg_caption and msg_text can be
        /// overridden from the feed, while the "nu" pair for the no-update case always comes from
        /// settings; "%1" in any of them is replaced with the feed version.
        /// </summary>
        public static string msg_caption = EASYnc_Lite.Properties.Settings.Default.string_EasySync;
        public static string msg_text = EASYnc_Lite.Properties.Settings.Default.chkUpdate_msgPopupText;
        public static string msg_nucaption = EASYnc_Lite.Properties.Settings.Default.string_EasySync;
        public static string msg_nutext = EASYnc_Lite.Properties.Settings.Default.chkUpdate_msgNoPopupText;

        public static void CheckUpdate()
        {
            try
            {
                string strXML = "";
                string strXMLVersion = "";
                // Lower-cased so that the "en" comparison below does not depend on the setting's
                // casing.
                string strLanguage = EASYnc_Lite.Properties.Settings.Default.Language.ToLower();

                XmlNode node = null;

                // No credentials go with the check: the update server needs none.
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)WebRequest.Create(updateUrl);
                request.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;

                using (System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream ReceiveStream = response.GetResponseStream();
                    Encoding encode = System.Text.Encoding.GetEncoding("utf-8");

                    using (StreamReader readStream = new StreamReader(ReceiveStream, encode))
                    {
                        Char[] read = new Char[256];

                        // Reads in 256-character chunks until Read returns 0, appending each chunk
                        // to strXML.
                        int count = readStream.Read(read, 0, 256);

                        while (count > 0)
                        {
                            String str = new String(read, 0, count);

                            strXML += str;

                            count = readStream.Read(read, 0, 256);
                        }

                        response.Close();
                        readStream.Close();
                    }
                }

                XmlDocument xdocument = new XmlDocument();
                // LoadXml throws on empty or malformed content, and that lands in the catch below.
                xdocument.LoadXml(strXML);

                node = SelectNode(xdocument, "XML_DIZ_INFO/Program_Info/Program_Version");
                strXMLVersion = (node!=null) ? node.InnerText.Trim() : "";
                // If the version element is missing or blank, nothing else is read and no message
                // is shown at all.
                if (strXMLVersion.Length > 0)
                {
                    node = SelectNode(xdocument, "XML_DIZ_INFO/Web_Info/Download_URLs/Primary_Download_URL");
                    if (node != null && node.InnerText.Length > 0)
                    {
                        downloadURL = node.InnerText.Trim();
                        // For other languages a localized file is chosen by inserting the code
                        // before ".exe", e.g. "setup.exe" with "de" becomes "setup_de.exe";
                        // Replace changes every ".exe" occurrence.
                        if (strLanguage != "en")
                            downloadURL = downloadURL.Replace(".exe", "_" + strLanguage + ".exe");
                    }

                    node = SelectNode(xdocument, "XML_DIZ_INFO/Program_Descriptions/Arabic/Char_Desc_45");
                    if (node != null && node.InnerText.Length > 0)
                        msg_caption = node.InnerText.Trim();

                    node = SelectNode(xdocument, "XML_DIZ_INFO/Program_Descriptions/Arabic/Char_Desc_250");
                    if (node != null && node.InnerText.Length > 0)
                        msg_text = node.InnerText.Trim();

                    // Version throws on strings such as "1.2 beta", which the catch reports as a
                    // failed check. The comparison goes component by component, so 1.10 is greater
                    // than 1.9.
                    Version latestVersion = new Version(strXMLVersion);
                    Version currentVersion = new Version(System.Windows.Forms.Application.ProductVersion);

                    if (latestVersion > currentVersion)
                    {
                        // Only the new-version popup carries the CheckUpdateMessage tray id.
                        Utilities.ShowMessage(msg_caption, msg_text.Replace("%1", strXMLVersion), 0, Utilities.TrayPopupId.CheckUpdateMessage );

                        Utilities.protocol.AddToProtocol(3, msg_text.Replace("%1", strXMLVersion));
                    }
                    else
                    {
                        Utilities.ShowMessage(msg_nucaption, msg_nutext.Replace("%1", strXMLVersion), 0);

                        Utilities.protocol.AddToProtocol(3, msg_nutext.Replace("%1", strXMLVersion));
                    }
                }
            }
            catch
            {
                Utilities.protocol.AddToProtocol(1,
                    EASYnc_Lite.Properties.Settings.Default.msg_CheckUpdateFailed_Text);
                Utilities.ShowMessage(
                    EASYnc_Lite.Properties.Settings.Default.string_EasySync,
                    EASYnc_Lite.Properties.Settings.Default.msg_CheckUpdateFailed_Text);
            }
        }

        public static System.Xml.XmlNode SelectNode(System.Xml.XmlDocument document, string cNodeName)
        {
            // Evaluates the path as XPath from the document root and returns the first match, or
            // null when nothing matches.
            return document.SelectSingleNode(cNodeName);
        }

        public static void NavigateToUpdatePage()
        {
            try
            {
                // Navigate to a URL.
                Uri target;
                // Opens only absolute http or https URLs, and does nothing for an empty URL or any
                // other scheme. Exceptions from starting the process are swallowed.
                if( downloadURL.Length > 0
                    && Uri.TryCreate(downloadURL, UriKind.Absolute, out target)
                    && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps) )
                    System.Diagnostics.Process.Start(target.AbsoluteUri);
            }
            catch
            {
            }
        }
    }
}
