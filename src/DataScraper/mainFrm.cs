using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MSHTML;

namespace DataScraper
{
	/// <summary>
	/// Opens a page, lets the user pick an element in it, commits what the capture window chose
	/// into MainVariables.Config and hands the configurations to the miner.
	/// </summary>
	public partial class mainFrm : Form
	{
		internal static List<string> lstLink = new List<string>();
		
		public mainFrm()
		{
			InitializeComponent();
			GlobalVariables.mainFormObj = this;
		}
		
		void btn_go_Click(object sender, EventArgs e)
		{
			GlobalVariables.browserURL = txt_url.Text.Trim();
			browser.Navigate(GlobalVariables.browserURL);
		}
		
		void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			((HTMLDocumentEvents2_Event)browser.Document.DomDocument).onmouseup += new HTMLDocumentEvents2_onmouseupEventHandler(Document_onmouseup);
		}
		
		void Document_onmouseup(IHTMLEventObj pEvtObj)
		{
			MainVariables.ActiveElement = pEvtObj.srcElement;
			frmtoolbox toolbox = new frmtoolbox(this);
			toolbox.ShowDialog(this);
			if (MainVariables.CaptureType != "") {
				CommitCapture(toolbox.txt_capture.Text);
			}
			toolbox.Dispose();
		}
		
		/// <summary>
		/// Adds the capture the capture window left in MainVariables, with the path of the element
		/// it ended on.
		/// </summary>
		void CommitCapture(string shownValue)
		{
			ConfigurationClass config = new ConfigurationClass();
			config.Xpath = GetXpath(MainVariables.ActiveElement);
			config.Type = MainVariables.CaptureType;
			config.ColumnName = MainVariables.ColumnName;
			config.FollowLink = MainVariables.FollowFlag;
			config.RegEXEpression = MainVariables.RegEXString;
			config.CaptureURL = MainVariables.CaptureURL;
			config.CaptureNumber = MainVariables.CaptureNumber;
			config.CaptureEmail = MainVariables.CaptureEmail;
			if (config.Type == "FOLLOW") {
				config.FollowNumber = 1 + MainVariables.Config.FindAll(item => item.Type == "FOLLOW").Count;
			} else if (config.Type == "MULTIPLE") {
				config.RegEXEpression = MainVariables.ActiveElement.innerText == null ? "Null" : MainVariables.ActiveElement.innerText.Trim();
			} else if (config.Type != "CLICK") {
				if (config.ColumnName == "") {
					return;
				}
				AddToList(config.ColumnName, shownValue);
			}
			if (!config.FollowLink && !MainVariables.MainUrls.Contains(browser.Url.AbsoluteUri)) {
				MainVariables.MainUrls.Add(browser.Url.AbsoluteUri);
			}
			MainVariables.Config.Add(config);
			if (config.Type == "FOLLOW") {
				string link = new Uri(browser.Url, MainVariables.MatchString).AbsoluteUri;
				lstLink.Add(link);
				MainVariables.FollowFlag = true;
				browser.Navigate(link);
			}
		}
		
		/// <summary>
		/// The path DataScrap reads: TAG[i][class] for each element from the root down, joined by
		/// "\", where i counts the earlier siblings with the same tag.
		/// </summary>
		static string GetXpath(IHTMLElement element)
		{
			string xpath = "";
			for (; element != null; element = element.parentElement) {
				int i = 0;
				if (element.parentElement != null) {
					foreach (IHTMLElement sibling in element.parentElement.children) {
						if (sibling.sourceIndex == element.sourceIndex) {
							break;
						}
						if (sibling.tagName == element.tagName) {
							i++;
						}
					}
				}
				xpath = element.tagName.ToUpper() + "[" + i + "][" + element.className + "]" + (xpath == "" ? "" : "\\" + xpath);
			}
			return xpath;
		}
		
		/// <summary>
		/// Writes the value under its column, in the last row until every column of that row
		/// holds a value.
		/// </summary>
		static void AddToList(string column, string value)
		{
			ColumnHeader header = lstListview.Columns[column];
			if (header == null) {
				header = lstListview.Columns.Add(column, column, 150);
			}
			ListViewItem row = lstListview.Items.Count == 0 ? null : lstListview.Items[lstListview.Items.Count - 1];
			if (row == null || IsRowFull(row)) {
				row = lstListview.Items.Add("");
			}
			while (row.SubItems.Count <= header.Index) {
				row.SubItems.Add("");
			}
			row.SubItems[header.Index].Text = value;
		}
		
		static bool IsRowFull(ListViewItem row)
		{
			for (int col = 0; col < lstListview.Columns.Count; col++) {
				if (row.SubItems.Count <= col || row.SubItems[col].Text == "") {
					return false;
				}
			}
			return true;
		}
		
		void btn_mine_Click(object sender, EventArgs e)
		{
			frmMine.next = true;
			new frmMine(this).Show();
		}
		
		void btn_mineList_Click(object sender, EventArgs e)
		{
			frmMine.next = false;
			new frmMine(this).Show();
		}
	}
}
