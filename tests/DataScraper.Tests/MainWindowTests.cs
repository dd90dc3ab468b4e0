/*
 * Drives the main window through whole pick-and-mine flows on the shared UI thread. Each test
 * opens a page file in a mainFrm and queues answers for the capture window and the column-name
 * dialog with Ui.Answer. It then clicks a tree node with Ui.Pick and checks MainVariables.Config
 * and the list view. Many tests then press Mine, find the miner among the open forms and run it
 * with Ui.Start. Answer must be queued before Pick, because the windows the pick opens are served
 * by the timer that Answer starts.
 */
using System;
using System.Reflection;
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
				// The arguments are auto-save "false", after-record "50", no save file and
				// auto-pause "true", so the miner that Mine opens shows auto-pause ON and
				// auto-save OFF.
				Ui.Settings("false", "50", "", "true");
				mainFrm main = new mainFrm();
				main.Show();
				main.btn_mine.PerformClick();
				// Mine hands back no form, so the miner is looked up by type among the open forms.
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Assert.Equal("ON", Ui.Get<ToolStripStatusLabel>(miner, "lblAutoPause").Text);
				Assert.Equal("OFF", Ui.Get<ToolStripStatusLabel>(miner, "lblAutoSave").Text);
			});
		}
		
		/// <summary>
		/// The links are relative, so they resolve against the new temporary folder that Ui.File
		/// writes list.html into.
		/// </summary>
		const string List = "<html><body><ul><li>Apple</li><li>Banana</li><li>Cherry</li></ul><p><a href=\"one.html\">One</a> <a href=\"two.html\">Two</a></p></body></html>";
		
		[Fact]
		public void APickedTextCaptureIsListedAndMinesEveryItem()
		{
			Ui.Run(() => {
				mainFrm main = Ui.Open(Ui.File("list.html", List));
				// The answers act in order: the capture window's text button first, then the
				// column dialog named "Fruit".
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column("Fruit"));
				// Find matches a prefix depth-first, so this hits the first LI node, whose label
				// is its tag and text.
				Ui.Pick(main, "LI  Apple");
				Assert.Single(MainVariables.Config);
				// Each xpath step is TAG[index][class]; the first LI has index 0 and no class.
				Assert.Equal("HTML[0][]\\BODY[0][]\\UL[0][]\\LI[0][]", MainVariables.Config[0].Xpath);
				Assert.Equal("Apple", mainFrm.lstListview.Items[0].SubItems[0].Text);
				main.btn_mine.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Ui.Start(miner);
				// The stored xpath names only the first LI, yet mining gives a row for every LI.
				Assert.Equal(new[] { "Apple", "Banana", "Cherry" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void ACancelledColumnNameLeavesNoConfiguration()
		{
			Ui.Run(() => {
				mainFrm main = Ui.Open(Ui.File("list.html", List));
				// A null name presses the dialog's cancel button; the third answer then closes the
				// capture window so the pick can end.
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column(null), Ui.On<frmtoolbox>(toolbox => toolbox.Close()));
				Ui.Pick(main, "LI  Apple");
				Assert.Empty(MainVariables.Config);
				Assert.Empty(mainFrm.lstListview.Items);
			});
		}
		
		[Fact]
		public void AFieldPickedOnAFollowedLinkIsTakenOnEachLinkedPage()
		{
			Ui.Run(() => {
				string page = Ui.File("list.html", List);
				// one.html and two.html go into the same folder as list.html, so the relative
				// hrefs reach them.
				System.IO.File.WriteAllText(page.Replace("list.html", "one.html"), "<html><body><p class=\"price\">1 EUR</p></body></html>");
				System.IO.File.WriteAllText(page.Replace("list.html", "two.html"), "<html><body><p class=\"price\">2 EUR</p></body></html>");
				mainFrm main = Ui.Open(page);
				// Move-to-next on a link takes the main window to the linked page, so the next
				// pick is made on one.html.
				Ui.Answer(Ui.Capture("btn_movetonext"));
				Ui.Pick(main, "A  One");
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column("Price"));
				Ui.Pick(main, "P.price");
				// The link pick is stored as FOLLOW and the price pick as TEXT, in pick order.
				Assert.Equal(new[] { "FOLLOW", "TEXT" }, MainVariables.Config.ConvertAll(config => config.Type));
				Assert.True(MainVariables.Config[1].FollowLink);
				Assert.Equal(1, MainVariables.Config[0].FollowNumber);
				Assert.Equal(new Uri(page.Replace("list.html", "one.html")).AbsoluteUri, mainFrm.lstLink[0]);
				main.btn_mine.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Ui.Start(miner);
				// Both linked pages are visited, one row each.
				Assert.Equal(new[] { "1 EUR", "2 EUR" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void ANextPagePickCarriesTheLinkText()
		{
			Ui.Run(() => {
				// The link text is padded with spaces; the stored expression is the trimmed
				// "Next".
				mainFrm main = Ui.Open(Ui.File("list.html", "<html><body><div><a href=\"next.html\"> Next </a></div></body></html>"));
				Ui.Answer(Ui.Capture("btn_nxtpagelink"));
				Ui.Pick(main, "A  Next");
				Assert.Equal("MULTIPLE", MainVariables.Config[0].Type);
				Assert.Equal("Next", MainVariables.Config[0].RegEXEpression);
			});
		}
		
		[Fact]
		public void MoreContentAndAKeywordTrimShapeTheCapture()
		{
			Ui.Run(() => {
				mainFrm main = Ui.Open(Ui.File("list.html", List));
				Ui.Answer(Ui.On<frmtoolbox>(toolbox => {
					Button more = Ui.Get<Button>(toolbox, "btn_moreoptions");
					// A left-button mouse-down at 5,5 is raised by reflection before the click, as
					// a real press would send it.
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(more, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
					more.PerformClick();
				}), Ui.On<frmtoolbox>(toolbox => {
					// More content widens the pick from the LI to its UL; the trim "*Cherry" then
					// cuts the text at "Cherry", so "AppleBananaCherry" becomes "AppleBanana".
					Ui.Get<ToolStripMenuItem>(toolbox, "moreContentToolStripMenuItem").PerformClick();
					Ui.Get<TextBox>(toolbox, "txt_regex").Text = "*Cherry";
					Ui.Get<Button>(toolbox, "btn_applyregex").PerformClick();
					Ui.Get<Button>(toolbox, "btn_capturetxt").PerformClick();
				}), Ui.Column("Fruits"));
				Ui.Pick(main, "LI  Apple");
				Assert.Equal("HTML[0][]\\BODY[0][]\\UL[0][]", MainVariables.Config[0].Xpath);
				Assert.Equal("AppleBanana", mainFrm.lstListview.Items[0].SubItems[0].Text);
				main.btn_mine.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Ui.Start(miner);
				// The UL xpath matches one element, so there is one row.
				Assert.Equal(new[] { "AppleBanana" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void AClickCaptureIsClickedWhenMining()
		{
			Ui.Run(() => {
				string page = Ui.File("list.html", "<html><body><p><a href=\"more.html\">More</a> fruit</p></body></html>");
				mainFrm main = Ui.Open(page);
				Ui.Answer(Ui.Capture("btn_ConfigClick"));
				Ui.Pick(main, "A  More");
				Assert.Equal("CLICK", MainVariables.Config[0].Type);
				main.btn_mine.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Ui.Start(miner);
				// The miner's private browser field is read as an object and its Url property by
				// reflection; after the run it is more.html, so the stored click was carried out.
				object browser = Ui.Get<object>(miner, "browser");
				Assert.Equal(new Uri(page.Replace("list.html", "more.html")), browser.GetType().GetProperty("Url").GetValue(browser));
			});
		}
	}
}
