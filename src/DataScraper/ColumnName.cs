using System;
using System.Windows.Forms;

namespace DataScraper
{
	/// <summary>
	/// Asks for the column that a capture fills. OK with a name sets MainVariables.ColumnName and
	/// counts one more column; an empty name is not taken.
	/// </summary>
	public partial class ColumnName : Form
	{
		public static int columnCount = 0;
		
		public ColumnName()
		{
			InitializeComponent();
		}
		
		void btn_ok_Click(object sender, EventArgs e)
		{
			if (txt_columnName.Text.Trim() == "") {
				return;
			}
			MainVariables.ColumnName = txt_columnName.Text.Trim();
			columnCount += 1;
			DialogResult = DialogResult.OK;
		}
		
		void btn_cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
