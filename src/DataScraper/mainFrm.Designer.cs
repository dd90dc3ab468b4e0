namespace DataScraper
{
	partial class mainFrm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		void InitializeComponent()
		{
			this.pnl_address = new System.Windows.Forms.Panel();
			this.lbl_url = new System.Windows.Forms.Label();
			this.txt_url = new System.Windows.Forms.TextBox();
			this.btn_go = new System.Windows.Forms.Button();
			this.btn_mine = new System.Windows.Forms.Button();
			this.btn_mineList = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.browser = new System.Windows.Forms.WebBrowser();
			lstListview = new System.Windows.Forms.ListView();
			this.lstAlertBox = new System.Windows.Forms.ListBox();
			this.pnl_address.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl_address
			// 
			this.pnl_address.Controls.Add(this.txt_url);
			this.pnl_address.Controls.Add(this.lbl_url);
			this.pnl_address.Controls.Add(this.btn_go);
			this.pnl_address.Controls.Add(this.btn_mine);
			this.pnl_address.Controls.Add(this.btn_mineList);
			this.pnl_address.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_address.Name = "pnl_address";
			this.pnl_address.Padding = new System.Windows.Forms.Padding(3);
			this.pnl_address.Size = new System.Drawing.Size(900, 29);
			// 
			// lbl_url
			// 
			this.lbl_url.AutoSize = true;
			this.lbl_url.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl_url.Name = "lbl_url";
			this.lbl_url.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lbl_url.Text = "Address:";
			// 
			// txt_url
			// 
			this.txt_url.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_url.Name = "txt_url";
			// 
			// btn_go
			// 
			this.btn_go.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_go.Name = "btn_go";
			this.btn_go.Size = new System.Drawing.Size(75, 23);
			this.btn_go.Text = "Go";
			this.btn_go.Click += new System.EventHandler(this.btn_go_Click);
			// 
			// btn_mine
			// 
			this.btn_mine.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_mine.Name = "btn_mine";
			this.btn_mine.Size = new System.Drawing.Size(75, 23);
			this.btn_mine.Text = "Mine";
			this.btn_mine.Click += new System.EventHandler(this.btn_mine_Click);
			// 
			// btn_mineList
			// 
			this.btn_mineList.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_mineList.Name = "btn_mineList";
			this.btn_mineList.Size = new System.Drawing.Size(75, 23);
			this.btn_mineList.Text = "Mine list";
			this.btn_mineList.Click += new System.EventHandler(this.btn_mineList_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.browser);
			this.splitContainer1.Panel2.Controls.Add(lstListview);
			this.splitContainer1.SplitterDistance = 350;
			// 
			// browser
			// 
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.Name = "browser";
			this.browser.ScriptErrorsSuppressed = true;
			this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
			// 
			// lstListview
			// 
			lstListview.Dock = System.Windows.Forms.DockStyle.Fill;
			lstListview.FullRowSelect = true;
			lstListview.GridLines = true;
			lstListview.Name = "lstListview";
			lstListview.View = System.Windows.Forms.View.Details;
			// 
			// lstAlertBox
			// 
			this.lstAlertBox.Items.AddRange(new object[] {
			                               "Data Scraper",
			                               "",
			                               "Save Option",
			                               "Choose how to save the mined data.",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "OK",
			                               "Yes",
			                               "No",
			                               "",
			                               "",
			                               "The file ",
			                               "",
			                               "Downloading images needs a registered copy.",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "The data could not be auto-saved.",
			                               "The data could not be saved.",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "",
			                               " could not be written.",
			                               "",
			                               "",
			                               "",
			                               "",
			                               "Mining stopped.",
			                               "Choose the folder for the images.",
			                               "Loading ",
			                               " (seconds left: ",
			                               "Waiting for the content of ",
			                               " (seconds left: ",
			                               "Paused.",
			                               "",
			                               "Mining finished.",
			                               "Downloading an image...",
			                               "Auto-saving...",
			                               "Auto-paused; seconds left: ",
			                               "Stop mining and close the miner?",
			                               "",
			                               "Opening "});
			this.lstAlertBox.Name = "lstAlertBox";
			this.lstAlertBox.Visible = false;
			// 
			// mainFrm
			// 
			this.AcceptButton = this.btn_go;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.pnl_address);
			this.Controls.Add(this.lstAlertBox);
			this.Name = "mainFrm";
			this.Text = "Web Data Scraper";
			this.pnl_address.ResumeLayout(false);
			this.pnl_address.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Panel pnl_address;
		private System.Windows.Forms.Label lbl_url;
		internal System.Windows.Forms.TextBox txt_url;
		internal System.Windows.Forms.Button btn_go;
		internal System.Windows.Forms.Button btn_mine;
		internal System.Windows.Forms.Button btn_mineList;
		private System.Windows.Forms.SplitContainer splitContainer1;
		internal System.Windows.Forms.WebBrowser browser;
		internal static System.Windows.Forms.ListView lstListview;
		internal System.Windows.Forms.ListBox lstAlertBox;
	}
}
