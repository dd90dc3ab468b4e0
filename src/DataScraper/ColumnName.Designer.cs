namespace DataScraper
{
	partial class ColumnName
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txt_columnName = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Column name:";
			// 
			// txt_columnName
			// 
			this.txt_columnName.Location = new System.Drawing.Point(100, 12);
			this.txt_columnName.Name = "txt_columnName";
			this.txt_columnName.Size = new System.Drawing.Size(180, 20);
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(124, 44);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(205, 44);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// ColumnName
			// 
			this.AcceptButton = this.btn_ok;
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(292, 79);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_columnName);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Column Name";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox txt_columnName;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
	}
}
