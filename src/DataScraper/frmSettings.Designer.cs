namespace DataScraper
{
	partial class frmSettings
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		internal void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmSettings
			// 
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Name = "frmSettings";
			this.Text = "Settings";
			this.ResumeLayout(false);
		}
	}
}
