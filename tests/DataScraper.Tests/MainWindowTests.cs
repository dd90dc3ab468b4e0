using System.Windows.Forms;
using Xunit;

namespace DataScraper.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void MineOpensTheMinerWithTheSettingsOnOffStatus()
		{
			Ui.Run(() => {
				Ui.Settings("false", "50", "", "true");
				mainFrm main = new mainFrm();
				main.Show();
				main.btn_mine.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Assert.Equal("ON", Ui.Get<ToolStripStatusLabel>(miner, "lblAutoPause").Text);
				Assert.Equal("OFF", Ui.Get<ToolStripStatusLabel>(miner, "lblAutoSave").Text);
			});
		}
	}
}
