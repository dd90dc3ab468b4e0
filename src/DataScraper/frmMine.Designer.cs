using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace DataScraper
{
	partial class frmMine
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMine));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.labelStat1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblAutoPause = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblAutoSave = new System.Windows.Forms.ToolStripStatusLabel();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btn_startConfig = new System.Windows.Forms.ToolStripButton();
			this.btn_pause = new System.Windows.Forms.ToolStripButton();
			this.btn_stopmine = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_export = new System.Windows.Forms.ToolStripButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pagecounter = new System.Windows.Forms.NumericUpDown();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chk_boxnumberofpages = new System.Windows.Forms.CheckBox();
			this.savethread = new System.ComponentModel.BackgroundWorker();
			this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
			this.timerPause = new System.Windows.Forms.Timer(this.components);
			this.timerPauseFor = new System.Windows.Forms.Timer(this.components);
			this.Time_Out = new System.Windows.Forms.Timer(this.components);
			this.BG_Download = new System.ComponentModel.BackgroundWorker();
			this.browser = new System.Windows.Forms.WebBrowser();
			this.tableLayoutPanel1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pagecounter)).BeginInit();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                                 this.labelStat1,
			                                 this.StatusLabel,
			                                 this.toolStripStatusLabel1,
			                                 this.lblAutoPause,
			                                 this.toolStripStatusLabel3,
			                                 this.lblAutoSave});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// labelStat1
			// 
			this.labelStat1.Name = "labelStat1";
			resources.ApplyResources(this.labelStat1, "labelStat1");
			// 
			// StatusLabel
			// 
			resources.ApplyResources(this.StatusLabel, "StatusLabel");
			this.StatusLabel.ForeColor = System.Drawing.Color.Black;
			this.StatusLabel.Name = "StatusLabel";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// lblAutoPause
			// 
			resources.ApplyResources(this.lblAutoPause, "lblAutoPause");
			this.lblAutoPause.ForeColor = System.Drawing.Color.Black;
			this.lblAutoPause.Name = "lblAutoPause";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
			// 
			// lblAutoSave
			// 
			resources.ApplyResources(this.lblAutoSave, "lblAutoSave");
			this.lblAutoSave.ForeColor = System.Drawing.Color.Black;
			this.lblAutoSave.Name = "lblAutoSave";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.Name = "dataGridView1";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = "1";
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.toolStrip1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// toolStrip1
			// 
			this.toolStrip1.AllowItemReorder = true;
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                               this.btn_startConfig,
			                               this.btn_pause,
			                               this.btn_stopmine,
			                               this.toolStripSeparator1,
			                               this.btn_export});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Stretch = true;
			// 
			// btn_startConfig
			// 
			resources.ApplyResources(this.btn_startConfig, "btn_startConfig");
			this.btn_startConfig.Name = "btn_startConfig";
			this.btn_startConfig.Click += new System.EventHandler(this.btn_startConfig_Click_1);
			// 
			// btn_pause
			// 
			resources.ApplyResources(this.btn_pause, "btn_pause");
			this.btn_pause.Name = "btn_pause";
			this.btn_pause.Click += new System.EventHandler(this.btn_pause_Click_1);
			// 
			// btn_stopmine
			// 
			resources.ApplyResources(this.btn_stopmine, "btn_stopmine");
			this.btn_stopmine.Name = "btn_stopmine";
			this.btn_stopmine.Click += new System.EventHandler(this.btn_stopmine_Click_1);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btn_export
			// 
			resources.ApplyResources(this.btn_export, "btn_export");
			this.btn_export.Name = "btn_export";
			this.btn_export.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.panel6);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.pagecounter);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// pagecounter
			// 
			this.pagecounter.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pagecounter, "pagecounter");
			this.pagecounter.Minimum = new decimal(new int[] {
			                                       1,
			                                       0,
			                                       0,
			                                       0});
			this.pagecounter.Name = "pagecounter";
			this.pagecounter.ReadOnly = true;
			this.pagecounter.Value = new decimal(new int[] {
			                                     2,
			                                     0,
			                                     0,
			                                     0});
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel7);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// panel7
			// 
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.chk_boxnumberofpages);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// chk_boxnumberofpages
			// 
			resources.ApplyResources(this.chk_boxnumberofpages, "chk_boxnumberofpages");
			this.chk_boxnumberofpages.Checked = true;
			this.chk_boxnumberofpages.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_boxnumberofpages.Name = "chk_boxnumberofpages";
			this.chk_boxnumberofpages.UseVisualStyleBackColor = true;
			this.chk_boxnumberofpages.CheckedChanged += new System.EventHandler(this.chk_boxnumberofpages_CheckedChanged_1);
			// 
			// savethread
			// 
			this.savethread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.savethread_DoWork);
			// 
			// directorySearcher1
			// 
			this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
			this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
			this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
			// 
			// timerPause
			// 
			this.timerPause.Interval = 1000;
			this.timerPause.Tick += new System.EventHandler(this.timerPause_Tick);
			// 
			// timerPauseFor
			// 
			this.timerPauseFor.Interval = 1000;
			this.timerPauseFor.Tick += new System.EventHandler(this.timerPauseFor_Tick);
			// 
			// Time_Out
			// 
			this.Time_Out.Interval = 1000;
			this.Time_Out.Tick += new System.EventHandler(this.Time_Out_Tick);
			// 
			// BG_Download
			// 
			this.BG_Download.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BG_Download_DoWork);
			// 
			// browser
			// 
			resources.ApplyResources(this.browser, "browser");
			this.browser.Name = "browser";
			this.browser.ScriptErrorsSuppressed = true;
			this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
			// 
			// frmMine
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.browser);
			this.Name = "frmMine";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMine_FormClosing);
			this.Load += new System.EventHandler(this.frmMine_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pagecounter)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel labelStat1;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.ComponentModel.BackgroundWorker savethread;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.DirectoryServices.DirectorySearcher directorySearcher1;
		private System.Windows.Forms.Timer timerPause;
		private System.Windows.Forms.Timer timerPauseFor;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lblAutoPause;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lblAutoSave;
		private System.Windows.Forms.Timer Time_Out;
		private System.Windows.Forms.WebBrowser browser;
		private System.ComponentModel.BackgroundWorker BG_Download;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btn_startConfig;
		private System.Windows.Forms.ToolStripButton btn_pause;
		private System.Windows.Forms.ToolStripButton btn_stopmine;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btn_export;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.NumericUpDown pagecounter;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox chk_boxnumberofpages;
	}
}
