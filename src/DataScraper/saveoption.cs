/*
 * Dialog that Save shows before exporting; its only output is GlobalVariables.filetype, where an
 * empty value makes Save write nothing.
 */
using System;
using System.Windows.Forms;

namespace DataScraper
{
	public partial class saveoption : Form
	{
		public saveoption()
		{
			sets = new frmSettings();
			InitializeComponent();
			savefrm = null;
			// If any open form's title starts with "Data Save", the CSV choice is preselected and
			// filetype is emptied.
			foreach (Form Item in Application.OpenForms)
			{
				bool savein1 = Item.Text.Length >= 9 && Item.Text.Substring(0, 9) == "Data Save";
				if (savein1)
				{
					radioButton2.Checked = true;
					savein = true;
					csv.Checked = true;
					GlobalVariables.filetype = "";
				}
			}
		}
		
		private void cancelbtn_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		private void saveoption_Load(object sender, EventArgs e)
		{
			try {
				sets.InitializeComponent();
				SetText(GlobalVariables.mainFormObj.lstAlertBox.Items[2].ToString(), GlobalVariables.mainFormObj.lstAlertBox.Items[3].ToString());
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		private void savebtn_Click(object sender, EventArgs e)
		{
			try {
				// filetype becomes "csv" only when frmSettings.autoSave is true; otherwise it
				// stays empty and Save skips the export.
				if (sets.InvokeRequired) {
					sets.Invoke(new MethodInvoker(delegate {
					                              	if (frmSettings.autoSave == false) {
					                              		GlobalVariables.filetype = "";
					                              	} else {
					                              		GlobalVariables.filetype = "csv";
					                              	}
					                              }));
				} else if (frmSettings.autoSave == false) {
					GlobalVariables.filetype = "";
				} else {
					GlobalVariables.filetype = "csv";
				}
				Close();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		
		void Radio1CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		void Radio2CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		void SaveButtonEvent()
		{
			
		}
	}
}
