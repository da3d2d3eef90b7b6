/*
 * Checks a remote XML feed for a newer release of the named application and, when one is listed,
 * asks the user whether to open its download link. The feed is read only when the stored settings
 * enable auto-update. Any read or parse failure is written to the console and treated as no
 * update. The check's duration is logged, and the browser is started only for an absolute http or
 * https link.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;


using AxDynManager.Model;

namespace AxDynManager.Library
{
    public class AutoUpdate
    {
        public static void CheckUpdate(string applicationName, Version applicationVersion)
        {
            string url = string.Format("https://updates.example/uploads/{0}/update.xml",applicationName);
            
            String UrlString = "";
            Version Latestversion = null;

            XmlTextReader reader = null;

            // Each call reloads the settings file through a fresh manager, so a changed setting
            // takes effect on the next check.
            if (!SettingsDataManager.GetUseAutoUpdate())
                return;


            Stopwatch sw = Stopwatch.StartNew();

            try
            {
                reader = new XmlTextReader(url);
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.MoveToContent();

                string elementName = "";

                // The root element must carry the application's own name; any other root leaves
                // both results unset.
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == applicationName))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            elementName = reader.Name;
                        }
                        else
                        {
                            if ((reader.NodeType == XmlNodeType.Text) && (reader.HasValue))
                            {
                                // Text is credited to the element opened last, so a version
                                // element's text sets the version and a url element's text sets
                                // the link; text under other elements is ignored.
                                switch (elementName)
                                {
                                    case "version":
                                        Latestversion = new Version(reader.Value);
                                        break;
                                    case "url":
                                        UrlString = reader.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            sw.Stop();
            UtilLogging.LogMessageToFile("AutoUpdate.CheckUpdate", "", true, sw.ElapsedMilliseconds);

            // Version.CompareTo(null) is positive, so when nothing was read no dialog appears; a
            // prompt shows only for a strictly newer version.
            if (applicationVersion.CompareTo(Latestversion) < 0)
            {
                DialogResult result =
                MessageBox.Show(string.Format("Version {0}.{1}.{2}.{3} of {4} is now available\n Would you like to download it?", Latestversion.Major, Latestversion.Minor, Latestversion.Build, Latestversion.Revision, applicationName),
                    applicationName, MessageBoxButtons.YesNo);
                Uri downloadUri;
                if (result == DialogResult.Yes &&
                    Uri.TryCreate(UrlString, UriKind.Absolute, out downloadUri) &&
                    (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(downloadUri.AbsoluteUri);
                }
            }
        }
    }
}
