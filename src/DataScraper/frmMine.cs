/*
 * Runs a scraping session in the hosted WebBrowser, fills dataGridView1 with the results and
 * writes the grid out as comma-separated text. The start button takes one of two paths. When next
 * is false, addlistFun runs on a worker thread and copies the already-filled mainFrm.lstListview
 * into the grid. Otherwise MinedData runs on a worker thread: for each URL it navigates, copies
 * each ConfigurationClass item into MainVariables statics and calls DataScrap, which walks the
 * item's path over the MSHTML DOM and passes each surviving element to BindInGridview; links
 * gathered by FOLLOW items are visited afterwards. Workers send control access to the UI thread
 * through dataGridView1.Invoke, and every waiting loop pumps messages with Application.DoEvents so
 * that the timers and the Pause and Stop buttons keep working. StopMine and PauseMine are the
 * flags that every loop checks between steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Text.RegularExpressions;
using System.Net;
using Microsoft.Win32;
using MSHTML;
using LorsaRix.Common;

namespace DataScraper
{
	public partial class frmMine: Form
	{
		/// <summary>
		/// Owning main form; its lstAlertBox supplies the texts used for status lines and message
		/// boxes.
		/// </summary>
		readonly mainFrm frmMain;
		/// <summary>
		/// With XmlResolver set to null, loading the settings file resolves no external DTDs or
		/// entities.
		/// </summary>
		XmlDocument xmlDoc = new XmlDocument() { XmlResolver = null };
		/// <summary>
		/// Read from the settings file by SettingLoad; turns on the auto-pause timers in
		/// CheckAutopause and drives the ON/OFF label.
		/// </summary>
		bool AutoPause = false;
		/// <summary>
		/// Path that savethread_DoWork writes to; Save and CheckAutoSave set it just before they
		/// start savethread.
		/// </summary>
		string Filename = null;
		/// <summary>
		/// Set by ToggleStop, and by DataScrap when it fails; every loop checks it and leaves
		/// early. ToggleStart clears it.
		/// </summary>
		bool StopMine = false;
		/// <summary>
		/// Set by TogglePause; IsMinePause blocks while it is true.
		/// </summary>
		bool PauseMine = false;
		/// <summary>
		/// Folder for downloaded images. While it is empty, the next IMAGE capture asks for a
		/// folder; ToggleStart empties it again.
		/// </summary>
		string ImageSaveLoc = "";
		/// <summary>
		/// File-name part of the current image URL, read by BG_Download_DoWork.
		/// </summary>
		string DownloadFileName = "";
		/// <summary>
		/// Target file for auto-save; when it is empty, CheckAutoSave writes nothing.
		/// </summary>
		string AutoSaveFileLoc = "";
		bool AutoSave = false;
		/// <summary>
		/// False selects the list-view copy in btn_startConfig_Click_1 and the row-by-row placement
		/// in BindInGridview; true selects MinedData and placement by MainVariables.IndexNumber.
		/// </summary>
		public static bool next = true;
		/// <summary>
		/// PauseAfter and PauseFor are in minutes; CheckAutopause multiplies them by 60 because the
		/// timers tick once a second.
		/// </summary>
		int PauseAfter = 0;
		int AfterRecord = 0;
		int PauseFor = 0;
		/// <summary>
		/// Row index where the current page's records begin: the grid row count at navigation time
		/// minus the new-row placeholder.
		/// </summary>
		int RowsCount;
		/// <summary>
		/// Set by timerPause_Tick when the run period ends and cleared by timerPauseFor_Tick;
		/// AutoPauseProcess blocks while it is true.
		/// </summary>
		bool FireAutoPause = false;
		/// <summary>
		/// Seconds BrowserNavigation waits for the page to load, and then for late content while
		/// scrolling.
		/// </summary>
		int BrowserTimeOut = 60;
		int AjaxTimeOut = 5;
		/// <summary>
		/// Time_Out_Tick lowers TimeOutCounter by one and raises TimeElapsedCounter by one on each
		/// tick.
		/// </summary>
		int TimeOutCounter = 0;
		int TimeElapsedCounter = 0;
		Thread DataMine = null;
		/// <summary>
		/// Snapshot of MainVariables.MainUrls. A MULTIPLE capture replaces it when it adds a URL,
		/// so MinedData's loop sees the new length.
		/// </summary>
		string[] ArrayUrl;
		/// <summary>
		/// Cleared by ToggleStop; addlistFun runs followFun only while it is true.
		/// </summary>
		public static bool mine = false;
		string URL = "";
		int saveCounter = 0;
		/// <summary>
		/// Cells written since the last auto-save; once it reaches the number in afterRecordText,
		/// an auto-save runs and it goes back to zero.
		/// </summary>
		int rowsCountAsc = 0;
		int rowsCountDsc = 0;
		/// <summary>
		/// index and indexColumn place values row by row when next is false: indexColumn counts the
		/// cells in the current row and wraps at ColumnName.columnCount.
		/// </summary>
		int index = 0;
		int indexColumn = 0;
		frmSettings setting = new frmSettings();
		/// <summary>
		/// Records that AutoPauseProcess started a pause, so that it restarts timerPause once the
		/// pause ends.
		/// </summary>
		bool CheckPause = false;
		/// <summary>
		/// Seconds left before the next auto-pause (timeReset) and seconds left in the current
		/// pause (timeElapsed).
		/// </summary>
		int timeReset = 0;
		int timeElapsed = 0;
		/// <summary>
		/// Set once the user confirms closing, so the confirmation is not asked a second time.
		/// </summary>
		bool closeit = false;
		/// <summary>
		/// Auto-save threshold as text, reread from the settings file on each start; text that does
		/// not parse falls back to 50.
		/// </summary>
		string afterRecordText = "50";
		
		/// <summary>
		/// Keeps the main form for its alert texts, then builds the controls.
		/// </summary>
		public frmMine(mainFrm mainForm)
		{
			frmMain = mainForm;
			InitializeComponent();
		}
		
		/// <summary>
		/// Worker-thread body for the next == false path. It creates one grid column per list-view
		/// column and one empty row per item, then copies each cell on the UI thread. Cells that
		/// look like image file names can be downloaded as well. After the copy it auto-saves,
		/// optionally visits mainFrm.lstLink through followFun, and calls ToggleStop, which
		/// restores the buttons; btn_startConfig_Click_1 waits until this thread ends.
		/// </summary>
		void addlistFun()
		{
			// One WebClient serves every image download in this copy.
			WebClient client = new WebClient();
			int imageCount = 0;
			// folderAsked keeps the folder prompt to once per run. DownLoadyes becomes true only
			// when a folder was chosen by a registered user.
			bool folderAsked = false;
			bool DownLoadyes = false;
			
			//get all column name to first create column
			for (int clmcnt = 0; clmcnt < mainFrm.lstListview.Columns.Count; clmcnt++) {
				
				// ColumnCount grows one column at a time, so column clmcnt exists before it is
				// named; with three list columns it goes 1, 2, 3.
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	dataGridView1.ColumnCount = clmcnt + 1;
				                                       	dataGridView1.Columns[clmcnt].Name = mainFrm.lstListview.Columns[clmcnt].Text;
				                                       }));
			}
			
			//create list for datatable
			List<string> list = new List<string>();
			//create first row for datagridview
			for (int i = 0; i < mainFrm.lstListview.Items.Count; i++) {
				
				// All rows are created first, so that the cell writes below can address any row by
				// index.
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	dataGridView1.Rows.Add();
				                                       }));
			}
			for (int row = 0; row < mainFrm.lstListview.Items.Count; row++) {
				// The pause and stop checks run before every row and again before every cell.
				IsMinePause();
				if (StopMine == true) {
					StatusLabel.Text = frmMain.lstAlertBox.Items[49].ToString();
					break;
				}
				for (int col = 0; col < mainFrm.lstListview.Items[row].SubItems.Count; col++) {
					IsMinePause();
					if (StopMine == true) {
						StatusLabel.Text = frmMain.lstAlertBox.Items[49].ToString();
						// This break leaves only the column loop; the check at the top of the next
						// row ends the copy.
						break;
					}
					dataGridView1.Invoke(new MethodInvoker(delegate {
					                                       	try {
					                                       		// This is a substring test, so text such as
					                                       		// "photo.jpg?size=2" counts as an image anywhere it
					                                       		// holds one of the three extensions.
					                                       		if (mainFrm.lstListview.Items[row].SubItems[col].Text.Contains(".jpg") || mainFrm.lstListview.Items[row].SubItems[col].Text.Contains(".png") || mainFrm.lstListview.Items[row].SubItems[col].Text.Contains(".jpeg")) {
					                                       			if (folderAsked == false) {
					                                       				FolderBrowserDialog fbd = new FolderBrowserDialog();
					                                       				string path = fbd.Description = frmMain.lstAlertBox.Items[50].ToString();
					                                       				fbd.SelectedPath = path;
					                                       				if (fbd.ShowDialog() == DialogResult.OK) {
					                                       					// An unregistered user gets a message; folderAsked
					                                       					// becomes true, so there are no more prompts, and
					                                       					// DownLoadyes stays false, so nothing is downloaded.
					                                       					if (GlobalVariables.IsRegistered == false) {
					                                       						Nobugz.PatchMsgBox(new string[] {
					                                       						                   	frmMain.lstAlertBox.Items[10].ToString()
					                                       					});
					                                       						MessageBox.Show(frmMain.lstAlertBox.Items[17].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					                                       						folderAsked = true;
					                                       					} else {
					                                       						ImageSaveLoc = fbd.SelectedPath;
					                                       						DownLoadyes = true;
					                                       						folderAsked = true;
					                                       					}
					                                       				} else {
					                                       					// Cancelling the folder dialog also sets
					                                       					// folderAsked, which turns off downloads for the
					                                       					// rest of the copy.
					                                       					folderAsked = true;
					                                       				}
					                                       			}
					                                       			if (DownLoadyes == true) {
					                                       				// A relative address is completed against the
					                                       				// browser page's scheme and host by maintainURL.
					                                       				string strImageUrl = maintainURL(mainFrm.lstListview.Items[row].SubItems[col].Text);
					                                       				// Files get a running number and a .jpg extension
					                                       				// whatever the source format: img0.jpg, img1.jpg and
					                                       				// so on.
					                                       				client.DownloadFile(new Uri(strImageUrl), ImageSaveLoc + "//img" + (imageCount) + ".jpg");
					                                       				imageCount = imageCount + 1;
					                                       			}
					                                       		}
					                                       	} catch {
					                                       	}
					                                       	// Runs whether or not the image step failed, so the
					                                       	// cell text is always copied.
					                                       	dataGridView1.Rows[row].Cells[col].Value = mainFrm.lstListview.Items[row].SubItems[col].Text;
					                                       	// Moving CurrentCell scrolls the grid to the cell
					                                       	// just written.
					                                       	dataGridView1.CurrentCell = dataGridView1[col, row];
					                                       	// Row headers are numbered from one.
					                                       	dataGridView1.Rows[row].HeaderCell.Value = (row + 1).ToString();
					                                       	rowsCountAsc++;
					                                       	// Pumps messages inside the UI-thread delegate, so
					                                       	// the Pause and Stop buttons still respond during
					                                       	// the copy.
					                                       	Application.DoEvents();
					                                       }));
				}
				
			}
			// The copied grid is auto-saved once, if auto-save is on, before any links are
			// followed.
			CheckAutoSave();
			if (mine == true) {
				index = 0;
				followFun();
			}
			ToggleStop();
		}
		
		string maintainURL(string url)
		{
			try {
				new Uri(url);
			} catch {
				string tempURL = GlobalVariables.browserURL;
				Uri uriM = new Uri(tempURL);
				if (url.StartsWith("/")) {
					url = url.Substring(1);
				}
				url = uriM.Scheme + "://" + uriM.Host + "/" + url;
			}
			return url;
		}
		
		/// <summary>
		/// Visits each link in mainFrm.lstLink and runs every configuration item on it through
		/// DataScrap while mine is true. IndexNumber grows by one per link, so each link's values
		/// go into the next row. An exception skips the rest of that link and the loop carries on
		/// with the next one.
		/// </summary>
		void followFun()
		{
			foreach (var linkURL in mainFrm.lstLink) {
				try {
					Application.DoEvents();
					if (StopMine == true) {
						break;
					}
					string tempURL = maintainURL(linkURL);
					// BrowserNavigation has to run on the UI thread, where the browser lives; it
					// blocks this worker until the page and its late content have loaded.
					dataGridView1.Invoke(new MethodInvoker(delegate {
					                                       	try {
					                                       		BrowserNavigation(tempURL);
					                                       		StatusLabel.Text = frmMain.lstAlertBox.Items[63].ToString() + tempURL;
					                                       	} catch {
					                                       	}
					                                       }));
					foreach (ConfigurationClass Item in MainVariables.Config) {
						Application.DoEvents();
						IsMinePause();
						if (StopMine == true) {
							break;
						}
						//add values in global variable
						MainVariables.GlobalXpath = Item.Xpath;
						MainVariables.CaptureType = Item.Type;
						MainVariables.ColumnName = Item.ColumnName;
						MainVariables.FollowFlag = Item.FollowLink;
						MainVariables.ScrapPages = Item.Pages;
						MainVariables.FollowNumber = Item.FollowNumber;
						MainVariables.RegEXString = Item.RegEXEpression;
						MainVariables.CaptureURL = Item.CaptureURL;
						MainVariables.CaptureNumber = Item.CaptureNumber;
						MainVariables.CaptureEmail = Item.CaptureEmail;
						if (mine == true) {
							DataScrap();
							IsMinePause();
							if (StopMine == true) {
								break;
							}
						}
					}
					MainVariables.IndexNumber += 1;
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Loads URL in the embedded browser and waits in two phases on the UI thread. First it
		/// polls ReadyState until the page is complete, until BrowserTimeOut seconds pass, or until
		/// Stop. Then for AjaxTimeOut seconds it scrolls the page in steps, so that content loaded
		/// on scroll is in the DOM before DataScrap reads it.
		/// </summary>
		void BrowserNavigation(string URL)
		{
			dataGridView1.Invoke(new MethodInvoker(delegate {
			                                       	try {
			                                       		
			                                       		browser.Navigate(URL);
			                                       		
			                                       		// Time_Out_Tick takes one from TimeOutCounter per
			                                       		// second, so the wait ends after about BrowserTimeOut
			                                       		// seconds. A Windows Forms timer only ticks while
			                                       		// messages are pumped, which is why every wait loop
			                                       		// here calls DoEvents.
			                                       		Time_Out.Interval = 1000;
			                                       		TimeOutCounter = BrowserTimeOut;
			                                       		Time_Out.Enabled = true;
			                                       		Time_Out.Start();
			                                       		
			                                       		//for navigation
			                                       		try {
			                                       			// Running out of time ends the wait even when the
			                                       			// page is incomplete; scraping then works on
			                                       			// whatever has loaded.
			                                       			while (browser.ReadyState != WebBrowserReadyState.Complete) {
			                                       				Application.DoEvents();
			                                       				StatusLabel.Text = frmMain.lstAlertBox.Items[51].ToString() + URL + frmMain.lstAlertBox.Items[52].ToString() + TimeOutCounter.ToString() + ")";
			                                       				if (StopMine == true) {
			                                       					break;
			                                       				}
			                                       				if (!(TimeOutCounter > 0)) {
			                                       					break;
			                                       				}
			                                       			}
			                                       		} catch {
			                                       		}
			                                       		Time_Out.Stop();
			                                       		Time_Out.Enabled = false;
			                                       	} catch {
			                                       	}
			                                       	//for ajax
			                                       	try {
			                                       		// If the document or its body is not there yet, this
			                                       		// throws and the catch skips the scrolling phase.
			                                       		int height = browser.Document.Body.OffsetRectangle.Height;
			                                       		Time_Out.Interval = 1000;
			                                       		
			                                       		TimeOutCounter = AjaxTimeOut;
			                                       		Time_Out.Enabled = true;
			                                       		Time_Out.Start();
			                                       		TimeElapsedCounter = 0;
			                                       		int heightStep = height;
			                                       		// TimeTemp keeps the starting count as the divisor,
			                                       		// so each scroll moves a fixed share of the page:
			                                       		// height 3000 with AjaxTimeOut 5 gives 600 pixels.
			                                       		// With AjaxTimeOut 0 there is no division and the
			                                       		// loop below does not run.
			                                       		int TimeTemp = TimeOutCounter;
			                                       		if (TimeOutCounter > 0) {
			                                       			heightStep = height / TimeTemp;
			                                       		}
			                                       		int currentlyspent = TimeElapsedCounter;
			                                       		while (TimeOutCounter > 0) {
			                                       			Application.DoEvents();
			                                       			// currentlyspent moves 2 per scroll and
			                                       			// TimeElapsedCounter moves 1 per tick, so a scroll
			                                       			// happens every two seconds. With AjaxTimeOut 5,
			                                       			// scrolls fall at seconds 0, 2 and 4.
			                                       			if (currentlyspent <= TimeElapsedCounter) {
			                                       				StatusLabel.Text = frmMain.lstAlertBox.Items[53].ToString() + URL + frmMain.lstAlertBox.Items[54].ToString() + TimeOutCounter.ToString() + ")";
			                                       				// A javascript: URL runs the script inside the
			                                       				// current page without leaving it.
			                                       				browser.Navigate("javascript:var s = function() { window.scrollBy(0," + heightStep.ToString() + "); }; s();");
			                                       				currentlyspent = currentlyspent + 2;
			                                       				// The height is read again after each scroll,
			                                       				// because newly loaded content makes the page longer
			                                       				// and the next step larger.
			                                       				height = browser.Document.Body.OffsetRectangle.Height;
			                                       				heightStep = height / TimeTemp;
			                                       			}
			                                       			if (StopMine == true) {
			                                       				break;
			                                       			}
			                                       		}
			                                       	} catch {
			                                       	}
			                                       	// The timer is stopped here in every case, so later
			                                       	// ticks cannot change the counters.
			                                       	Time_Out.Stop();
			                                       	Time_Out.Enabled = false;
			                                       }));
		}
		
		/// <summary>
		/// Turns the minute settings into seconds and starts both one-second timers: PauseAfter 10
		/// and PauseFor 2 give timeReset 600 and timeElapsed 120. Nothing happens when AutoPause is
		/// off.
		/// </summary>
		void CheckAutopause()
		{
			if (AutoPause == true) {
				timeElapsed = PauseFor * 60;
				timeReset = PauseAfter * 60;
				timerPause.Interval = 1000;
				timerPause.Enabled = true;
				timerPause.Start();
				timerPauseFor.Interval = 1000;
				timerPauseFor.Enabled = true;
			}
		}

		/// <summary>
		/// Prepares the form for a run: locks the page-limit and export controls, empties the
		/// grid's rows and columns so that the run can rebuild them, forgets the image folder and
		/// clears both flags. Called from the button handler on the UI thread, where Invoke runs
		/// the delegate at once.
		/// </summary>
		void ToggleStart()
		{
			try {
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		chk_boxnumberofpages.Enabled = false;
				                                       		pagecounter.Enabled = false;
				                                       		btn_export.Enabled = false;
				                                       		dataGridView1.Rows.Clear();
				                                       		dataGridView1.Columns.Clear();
				                                       		ImageSaveLoc = "";
				                                       		btn_startConfig.Enabled = false;
				                                       		btn_pause.Enabled = true;
				                                       		btn_stopmine.Enabled = true;
				                                       		PauseMine = false;
				                                       		StopMine = false;
				                                       	} catch {
				                                       	}
				                                       }));
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// The button's text serves as the state. "Pause" sets PauseMine, and IsMinePause then
		/// shows "Resume"; "Resume" clears it. Any other text does nothing.
		/// </summary>
		void TogglePause()
		{
			try {
				if (btn_pause.Text == "Pause") {
					PauseMine = true;
				} else if (btn_pause.Text == "Resume") {
					btn_pause.Text = "Pause";
					PauseMine = false;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Blocks the caller while PauseMine is set, pumping messages so the pause button can clear
		/// it. When not paused, any earlier status text is replaced with "Idle!" and the button
		/// reads "Pause" again, since a Resume handled inside DoEvents is followed by one more
		/// "Resume" in the loop. A worker's call runs on the UI thread, like AutoPauseProcess, so
		/// that the controls are only touched there.
		/// </summary>
		void IsMinePause()
		{
			if (dataGridView1.InvokeRequired) {
				dataGridView1.Invoke(new MethodInvoker(IsMinePause));
				return;
			}
			try {
				while (PauseMine == true) {
					Application.DoEvents();
					btn_pause.Text = "Resume";
					StatusLabel.Text = frmMain.lstAlertBox.Items[55].ToString();
				}
				if (PauseMine == false) {
					StatusLabel.Text = "Idle!";
					btn_pause.Text = "Pause";
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Ends a run. StopMine makes every loop exit at its next check, mine stops the follow step
		/// in addlistFun, and ColumnName.columnCount goes back to zero. The buttons return to their
		/// idle state. MinedData's finally clicks the Stop button, so a run that finishes normally
		/// passes through here as well.
		/// </summary>
		void ToggleStop()
		{
			try {
				mine = false;
				ColumnName.columnCount = 0;
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		btn_startConfig.Enabled = true;
				                                       		btn_pause.Enabled = false;
				                                       		btn_stopmine.Enabled = false;
				                                       		PauseMine = false;
				                                       		StopMine = true;
				                                       		chk_boxnumberofpages.Enabled = true;
				                                       		pagecounter.Enabled = true;
				                                       		btn_export.Enabled = true;
				                                       	} catch {
				                                       	}
				                                       }));
				
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Worker-thread body for the next == true path. For each start URL it navigates and
		/// scrapes the items without FollowLink on the page itself; then it visits every link
		/// gathered by FOLLOW items and scrapes the FollowLink items there. Its finally block
		/// always sets GlobalVariables.IsBusy to false, which ends btn_startConfig_Click_1's wait
		/// loop, so that assignment must stay on both of its paths.
		/// </summary>
		void MinedData()
		{
			try {
				// Reset so that BG_Download_DoWork shows its unregistered message once per run.
				trial = false;
				SetColumnName();
				ArrayUrl = MainVariables.MainUrls.ToArray();
				// The bound is read again on each pass, so URLs that a MULTIPLE capture appends to
				// ArrayUrl during the run are visited as well.
				for (int i = 0; i < ArrayUrl.Length; i++) {
					// With the checkbox cleared, the run stops after pagecounter.Value URLs: a
					// value of 2 visits i = 0 and 1 only.
					if (chk_boxnumberofpages.Checked == false && i >= pagecounter.Value) {
						break;
					}
					URL = ArrayUrl[i];
					IsMinePause();
					int tempRecord = 50;
					try {
						tempRecord = Convert.ToInt32(afterRecordText);
					} catch {
						tempRecord = 50;
					}
					// Auto-saves once enough cells have been written: with afterRecordText "20",
					// after 20 cells.
					if (tempRecord <= rowsCountAsc) {
						CheckAutoSave();
						rowsCountAsc = 0;
					}
					if (StopMine == true) {
						break;
					}
					Application.DoEvents();
					//navigate to the URL and get the size of height
					dataGridView1.Invoke(new MethodInvoker(delegate {
					                                       	try {
					                                       		BrowserNavigation(URL);
					                                       		StatusLabel.Text = frmMain.lstAlertBox.Items[63].ToString() + URL;
					                                       		// With 10 data rows plus the new-row placeholder,
					                                       		// Rows.Count is 11, so this page's records start at
					                                       		// row 10.
					                                       		RowsCount = dataGridView1.Rows.Count;
					                                       		if (RowsCount != 0) {
					                                       			RowsCount -= 1;
					                                       		}
					                                       		// A fresh set of follow lists for each page, so
					                                       		// links are never carried over from one page to the
					                                       		// next.
					                                       		MainVariables.FollowLinks = new List<List<string>>();
					                                       	} catch {
					                                       	}
					                                       }));
					IsMinePause();
					if (StopMine == true) {
						break;
					}
					foreach (ConfigurationClass Item in MainVariables.Config) {
						Application.DoEvents();
						//add values in global variable
						MainVariables.GlobalXpath = Item.Xpath;
						MainVariables.CaptureType = Item.Type;
						MainVariables.ColumnName = Item.ColumnName;
						MainVariables.FollowFlag = Item.FollowLink;
						MainVariables.ScrapPages = Item.Pages;
						MainVariables.FollowNumber = Item.FollowNumber;
						MainVariables.RegEXString = Item.RegEXEpression;
						MainVariables.CaptureURL = Item.CaptureURL;
						MainVariables.CaptureNumber = Item.CaptureNumber;
						MainVariables.CaptureEmail = Item.CaptureEmail;
						// Each FOLLOW item adds a list in configuration order. BindInGridview adds
						// to list FollowNumber - 1, so a FollowNumber of n goes to the list of the
						// nth FOLLOW item.
						if (MainVariables.CaptureType == "FOLLOW") {
							List<string> tmpLink = new List<string>();
							MainVariables.FollowLinks.Add(tmpLink);
						}
						if (MainVariables.FollowFlag == false) {
							// For MULTIPLE the shared FollowFlag is switched on before DataScrap;
							// inside DataScrap this turns off the child lookahead and keeps
							// elements that fail a level.
							if (MainVariables.CaptureType == "MULTIPLE") {
								MainVariables.FollowFlag = true;
							}
							DataScrap();
							IsMinePause();
							if (StopMine == true) {
								break;
							}
						}
					}
					// With this start and one step per link, the nth followed link fills row
					// RowsCount + n - 1, the rows this page's first pass wrote. IndexNumber is not
					// reset between lists, so a second FOLLOW list carries on below the first.
					MainVariables.IndexNumber = RowsCount;
					//now follow the link for fetching the data
					foreach (List<string> str in MainVariables.FollowLinks) {
						
						Application.DoEvents();
						if (StopMine == true) {
							break;
						}
						foreach (var Link in str) {
							Application.DoEvents();
							if (StopMine == true) {
								break;
							}
							dataGridView1.Invoke(new MethodInvoker(delegate {
							                                       	try {
							                                       		BrowserNavigation(Link);
							                                       		StatusLabel.Text = frmMain.lstAlertBox.Items[63].ToString() + Link;
							                                       		
							                                       	} catch {
							                                       	}
							                                       }));
							foreach (ConfigurationClass Item in MainVariables.Config) {
								Application.DoEvents();
								IsMinePause();
								if (StopMine == true) {
									break;
								}
								//add values in global variable
								MainVariables.GlobalXpath = Item.Xpath;
								MainVariables.CaptureType = Item.Type;
								MainVariables.ColumnName = Item.ColumnName;
								MainVariables.FollowFlag = Item.FollowLink;
								MainVariables.ScrapPages = Item.Pages;
								MainVariables.FollowNumber = Item.FollowNumber;
								MainVariables.RegEXString = Item.RegEXEpression;
								MainVariables.CaptureURL = Item.CaptureURL;
								MainVariables.CaptureNumber = Item.CaptureNumber;
								MainVariables.CaptureEmail = Item.CaptureEmail;
								//when follow variable is true then scrap the record
								if (MainVariables.FollowFlag == true) {
									DataScrap();
									IsMinePause();
									if (StopMine == true) {
										break;
									}
									try {
										tempRecord = Convert.ToInt32(afterRecordText);
									} catch {
										tempRecord = 50;
									}
									if (tempRecord <= rowsCountAsc) {
										CheckAutoSave();
										rowsCountAsc = 0;
									}
								}
							}
							MainVariables.IndexNumber += 1;
						}
					}
				}
			} catch {
				// Any exception ends the run by clicking Stop on the UI thread.
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		btn_stopmine.PerformClick();
				                                       	} catch {
				                                       	}
				                                       }));
			} finally {
				// Runs after both success and failure: a last threshold auto-save, then the final
				// status. When the run was not stopped it saves once more before the completed
				// message. The Stop click and IsBusy = false then release the button handler.
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		int tempRecord = 50;
				                                       		try {
				                                       			tempRecord = Convert.ToInt32(afterRecordText);
				                                       		} catch {
				                                       			tempRecord = 50;
				                                       		}
				                                       		if (tempRecord <= rowsCountAsc) {
				                                       			CheckAutoSave();
				                                       			rowsCountAsc = 0;
				                                       		}
				                                       		if (StopMine == true) {
				                                       			StatusLabel.Text = frmMain.lstAlertBox.Items[49].ToString();
				                                       		} else {
				                                       			CheckAutoSave();
				                                       			StatusLabel.Text = frmMain.lstAlertBox.Items[57].ToString();
				                                       		}
				                                       		btn_stopmine.PerformClick();
				                                       		GlobalVariables.IsBusy = false;
				                                       	} catch {
				                                       		GlobalVariables.IsBusy = false;
				                                       	}
				                                       }));
			}
		}
		
		/// <summary>
		/// Adds one grid column per configuration item with a non-empty ColumnName, using it as
		/// both name and header; items without a name get no column.
		/// </summary>
		void SetColumnName()
		{
			
			foreach (ConfigurationClass ConfigClass in MainVariables.Config) {
				//check when column name is not blank
				if (ConfigClass.ColumnName != "") {
					dataGridView1.Invoke(new MethodInvoker(delegate {
					                                       	try {
					                                       		dataGridView1.Columns.Add(ConfigClass.ColumnName, ConfigClass.ColumnName);
					                                       		dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
					                                       	} catch {
					                                       	}
					                                       }));
				}
			}
		}
			
		
		
		/// <summary>
		/// Returns the tag part of a path step in upper case, up to the first "[": "div[2][item]"
		/// gives "DIV". Returns "" when there is no "[" or the step starts with one.
		/// </summary>
		string RemoveClassAndIndex(string Local)
		{
			int FirstIndex = Local.IndexOf("[");
			if (FirstIndex > 0) {
				return Local.Substring(0, FirstIndex).ToUpper();
			}
			else {
				return "";
			}
		}
		
		/// <summary>
		/// Keeps a step up to and including its first "]", in upper case: "div[2][item]" gives
		/// "DIV[2]", with the class part dropped. Returns "" when there is no "]" or it is the
		/// first character.
		/// </summary>
		public static string RemoveClass(string Local)
		{
			int FirstIndex = Local.IndexOf("]");
			if (FirstIndex > 0) {
				return Local.Substring(0, FirstIndex + 1).ToUpper();
			}
			else {
				return "";
			}
		}
		
		void DataScrap()
		{
			try {
				//refresh document
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		// The document is read again on the UI thread,
				                                       		// because a navigation or click may have changed the
				                                       		// page since the last item.
				                                       		MainVariables.DOC = (MSHTML.IHTMLDocument2)browser.Document.DomDocument;
				                                       	} catch {
				                                       	}
				                                       }));
				MainVariables.ArrayofGlobalXpath = MainVariables.GlobalXpath.Split('\\');
				IHTMLElementCollection all = MainVariables.DOC.all;
				IHTMLElementCollection R = all.tags(RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[0]));
				List<IHTMLElement> AllMatch = new List<IHTMLElement>();
				foreach (IHTMLElement item in R) {
					AllMatch.Add(item);
				}
				List<IHTMLElement> MatchEle = new List<IHTMLElement>();
				List<IHTMLElement> FilterNodes = new List<IHTMLElement>();
				List<IHTMLElement> MatchEleChild = new List<IHTMLElement>();
				List<IHTMLElement> FilterValue = new List<IHTMLElement>();
				bool FindNodeCount = false;
				for (int ilevel = 1; ilevel <= MainVariables.ArrayofGlobalXpath.Length - 1; ilevel++) {
					Application.DoEvents();
					if (StopMine == true) {
						break;
					}
					FilterNodes.Clear();
					int listviewitemcount = 0;
					dataGridView1.Invoke(new MethodInvoker(delegate {
					                                       	try {
					                                       		// Records this page has written so far: 16 rows with
					                                       		// RowsCount 10 gives 5. When that equals the
					                                       		// candidate count, FindNodeCount is set and stays
					                                       		// set for the later levels; candidates with no match
					                                       		// are then kept, which holds their number at the
					                                       		// number of rows already filled.
					                                       		listviewitemcount = dataGridView1.Rows.Count - RowsCount - 1;
					                                       	} catch {
					                                       	}
					                                       }));
					int AllMatchCount = AllMatch.Count;
					if (listviewitemcount == AllMatchCount) {
						FindNodeCount = true;
					}
					foreach (IHTMLElement ele in AllMatch) {
						Application.DoEvents();
						if (StopMine == true) {
							break;
						}
						IHTMLElementCollection Child = ele.children;
						foreach (IHTMLElement ChildEle in Child) {
							Application.DoEvents();
							if (StopMine == true) {
								break;
							}
							string b = ChildEle.tagName.ToUpper();
							string a = RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[ilevel]).ToUpper();
							
							// i counts the earlier siblings with the same tag, stopping at
							// ChildEle itself by sourceIndex, so the third li among its siblings
							// becomes "LI[2]".
							IHTMLElementCollection bothSideChild = ChildEle.parentElement.children;
							int i = 0;
							foreach (IHTMLElement br in bothSideChild) {
								Application.DoEvents();
								if (StopMine == true) {
									break;
								}
								if (br.sourceIndex == ChildEle.sourceIndex) {
									break;
								}
								if (br.tagName.ToUpper() == ChildEle.tagName.ToUpper()) {
									i++;
								}
							}
							b = b + "[" + i + "]";
							// The exact test compares tag and position only; "LI[2]" matches the
							// step "li[2][x]" whatever the element's class.
							a = RemoveClass(MainVariables.ArrayofGlobalXpath[ilevel]).ToUpper();
							// At the last level of a MULTIPLE item, the trimmed inner text must
							// equal RegEXString exactly, with no pattern matching; an element with
							// no inner text matches only when RegEXString is the literal "Null".
							if (MainVariables.CaptureType == "MULTIPLE" && ilevel == MainVariables.ArrayofGlobalXpath.Length - 1) {
								if (ChildEle.innerText != null) {
									if (ChildEle.innerText.Trim() == MainVariables.RegEXString) {
										MatchEle.Add(ChildEle);
										FilterValue.Add(ChildEle);
									}
								} else {
									if (MainVariables.RegEXString == "Null") {
										MatchEle.Add(ChildEle);
										FilterValue.Add(ChildEle);
									}
								}
							} else if (b == a) {
								MatchEle.Add(ChildEle);
								FilterValue.Add(ChildEle);
							} else if (ilevel + 1 < MainVariables.ArrayofGlobalXpath.Length && MainVariables.FollowFlag == false) {
								IHTMLElementCollection ChildChild = ChildEle.children;
								//in case of dinamic adding
								i = 0;
								foreach (IHTMLElement bChilde in ChildChild) {
									Application.DoEvents();
									if (StopMine == true) {
										break;
									}
									if (bChilde.sourceIndex == ele.sourceIndex) {
										break;
									}
									string tempclass = "";
									try {
										tempclass = bChilde.className.ToUpper();
									} catch {
										tempclass = "";
									}
									b = bChilde.tagName.ToUpper() + "[" + i + "]" + "[" + tempclass + "]";
									a = MainVariables.ArrayofGlobalXpath[ilevel + 1].ToUpper();
									if (bChilde.tagName.ToUpper() == RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[ilevel + 1].ToUpper())) {
										i++;
									}
									if (b == a) {
										MatchEleChild.Add(ChildEle);
										FilterValue.Add(ChildEle);
									}
								}
							} else if ((ilevel + 1 == MainVariables.ArrayofGlobalXpath.Length || AllMatchCount == 1) && MainVariables.FollowFlag == false) {
								b = ChildEle.tagName.ToUpper();
								a = RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[ilevel]).ToUpper();
								if (b == a) {
									MatchEleChild.Add(ChildEle);
									FilterValue.Add(ChildEle);
								}
							}
						}
						// The looser matches of a candidate are used only when there are at least
						// as many of them as there are candidates; otherwise only the exact
						// matches survive.
						if (MatchEleChild.Count >= AllMatchCount) {
							foreach (IHTMLElement item in FilterValue) {
								FilterNodes.Add(item);
							}
						} else {
							foreach (IHTMLElement item in MatchEle) {
								FilterNodes.Add(item);
							}
						}
						int MatchEleCount = MatchEle.Count;
						if (FindNodeCount == true && MatchEleCount == 0) {
							FilterNodes.Add(ele);
						}
						// When following, a candidate with no exact match survives in place of its
						// children, so a path step that matches nothing does not lose the element.
						if (MatchEleCount == 0 && MainVariables.FollowFlag == true) {
							FilterNodes.Add(ele);
						}
						MatchEleChild.Clear();
						MatchEle.Clear();
						FilterValue.Clear();
						Application.DoEvents();
						if (StopMine == true) {
							break;
						}
					}
					AllMatch.Clear();
					Application.DoEvents();
					if (StopMine == true) {
						break;
					}
					foreach (IHTMLElement item in FilterNodes) {
						AllMatch.Add(item);
					}
				}
				// Outside follow mode each item restarts at the page's first row, so the grid
				// fills column by column: with RowsCount 10 and five records, Title writes rows 10
				// to 14, then Price writes rows 10 to 14 again.
				if (MainVariables.FollowFlag == false) {
					MainVariables.IndexNumber = RowsCount;
				}
				foreach (IHTMLElement ScrapElement in AllMatch) {
					IsMinePause();
					if (StopMine == true) {
						break;
					}
					Application.DoEvents();
					BindInGridview(ScrapElement);
				}
			} catch {
				StopMine = true;
			}
		}
		
		/// <summary>
		/// Turns one element into MainVariables.ScrapData according to CaptureType, then writes it
		/// into the column named by MainVariables.ColumnName on the UI thread. FOLLOW and MULTIPLE
		/// values are only collected and CLICK only clicks; none of the three writes a cell.
		/// AutoPauseProcess runs first, so a due auto-pause holds the run before each element.
		/// </summary>
		void BindInGridview(IHTMLElement ScrapElement)
		{
			
			try {
				AutoPauseProcess();
				if (MainVariables.CaptureType == "TEXT") {
					MainVariables.ScrapData = ScrapElement.innerText;
				} else if (MainVariables.CaptureType == "HTML") {
					MainVariables.ScrapData = ScrapElement.outerHTML;
				} else if (MainVariables.CaptureType == "CLICK") {
					// The click runs on the worker thread, and the two-second sleep gives the page
					// time to react before the next element.
					ScrapElement.click();
					Thread.Sleep(2000);
					Application.DoEvents();
				} else if (MainVariables.CaptureType == "IMAGE") {
					string str = ScrapElement.outerHTML;
					// Takes the src value of the first img tag: '<img class="x" src="/p/a.jpg"
					// alt="">' gives "/p/a.jpg". The value must be followed by a quote or a space;
					// an unquoted value ending right at ">" gives an empty string.
					string match = Regex.Match(str, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
					// The folder is asked for on the UI thread. A cancel leaves it empty, so the
					// next image asks again and BG_Download_DoWork skips this one.
					if (ImageSaveLoc == "") {
						FolderBrowserDialog fbd = new FolderBrowserDialog();
						string path = fbd.Description = frmMain.lstAlertBox.Items[50].ToString();
						fbd.SelectedPath = path;
						dataGridView1.Invoke(new MethodInvoker(delegate {
						                                       	try {
						                                       		if (fbd.ShowDialog() == DialogResult.OK) {
						                                       			ImageSaveLoc = fbd.SelectedPath;
						                                       		}
						                                       	} catch {
						                                       	}
						                                       }));
					}
					try {
						// Anything after the first semicolon is dropped: "a.jpg;sid=1" becomes
						// "a.jpg".
						if (match.Contains(";") == true) {
							var imgvar = match.Split(';');
							match = imgvar[0];
						}
						DownloadFileName = Path.GetFileName(match);
						MainVariables.MatchString = match;
						// RunWorkerAsync fails while the worker is busy, and the loop below waits
						// for each download to finish before the next element.
						BG_Download.RunWorkerAsync();
						StatusLabel.Text = frmMain.lstAlertBox.Items[58].ToString();
						while (BG_Download.IsBusy) {
							Application.DoEvents();
							IsMinePause();
							if (StopMine == true) {
								break;
							}
						}
					} catch {
					}
					// The cell gets the image address as found, not the path of the saved file.
					MainVariables.ScrapData = match;
				} else if (MainVariables.CaptureType == "LINK") {
					try {
						// Takes an href value in double quotes, or an unquoted one up to the next
						// whitespace. Failing that, the first http or https address anywhere in
						// the markup is used.
						MainVariables.MatchString = Regex.Match(ScrapElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
						if (MainVariables.MatchString == "" || MainVariables.MatchString == null) {
							MatchCollection AnchorMatches = Regex.Matches(ScrapElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
							foreach (Match AnchorMatch in AnchorMatches) {
								MainVariables.MatchString += AnchorMatch.Value;
								break;
							}
						}
						// Entities are decoded before resolving, so "&amp;" becomes "&".
						MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
						dataGridView1.Invoke(new MethodInvoker(delegate {
						                                       	try {
						                                       		// The link is resolved against the page loaded
						                                       		// now, a followed link's page included. If
						                                       		// resolving fails, the link is taken as found.
						                                       		MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, browser.Url.AbsoluteUri);
						                                       	} catch {
						                                       		MainVariables.ScrapData = MainVariables.MatchString;
						                                       	}
						                                       }));
					} catch (Exception) {
					}
				} else if (MainVariables.CaptureType == "FOLLOW") {
					try {
						MainVariables.MatchString = Regex.Match(ScrapElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
						if (MainVariables.MatchString == "" || MainVariables.MatchString == null) {
							MatchCollection AnchorMatches = Regex.Matches(ScrapElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
							foreach (Match AnchorMatch in AnchorMatches) {
								MainVariables.MatchString += AnchorMatch.Value;
								break;
							}
						}
						MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
						dataGridView1.Invoke(new MethodInvoker(delegate {
						                                       	try {
						                                       		MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, browser.Url.AbsoluteUri);
						                                       	} catch {
						                                       		MainVariables.ScrapData = MainVariables.MatchString;
						                                       	}
						                                       }));
						// The resolved link joins the follow list chosen by FollowNumber; a number
						// with no matching list throws here, and the catch drops the link.
						MainVariables.FollowLinks[MainVariables.FollowNumber - 1].Add(MainVariables.ScrapData);
					} catch (Exception) {
					}
				} else if (MainVariables.CaptureType == "MULTIPLE") {
					try {
						MainVariables.MatchString = Regex.Match(ScrapElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
						if (MainVariables.MatchString == "" || MainVariables.MatchString == null) {
							MatchCollection AnchorMatches = Regex.Matches(ScrapElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
							foreach (Match AnchorMatch in AnchorMatches) {
								MainVariables.MatchString += AnchorMatch.Value;
								break;
							}
						}
						MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
						dataGridView1.Invoke(new MethodInvoker(delegate {
						                                       	try {
						                                       		MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, browser.Url.AbsoluteUri);
						                                       	} catch {
						                                       	}
						                                       }));
					} catch (Exception) {
					}
					// A new page address joins MainUrls and the refreshed ArrayUrl, which extends
					// MinedData's loop; addresses already listed are skipped.
					if (!MainVariables.MainUrls.Contains(MainVariables.ScrapData)) {
						MainVariables.MainUrls.Add(MainVariables.ScrapData);
						ArrayUrl = MainVariables.MainUrls.ToArray();
					}
				}
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		Application.DoEvents();
				                                       		IsMinePause();
				                                       		// ApplyRegEx trims first. The URL, number and email
				                                       		// filters then each replace ScrapData with their
				                                       		// matches joined by two spaces. A null or blank
				                                       		// result becomes "N/A".
				                                       		if (MainVariables.CaptureType != "FOLLOW" && MainVariables.CaptureType != "MULTIPLE" && MainVariables.CaptureType != "CLICK") {
				                                       			ApplyRegEx();
				                                       			CaptureUrl();
				                                       			CaptureNumber();
				                                       			CaptureEmail();
				                                       			if (MainVariables.ScrapData == null) {
				                                       				MainVariables.ScrapData = "N/A";
				                                       			} else if (MainVariables.ScrapData.Trim() == "") {
				                                       				MainVariables.ScrapData = "N/A";
				                                       			}
				                                       			// Row-by-row placement: the values go across one
				                                       			// row, and after ColumnName.columnCount of them
				                                       			// index moves to the next row. With three columns,
				                                       			// the first three values fill row 0 and the fourth
				                                       			// starts row 1.
				                                       			if (next == false) {
				                                       				dataGridView1.Rows[index].Cells[MainVariables.ColumnName].Value = MainVariables.ScrapData;
				                                       				dataGridView1.CurrentCell = dataGridView1[MainVariables.ColumnName, index];
				                                       				dataGridView1.Rows[index].HeaderCell.Value = (index + 1).ToString();
				                                       				indexColumn += 1;
				                                       				if (ColumnName.columnCount == indexColumn) {
				                                       					index += 1;
				                                       					indexColumn = 0;
				                                       				}
				                                       				rowsCountAsc++;
				                                       			} else {
				                                       				//add a new row when required
				                                       				while (dataGridView1.Rows.Count - 1 <= MainVariables.IndexNumber) {
				                                       					dataGridView1.Rows.Add();
				                                       				}
				                                       				dataGridView1.Rows[MainVariables.IndexNumber].Cells[MainVariables.ColumnName].Value = MainVariables.ScrapData;
				                                       				dataGridView1.CurrentCell = dataGridView1[MainVariables.ColumnName, MainVariables.IndexNumber];
				                                       				dataGridView1.Rows[MainVariables.IndexNumber].HeaderCell.Value = (MainVariables.IndexNumber + 1).ToString();
				                                       				
				                                       				// When following, the row stays put, so each
				                                       				// followed page gets one row; otherwise each element
				                                       				// moves one row down.
				                                       				if (MainVariables.FollowFlag == false) {
				                                       					MainVariables.IndexNumber = MainVariables.IndexNumber + 1;
				                                       				}
				                                       				rowsCountAsc++;
				                                       			}
				                                       		}
				                                       	} catch {
				                                       	}
				                                       }));
				
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Keeps only phone-like runs: a digit or plus, then digits or separators, ending in three
		/// digits. "Call +1 (555) 123-4567 now" gives "+1 (555) 123-4567" followed by two spaces.
		/// It runs after CaptureUrl, so with both on it searches the URLs already extracted.
		/// </summary>
		void CaptureNumber()
		{
			try {
				if (MainVariables.CaptureNumber == true && MainVariables.ScrapData != null && MainVariables.ScrapData != "") {
					MatchCollection uriMatches = Regex.Matches(MainVariables.ScrapData, @"[0-9\+]+[0-9\-\(\)\+\/\ \;]+[0-9][0-9][0-9]");
					MainVariables.ScrapData = "";
					foreach (Match uriMatch in uriMatches) {
						MainVariables.ScrapData += uriMatch.Value + "  ";
					}
					if (MainVariables.ScrapData.Trim() == "") {
						MainVariables.ScrapData = "N/A";
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		void CaptureUrl()
		{
			try {
				if (MainVariables.CaptureURL == true && MainVariables.ScrapData != null && MainVariables.ScrapData != "") {
					MatchCollection uriMatches = Regex.Matches(MainVariables.ScrapData, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
					MainVariables.ScrapData = "";
					foreach (Match uriMatch in uriMatches) {
						MainVariables.ScrapData += uriMatch.Value + "  ";
					}
					if (MainVariables.ScrapData.Trim() == "") {
						MainVariables.ScrapData = "N/A";
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		void CaptureEmail()
		{
			try {
				if (MainVariables.CaptureEmail == true && MainVariables.ScrapData != null && MainVariables.ScrapData != "") {
					MatchCollection uriMatches = Regex.Matches(MainVariables.ScrapData, @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})");
					MainVariables.ScrapData = "";
					foreach (Match uriMatch in uriMatches) {
						MainVariables.ScrapData += uriMatch.Value + "  ";
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Writes the grid to AutoSaveFileLoc through savethread and pumps messages until the write
		/// finishes. It returns early when auto-save is off, when the user is unregistered, or when
		/// the grid holds only the new-row placeholder. Callers reset rowsCountAsc themselves.
		/// </summary>
		void CheckAutoSave()
		{
			if (setting.InvokeRequired) {
				setting.Invoke(new MethodInvoker(delegate {
				                                 	if (frmSettings.autoSave == false) {
				                                 	}
				                                 }));
			} else if (frmSettings.autoSave == false) {
				return;
			}
			//check for non verified
			if (GlobalVariables.IsRegistered == false) {
				return;
			}
			//check for blank row addition
			if (dataGridView1.Rows.Count <= 1) {
				return;
			}
			dataGridView1.Invoke(new MethodInvoker(delegate {
			                                       	try {
			                                       		StatusLabel.Text = frmMain.lstAlertBox.Items[59].ToString();
			                                       	} catch {
			                                       	}
			                                       }));
			Application.DoEvents();
			try {
				// An empty auto-save location means nothing is written, and no dialog is shown.
				if ((AutoSaveFileLoc == "" || AutoSaveFileLoc == null) == false) {
					Filename = AutoSaveFileLoc;
					savethread.RunWorkerAsync();
					while (savethread.IsBusy) {
						Application.DoEvents();
					}
				}
			} catch {
				// A failure to start the save worker shows a message instead of ending the run.
				Nobugz.PatchMsgBox(new string[] {
				                   	frmMain.lstAlertBox.Items[10].ToString()
				                   });
				MessageBox.Show(frmMain.lstAlertBox.Items[30].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			} finally {
				
				GlobalVariables.IsBusy = false;
			}
		}
		
		/// <summary>
		/// Runs on the UI thread. When timerPause has raised FireAutoPause, it starts the pause
		/// countdown, disables the Pause button and pumps messages until timerPauseFor clears the
		/// flag or Stop is pressed, then restarts the run timer for the next cycle. The pause
		/// therefore begins at the next scraped element rather than on the exact tick.
		/// </summary>
		void AutoPauseProcess()
		{
			try {
				dataGridView1.Invoke(new MethodInvoker(delegate {
				                                       	try {
				                                       		CheckPause = false;
				                                       		if (FireAutoPause == true) {
				                                       			timerPauseFor.Start();
				                                       			CheckPause = true;
				                                       			lblAutoPause.ForeColor = Color.DarkGreen;
				                                       		}
				                                       		while (FireAutoPause == true) {
				                                       			btn_pause.Enabled = false;
				                                       			StatusLabel.Text = frmMain.lstAlertBox.Items[60].ToString() + timeElapsed.ToString();
				                                       			Application.DoEvents();
				                                       			if (StopMine == true) {
				                                       				break;
				                                       			}
				                                       		}
				                                       		if (FireAutoPause == false && CheckPause == true) {
				                                       			btn_pause.Enabled = true;
				                                       			timerPause.Start();
				                                       			lblAutoPause.ForeColor = Color.Black;
				                                       		}
				                                       	} catch {
				                                       	}
				                                       }));
			} catch {
			}
		}
		
		public string ToAbsoluteUrl(string relativeUrl, string mainuri)
		{
			Uri baseUri = new Uri(mainuri);
			Uri AbsoluteUri = new Uri(baseUri, relativeUrl);
			return AbsoluteUri.ToString();
		}
		
		/// <summary>
		/// Shows the auto-pause and auto-save settings that SettingLoad read, as ON in black or OFF
		/// in red.
		/// </summary>
		void chkOnOff()
		{
			try {
				if (AutoPause == true) {
					lblAutoPause.Text = "ON";
					lblAutoPause.ForeColor = Color.Black;
				} else {
					lblAutoPause.Text = "OFF";
					lblAutoPause.ForeColor = Color.DarkRed;
				}
				if (AutoSave == true) {
					lblAutoSave.Text = "ON";
					lblAutoSave.ForeColor = Color.Black;
				} else {
					lblAutoSave.Text = "OFF";
					lblAutoSave.ForeColor = Color.Red;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Sends a URL that asks for a new window to BrowserNavigation instead, which loads it in
		/// the embedded browser and waits as usual.
		/// </summary>
		void axBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
		{
			BrowserNavigation(bstrUrl);
		}
		
		//Wait Method
		void wait()
		{
			Thread.Sleep(10000);
		}
		
		/// <summary>
		/// Unregistered users get a read-only grid with clipboard copy turned off; registered users
		/// can edit, and copies include the header text.
		/// </summary>
		void CheckRegOnLoad()
		{
			try {
				if (GlobalVariables.IsRegistered == false) {
					dataGridView1.ReadOnly = true;
					dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
				} else {
					dataGridView1.ReadOnly = false;
					dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Reads the AutoSave, AutoPause and Timeout sections of the settings file; if a section
		/// appears more than once, the last node wins. A missing file or Timeout section gives 60
		/// and 5 seconds, and a bad Timeout value falls back on its own. A bad value in the other
		/// two sections throws to the outer catch, which shows the error and skips the sections
		/// after it.
		/// </summary>
		void SettingLoad()
		{
			try {
				if (File.Exists(MainVariables.SettingXml)) {
					xmlDoc.Load(MainVariables.SettingXml);
					XmlNodeList xmlNodelist = xmlDoc.SelectNodes("/Setting/Info/AutoSave");
					foreach (XmlNode xx in xmlNodelist) {
						AutoSave = Convert.ToBoolean(xx["Checked"].InnerText);
						AfterRecord = Convert.ToInt32(xx["AfterRecord"].InnerText);
						AutoSaveFileLoc = xx["SaveFile"].InnerText;
					}
					xmlNodelist = xmlDoc.SelectNodes("/Setting/Info/AutoPause");
					foreach (XmlNode AP in xmlNodelist) {
						AutoPause = Convert.ToBoolean(AP["Checked"].InnerText);
						PauseAfter = Convert.ToInt32(AP["PauseAfter"].InnerText);
						PauseFor = Convert.ToInt32(AP["PauseFor"].InnerText);
					}
					xmlNodelist = xmlDoc.SelectNodes("/Setting/Info/Timeout");
					if (xmlNodelist.Count == 0) {
						BrowserTimeOut = 60;
						AjaxTimeOut = 5;
					}
					foreach (XmlNode xx in xmlNodelist) {
						try {
							BrowserTimeOut = Convert.ToInt32(xx["Browser"].InnerText);
						} catch {
							BrowserTimeOut = 60;
						}
						
						try {
							AjaxTimeOut = Convert.ToInt32(xx["Ajax"].InnerText);
						} catch {
							AjaxTimeOut = 5;
						}
					}
				} else {
					BrowserTimeOut = 60;
					AjaxTimeOut = 5;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Settings are loaded before chkOnOff, so the ON/OFF labels show the loaded values.
		/// </summary>
		void frmMine_Load(object sender, EventArgs e)
		{
			SettingLoad();
			CheckRegOnLoad();
			chkOnOff();
		}
		
		void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try {
				// The branches do nothing; page loads are detected by polling ReadyState in
				// BrowserNavigation.
				if (e.Url.Equals(browser.Url) || browser.ReadyState == WebBrowserReadyState.Complete) {
					if (browser.ReadyState == WebBrowserReadyState.Complete) {
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Asks for a format through saveoption, which leaves GlobalVariables.filetype empty, "csv"
		/// or "txt"; an empty value skips the file dialog and nothing is saved. A cancelled file
		/// dialog gives an empty FileName, which is also skipped. A grid holding only the new-row
		/// placeholder returns at once.
		/// </summary>
		void Save()
		{
			try {
				if (dataGridView1.Rows.Count <= 1) {
					return;
				}
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				
				saveoption saveop = new saveoption();
				saveop.ShowDialog();
				saveop.Dispose();
				if (GlobalVariables.filetype != "") {
					saveFileDialog.FileName = "";
					if (GlobalVariables.filetype == "csv") {
						saveFileDialog.Filter = "CSV Files(*.csv)|*." + GlobalVariables.filetype;
					} else if (GlobalVariables.filetype == "txt") {
						saveFileDialog.Filter = "Text Files(*.txt)|*." + GlobalVariables.filetype;
					}
					saveFileDialog.ShowDialog();
					Filename = saveFileDialog.FileName;
				} else {
					Filename = "";
				}
				try {
					if (Filename != "" && Filename != null) {
						savethread.RunWorkerAsync();
						while (savethread.IsBusy) {
							Application.DoEvents();
						}
					}
				} catch {
					Nobugz.PatchMsgBox(new string[] {
					                   	frmMain.lstAlertBox.Items[10].ToString()
					                   });
					MessageBox.Show(frmMain.lstAlertBox.Items[31].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} finally {
					// Always runs, so the shared Filename never carries a path into a later
					// auto-save.
					GlobalVariables.IsBusy = false;
					Filename = "";
				}
			} catch (Exception) {
			}
		}
		
		/// <summary>
		/// Runs on savethread. The grid is read on the UI thread through panel6.Invoke and written
		/// to Filename, replacing any existing file. Each name or value has commas, tabs, CR and LF
		/// turned into spaces and is followed by a comma; lines end in "\n" only, so two columns
		/// give the header "Title,Price," and the placeholder row is left out. .txt and .csv
		/// produce the same text; any other extension writes nothing.
		/// </summary>
		void savethread_DoWork(object sender, DoWorkEventArgs e)
		{
			FileStream fs = null;
			StreamWriter sw = null;
			try {
				FileInfo fi = new FileInfo(Filename);
				if (fi.Extension == ".txt") {
					fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
					sw = new StreamWriter(fs);
					panel6.Invoke(new MethodInvoker(delegate {
					                                	try {
					                                		foreach (DataGridViewColumn col in dataGridView1.Columns) {
					                                			string name = col.Name;
					                                			
					                                			name = name.Replace(',', ' ');
					                                			name = name.Replace('\t', ' ');
					                                			name = name.Replace('\n', ' ');
					                                			name = name.Replace('\r', ' ');
					                                			sw.Write(name);
					                                			sw.Write(",");
					                                		}
					                                		sw.Write("\n");
					                                		int rows = dataGridView1.Rows.Count - 1;
					                                		for (int iCntRows = 0; iCntRows < rows; iCntRows++) {
					                                			int cols = dataGridView1.Rows[iCntRows].Cells.Count;
					                                			for (int iCntCols = 0; iCntCols < cols; iCntCols++) {
					                                				string value = "";
					                                				if (dataGridView1.Rows[iCntRows].Cells[iCntCols].Value != null) {
					                                					value = dataGridView1.Rows[iCntRows].Cells[iCntCols].Value.ToString();
					                                					value = value.Replace(',', ' ');
					                                					value = value.Replace('\t', ' ');
					                                					value = value.Replace('\n', ' ');
					                                					value = value.Replace('\r', ' ');
					                                				}
					                                				sw.Write(value);
					                                				sw.Write(",");
					                                			}
					                                			sw.Write("\n");
					                                		}
					                                	} catch {
					                                	}
					                                }));
				} else if (fi.Extension == ".csv") {
					try {
						fs = new FileStream(Filename, FileMode.Create, FileAccess.Write);
						sw = new StreamWriter(fs);
						panel6.Invoke(new MethodInvoker(delegate {
						                                	try {
						                                		foreach (DataGridViewColumn col in dataGridView1.Columns) {
						                                			string name = col.Name;
						                                			name = name.Replace(',', ' ');
						                                			name = name.Replace('\t', ' ');
						                                			name = name.Replace('\n', ' ');
						                                			name = name.Replace('\r', ' ');
						                                			sw.Write(name);
						                                			sw.Write(",");
						                                		}
						                                		sw.Write("\n");
						                                		int rows = dataGridView1.Rows.Count - 1;
						                                		for (int iCntRows = 0; iCntRows < rows; iCntRows++) {
						                                			int cols = dataGridView1.Rows[iCntRows].Cells.Count;
						                                			for (int iCntCols = 0; iCntCols < cols; iCntCols++) {
						                                				string value = "";
						                                				if (dataGridView1.Rows[iCntRows].Cells[iCntCols].Value != null) {
						                                					value = dataGridView1.Rows[iCntRows].Cells[iCntCols].Value.ToString();
						                                					value = value.Replace(',', ' ');
						                                					value = value.Replace('\t', ' ');
						                                					value = value.Replace('\n', ' ');
						                                					value = value.Replace('\r', ' ');
						                                				}
						                                				sw.Write(value);
						                                				sw.Write(",");
						                                			}
						                                			sw.Write("\n");
						                                		}
						                                	} catch {
						                                	}
						                                }));
					} catch {
						Nobugz.PatchMsgBox(new string[] {
						                   	frmMain.lstAlertBox.Items[10].ToString()
						                   });
						MessageBox.Show(frmMain.lstAlertBox.Items[15].ToString() + Filename + frmMain.lstAlertBox.Items[44].ToString(), frmMain.lstAlertBox.Items[0].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				fi = null;
			} finally {
				try {
					sw.Close();
					sw = null;
					fs.Close();
					fs = null;
				} catch {
				}
			}
		}
		void btn_export_Click(object sender, EventArgs e)
		{
			try {
				
				Save();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Counts the run period down once a second; auto-pause fires when the count drops below 2,
		/// so 600 fires after 599 ticks. The timer then stops and reloads its count, and
		/// AutoPauseProcess restarts it once the pause is over.
		/// </summary>
		void timerPause_Tick(object sender, EventArgs e)
		{
			timeReset--;
			if (timeReset < 2) {
				FireAutoPause = true;
				timerPause.Stop();
				timeReset = PauseAfter * 60;
			}
		}
		
		/// <summary>
		/// Counts the pause down in the same way, then clears FireAutoPause, which releases the
		/// loop in AutoPauseProcess, and reloads the count for the next pause.
		/// </summary>
		void timerPauseFor_Tick(object sender, EventArgs e)
		{
			timeElapsed = timeElapsed - 1;
			if (timeElapsed < 2) {
				FireAutoPause = false;
				timerPauseFor.Stop();
				timeElapsed = PauseFor * 60;
			}
		}
		
		void Time_Out_Tick(object sender, EventArgs e)
		{
			TimeOutCounter = TimeOutCounter - 1;
			TimeElapsedCounter = TimeElapsedCounter + 1;
		}
		
		/// <summary>
		/// Asks once for confirmation. Yes stops any run so the worker loops exit; No cancels the
		/// close. If the dialog itself throws, the form closes anyway.
		/// </summary>
		void frmMine_FormClosing(object sender, FormClosingEventArgs e)
		{
			
			if (closeit == false) {
				try {
					Nobugz.PatchMsgBox(new string[] {
					                   	frmMain.lstAlertBox.Items[11].ToString(),
					                   	frmMain.lstAlertBox.Items[12].ToString()
					                   });
					if (MessageBox.Show(frmMain.lstAlertBox.Items[61].ToString(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
						closeit = true;
						try {
							ToggleStop();
						} catch {
						}
					} else {
						e.Cancel = true;
					}
				} catch {
				}
			}
		}
		
		/// <summary>
		/// Despite its name, no regular expression is used: RegEXString is a literal marker.
		/// Without a leading "*", the text before the marker and the marker itself are removed, so
		/// "Now Price: 12" with "Price:" gives " 12". With a leading "*", the text from the marker
		/// on is dropped, so "12 USD total" with "*USD" gives "12 ".
		/// </summary>
		void ApplyRegEx()
		{
			try {
				if (MainVariables.RegEXString.Length > 0 && MainVariables.ScrapData != null) {
					string tmpStr = MainVariables.ScrapData;
					int starIndex = MainVariables.RegEXString.IndexOf("*");
					int keyIndex = tmpStr.IndexOf(MainVariables.RegEXString.Replace("*", ""));
					if (starIndex == 0) {
						if (keyIndex >= 0) {
							tmpStr = tmpStr.Substring(0, keyIndex);
						}
						tmpStr = tmpStr.Replace(MainVariables.RegEXString, "");
					} else {
						if (keyIndex > 0) {
							tmpStr = tmpStr.Remove(0, keyIndex);
						}
						tmpStr = tmpStr.Replace(MainVariables.RegEXString.Replace("*", ""), "");
					}
					MainVariables.ScrapData = tmpStr;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		/// <summary>
		/// Set once BG_Download_DoWork has shown its unregistered message, so later images in the
		/// same run return silently; MinedData clears it at the start.
		/// </summary>
		bool trial = false;
		/// <summary>
		/// Runs on the BG_Download worker thread. It tries the address as captured, then tries
		/// again after completing it with maintainURL; both failures are ignored. A later image
		/// with the same file name replaces the earlier one in ImageSaveLoc.
		/// </summary>
		void BG_Download_DoWork(object sender, DoWorkEventArgs e)
		{
			
			if (trial == true) {
				return;
			}
			if (GlobalVariables.IsRegistered == false) {
				Nobugz.PatchMsgBox(new string[] {
				                   	frmMain.lstAlertBox.Items[10].ToString()
				                   });
				MessageBox.Show(frmMain.lstAlertBox.Items[17].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				trial = true;
				return;
			}
			try {
				using (WebClient Client = new WebClient()) {
					if (MainVariables.MatchString != "" && ImageSaveLoc != "") {
						try {
							Client.DownloadFile(MainVariables.MatchString, ImageSaveLoc + "\\" + DownloadFileName);
						} catch {
							try {
								string tempStr = maintainURL(MainVariables.MatchString);
								Client.DownloadFile(tempStr, ImageSaveLoc + "\\" + DownloadFileName);
							} catch {
							}
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		void adrBar_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// These three click handlers only move keyboard focus to the grid.
			dataGridView1.Focus();
			dataGridView1.Select();
		}
		
		void panel6_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView1.Focus();
			dataGridView1.Select();
		}
		
		void adrBar_MouseClick(object sender, MouseEventArgs e)
		{
			dataGridView1.Focus();
			dataGridView1.Select();
		}
		
		void toolStripButton4_Click(object sender, EventArgs e)
		{
			try {
				
				Save();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Before each run, the auto-save flag, threshold text and target file are reread from the
		/// settings file. The handler does not return until the run ends; it pumps messages so that
		/// Pause and Stop still work.
		/// </summary>
		void btn_startConfig_Click_1(object sender, System.EventArgs e)
		{
			
			if (File.Exists(MainVariables.SettingXml)) {
				xmlDoc.Load(MainVariables.SettingXml);
				XmlNodeList xmlNodelist = xmlDoc.SelectNodes("/Setting/Info/AutoSave");
				foreach (XmlNode xx in xmlNodelist) {
					frmSettings.autoSave = Convert.ToBoolean(xx["Checked"].InnerText);
					afterRecordText = xx["AfterRecord"].InnerText;
					AutoSaveFileLoc = xx["SaveFile"].InnerText;
				}
			}
			if (next == false) {
				
				StatusLabel.Text = "Idle!";
				ToggleStart();
				// Copy path: the thread runs addlistFun, and the wait ends when that thread ends.
				Thread dataMine = new Thread(new ThreadStart(this.addlistFun));
				dataMine.Start();
				while (dataMine.IsAlive) {
					Application.DoEvents();
				}
				btn_export.Enabled = true;
				pagecounter.Enabled = true;
				chk_boxnumberofpages.Enabled = true;
				StatusLabel.Text = frmMain.lstAlertBox.Items[57].ToString();
			} else {
				try {
					ToggleStart();
					CheckAutopause();
					// IsBusy is set before the thread starts, so the wait below cannot end before
					// MinedData begins; MinedData's finally clears it.
					GlobalVariables.IsBusy = true;
					DataMine = new Thread(new ThreadStart(this.MinedData));
					DataMine.Start();
					while (GlobalVariables.IsBusy == true) {
						Application.DoEvents();
					}
				} catch (Exception ex) {
					
					MessageBox.Show(ex.Message + ex.StackTrace);
				}
			}
		}
		
		void btn_pause_Click_1(object sender, EventArgs e)
		{
			TogglePause();
		}
		
		void btn_stopmine_Click_1(object sender, EventArgs e)
		{
			ToggleStop();
		}
		
		void chk_boxnumberofpages_CheckedChanged_1(object sender, EventArgs e)
		{
			try {
				
				// A cleared checkbox enables the page limit, which MinedData then applies; a
				// checked one disables it, and every URL is visited.
				if (chk_boxnumberofpages.Checked == false) {
					
					pagecounter.Enabled = true;
				} else {
					pagecounter.Enabled = false;
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
	}
}
