/*
 * Static fields through which the windows pass a capture along: the capture window and ColumnName
 * leave one capture's choices in the single fields, and mainFrm copies them into a
 * ConfigurationClass added to Config.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MSHTML;

namespace DataScraper
{
    static class MainVariables
    {
        /// <summary>
        /// One entry per committed capture, in commit order.
        /// </summary>
        internal static List<ConfigurationClass> Config = new List<ConfigurationClass>();
        /// <summary>
        /// Pages of captures not made after a follow, each absolute URL kept once.
        /// </summary>
        internal static List<string> MainUrls = new List<string>();
        internal static List<List<string>> FollowLinks = new List<List<string>>();
        internal static IHTMLDocument2 DOC = null;
        internal static IHTMLElement ActiveElement = null;
        internal static string[] ArrayofGlobalXpath = new string[0];

        internal static string GlobalXpath = "";
        internal static string CaptureType = "";
        internal static string ColumnName = "";
        internal static string RegEXString = "";
        internal static string ScrapData = "";
        /// <summary>
        /// For a FOLLOW capture, the link resolved against the current page and then opened.
        /// </summary>
        internal static string MatchString = "";

        internal static bool FollowFlag = false;
        internal static bool NextPageMine = false;
        internal static bool CaptureURL = false;
        internal static bool CaptureNumber = false;
        internal static bool CaptureEmail = false;

        internal static int ScrapPages = 0;
        internal static int FollowNumber = 0;
        internal static int IndexNumber = 0;

        internal static string SettingXml = Path.Combine(Application.StartupPath, "Setting.xml");
    }
}
