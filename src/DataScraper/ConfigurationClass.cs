namespace DataScraper
{
    /// <summary>
    /// One capture picked in the main window, applied by frmMine to every page it mines.
    /// </summary>
    class ConfigurationClass
    {
        internal string Xpath = "";
        internal string Type = "";
        internal string ColumnName = "";
        internal bool FollowLink = false;
        internal int Pages = 0;
        internal int FollowNumber = 0;
        internal string RegEXEpression = "";
        internal bool CaptureURL = false;
        internal bool CaptureNumber = false;
        internal bool CaptureEmail = false;
    }
}
