using System.Windows.Forms;

namespace DataScraper
{
	/// <summary>
	/// Holds whether auto-save is on; the settings themselves live in Setting.xml, which frmMine
	/// reads on load and on every start.
	/// </summary>
	public partial class frmSettings : Form
	{
		internal static bool autoSave = false;
		
		public frmSettings()
		{
			InitializeComponent();
		}
	}
}
