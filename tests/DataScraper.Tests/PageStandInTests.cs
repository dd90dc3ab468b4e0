/*
 * Two miner runs on page files. One checks that an xpath step carrying a class, UL[0][items],
 * selects the list, with one row per LI and "&amp;" read as "&". The other checks that an
 * unreachable file URL ends the run with no rows and the usual finished message.
 */
using System;
using Xunit;

namespace DataScraper.Tests
{
	public class PageStandInTests
	{
		[Fact]
		public void StartFillsOneRowPerListItemFromAPageFile()
		{
			Ui.Run(() => {
				string page = Ui.File("list.html", "<html><body><h1>Fruit</h1><ul class=\"items\"><li>Apple</li><li>Banana &amp; Co</li><li>Cherry</li></ul></body></html>");
				MainVariables.MainUrls.Add(new Uri(page).AbsoluteUri);
				MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", "HTML[0][]\\BODY[0][]\\UL[0][items]\\LI[0][]"));
				frmMine miner = Ui.Miner();
				Ui.Start(miner);
				Assert.Equal(new[] { "Apple", "Banana & Co", "Cherry" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void APageThatCannotBeFetchedEndsTheRun()
		{
			Ui.Run(() => {
				MainVariables.MainUrls.Add("file:///nonexistent/page.html");
				MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", "HTML[0][]\\BODY[0][]\\UL[0][]\\LI[0][]"));
				frmMine miner = Ui.Miner();
				Ui.Start(miner);
				Assert.Empty(Ui.Rows(miner));
				Assert.Equal("Mining finished.", Ui.Get<System.Windows.Forms.ToolStripStatusLabel>(miner, "StatusLabel").Text);
			});
		}
	}
}
