namespace DataScraper
{
	partial class saveoption
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		void InitializeComponent()
		{
			this.lbl_prompt = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.csv = new System.Windows.Forms.RadioButton();
			this.savebtn = new System.Windows.Forms.Button();
			this.cancelbtn = new System.Windows.Forms.Button();
			this.grp_type = new System.Windows.Forms.GroupBox();
			this.grp_type.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_prompt
			// 
			this.lbl_prompt.Location = new System.Drawing.Point(12, 9);
			this.lbl_prompt.Name = "lbl_prompt";
			this.lbl_prompt.Size = new System.Drawing.Size(268, 20);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(15, 32);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(265, 20);
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Save all rows to a new file";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.Radio1CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(15, 54);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(265, 20);
			this.radioButton2.Text = "Save in the file of the open data save";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.Radio2CheckedChanged);
			// 
			// csv
			// 
			this.csv.Checked = true;
			this.csv.Location = new System.Drawing.Point(10, 18);
			this.csv.Name = "csv";
			this.csv.Size = new System.Drawing.Size(100, 20);
			this.csv.TabStop = true;
			this.csv.Text = "CSV";
			// 
			// grp_type
			// 
			this.grp_type.Controls.Add(this.csv);
			this.grp_type.Location = new System.Drawing.Point(15, 80);
			this.grp_type.Name = "grp_type";
			this.grp_type.Size = new System.Drawing.Size(265, 45);
			this.grp_type.Text = "File type";
			// 
			// savebtn
			// 
			this.savebtn.Location = new System.Drawing.Point(124, 135);
			this.savebtn.Name = "savebtn";
			this.savebtn.Size = new System.Drawing.Size(75, 23);
			this.savebtn.Text = "Save";
			this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
			// 
			// cancelbtn
			// 
			this.cancelbtn.Location = new System.Drawing.Point(205, 135);
			this.cancelbtn.Name = "cancelbtn";
			this.cancelbtn.Size = new System.Drawing.Size(75, 23);
			this.cancelbtn.Text = "Cancel";
			this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
			// 
			// saveoption
			// 
			this.AcceptButton = this.savebtn;
			this.CancelButton = this.cancelbtn;
			this.ClientSize = new System.Drawing.Size(292, 170);
			this.Controls.Add(this.lbl_prompt);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.grp_type);
			this.Controls.Add(this.savebtn);
			this.Controls.Add(this.cancelbtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "saveoption";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.saveoption_Load);
			this.grp_type.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		void SetText(string title, string prompt)
		{
			this.Text = title;
			this.lbl_prompt.Text = prompt;
		}
		
		bool savein = false;
		System.Windows.Forms.Form savefrm;
		frmSettings sets;
		private System.Windows.Forms.Label lbl_prompt;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton csv;
		private System.Windows.Forms.GroupBox grp_type;
		private System.Windows.Forms.Button savebtn;
		private System.Windows.Forms.Button cancelbtn;
	}
}
