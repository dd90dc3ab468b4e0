/*
 * Runs frmMine directly against page files. Each test fills MainVariables.MainUrls and
 * MainVariables.Config with entries built by Ui.Config, opens the miner with Ui.Miner and sets
 * private controls or fields by reflection. It then presses Start and compares the grid rows,
 * whose cells are joined by "|". Page writes each page into a new temporary folder, or into a
 * given one, so Folder(first) keeps later pages beside the first and relative links resolve.
 * SlowRun builds a three-page run that waits one Ajax second per page, which gives Ui.After and
 * polling timers room to act in the middle of a run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DataScraper.Tests
{
	public class MinerTests
	{
		/// <summary>
		/// Names only the first LI; the miner still yields one row per LI.
		/// </summary>
		const string Items = "HTML[0][]\\BODY[0][]\\UL[0][]\\LI[0][]";
		
		/// <summary>
		/// Gives an absolute file URI; without a folder each call makes a new temporary folder.
		/// </summary>
		static string Page(string name, string body, string folder = null)
		{
			string html = "<html><body>" + body + "</body></html>";
			if (folder == null) {
				return new Uri(Ui.File(name, html)).AbsoluteUri;
			}
			File.WriteAllText(Path.Combine(folder, name), html);
			return new Uri(Path.Combine(folder, name)).AbsoluteUri;
		}
		
		static string Folder(string url)
		{
			return Path.GetDirectoryName(new Uri(url).LocalPath);
		}
		
		[Fact]
		public void ThePageCounterLimitsThePagesAndAllPagesVisitsEveryPage()
		{
			Ui.Run(() => {
				string first = Page("one.html", "<ul><li>Apple</li><li>Banana</li></ul>");
				MainVariables.MainUrls.Add(first);
				MainVariables.MainUrls.Add(Page("two.html", "<ul><li>Cherry</li></ul>", Folder(first)));
				MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", Items));
				frmMine miner = Ui.Miner();
				// With the all-pages box cleared, pagecounter 1 limits the run to the first URL:
				// Apple and Banana.
				Ui.Get<CheckBox>(miner, "chk_boxnumberofpages").Checked = false;
				Ui.Get<NumericUpDown>(miner, "pagecounter").Value = 1;
				Ui.Start(miner);
				Assert.Equal(new[] { "Apple", "Banana" }, Ui.Rows(miner));
				// The second run gives three rows, not five, so Start does not add to the earlier
				// rows.
				Ui.Get<CheckBox>(miner, "chk_boxnumberofpages").Checked = true;
				Ui.Start(miner);
				Assert.Equal(new[] { "Apple", "Banana", "Cherry" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void LinksComeOutAbsoluteAndTheTrimAndFiltersShapeTheCells()
		{
			Ui.Run(() => {
				string page = Page("page.html", "<ul><li>Order</li><li></li></ul><p><a href=\"sub/item.html\">Item</a></p><p><a href=\"http://\">Bad</a></p><div>Call +1 555 123 4567 or mail ann@shop.com at http://shop.example/x</div>");
				MainVariables.MainUrls.Add(page);
				MainVariables.Config.Add(Ui.Config("TEXT", "Name", Items));
				MainVariables.Config.Add(Ui.Config("LINK", "Link", "HTML[0][]\\BODY[0][]\\P[0][]\\A[0][]"));
				string div = "HTML[0][]\\BODY[0][]\\DIV[0][]";
				ConfigurationClass trim = Ui.Config("TEXT", "Trim", div);
				// "*or" cuts the div text at "or", leaving "Call +1 555 123 4567 " with its
				// trailing space.
				trim.RegEXEpression = "*or";
				ConfigurationClass phone = Ui.Config("TEXT", "Phone", div);
				phone.CaptureNumber = true;
				ConfigurationClass mail = Ui.Config("TEXT", "Mail", div);
				mail.CaptureEmail = true;
				ConfigurationClass url = Ui.Config("TEXT", "Url", div);
				url.CaptureURL = true;
				ConfigurationClass cut = Ui.Config("TEXT", "Cut", Items);
				// "*r" cuts "Order" at its first r, leaving "O".
				cut.RegEXEpression = "*r";
				MainVariables.Config.AddRange(new[] { trim, phone, mail, url, cut });
				frmMine miner = Ui.Miner();
				Ui.Start(miner);
				Assert.Equal(new[] {
					"Order|" + new Uri(new Uri(page), "sub/item.html").AbsoluteUri + "|Call +1 555 123 4567 |+1 555 123 4567  |ann@shop.com  |http://shop.example/x  |O",
					"N/A|http://|||||N/A"
				}, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void ANextPageLinkMakesTheMinerReachTheNextPage()
		{
			Ui.Run(() => {
				string first = Page("one.html", "<ul><li>Apple</li></ul><p><a href=\"two.html\">Next</a></p>");
				Page("two.html", "<ul><li>Banana</li></ul>", Folder(first));
				MainVariables.MainUrls.Add(first);
				MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", Items));
				// The MULTIPLE entry with the "Next" expression adds no column of its own; through
				// it the run reaches two.html, which is not in MainUrls.
				ConfigurationClass next = Ui.Config("MULTIPLE", "", "HTML[0][]\\BODY[0][]\\P[0][]\\A[0][]");
				next.RegEXEpression = "Next";
				MainVariables.Config.Add(next);
				frmMine miner = Ui.Miner();
				Ui.Start(miner);
				Assert.Equal(new[] { "Apple", "Banana" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void ALinkOnAFollowedPageIsResolvedAgainstThatPage()
		{
			Ui.Run(() => {
				string page = Page("list.html", "<p><a href=\"sub/one.html\">One</a></p>");
				// one.html sits in sub, so its "more.html" must come out as sub/more.html, not as
				// a file beside list.html.
				string sub = Directory.CreateDirectory(Path.Combine(Folder(page), "sub")).FullName;
				Page("one.html", "<p><a href=\"more.html\">More</a></p>", sub);
				MainVariables.MainUrls.Add(page);
				ConfigurationClass follow = Ui.Config("FOLLOW", "", "HTML[0][]\\BODY[0][]\\P[0][]\\A[0][]");
				follow.FollowNumber = 1;
				ConfigurationClass link = Ui.Config("LINK", "More", follow.Xpath);
				// FollowLink makes the LINK entry read on the followed page; it reuses the FOLLOW
				// entry's xpath.
				link.FollowLink = true;
				MainVariables.Config.AddRange(new[] { follow, link });
				frmMine miner = Ui.Miner();
				Ui.Start(miner);
				Assert.Equal(new[] { new Uri(Path.Combine(sub, "more.html")).AbsoluteUri }, Ui.Rows(miner));
			});
		}
		
		/// <summary>
		/// Three pages that each take a second to load, since the miner waits Ajax seconds.
		/// </summary>
		static frmMine SlowRun(string autoSave = "false", string saveFile = "", string autoPause = "false")
		{
			string first = Page("one.html", "<ul><li>Apple</li></ul>");
			// "*" in the save file is replaced by the page folder; auto-save comes after one
			// record, and the Ajax wait is one second.
			Ui.Settings(autoSave, "1", saveFile.Replace("*", Folder(first)), autoPause, "<Timeout><Browser>10</Browser><Ajax>1</Ajax></Timeout>");
			MainVariables.MainUrls.Add(first);
			MainVariables.MainUrls.Add(Page("two.html", "<ul><li>Banana</li></ul>", Folder(first)));
			MainVariables.MainUrls.Add(Page("three.html", "<ul><li>Cherry</li></ul>", Folder(first)));
			MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", Items));
			return Ui.Miner();
		}
		
		[Fact]
		public void PauseHoldsTheRunAndResumeContinuesIt()
		{
			Ui.Run(() => {
				frmMine miner = SlowRun();
				ToolStripButton pause = Ui.Get<ToolStripButton>(miner, "btn_pause");
				List<string> seen = new List<string>();
				// At 1.5 s the first page, which takes about one second, is done; the pause then
				// holds the run at one row through 2.5 s and 3 s.
				Ui.After(1500, pause.PerformClick);
				Ui.After(2500, () => seen.Add(pause.Text + " " + Ui.Rows(miner).Count));
				Ui.After(3000, () => {
					seen.Add(pause.Text + " " + Ui.Rows(miner).Count);
					// The second click resumes, and the button reads "Pause" again at the end.
					pause.PerformClick();
				});
				Ui.Start(miner);
				Assert.Equal(new[] { "Resume 1", "Resume 1" }, seen);
				Assert.Equal(new[] { "Apple", "Banana", "Cherry" }, Ui.Rows(miner));
				Assert.Equal("Pause", pause.Text);
			});
		}
		
		[Fact]
		public void StopEndsTheRunWithTheStoppedMessage()
		{
			Ui.Run(() => {
				frmMine miner = SlowRun();
				// A stop after the first page leaves Apple only; Start is enabled again, and Pause
				// and Stop are disabled.
				Ui.After(1500, Ui.Get<ToolStripButton>(miner, "btn_stopmine").PerformClick);
				Ui.Start(miner);
				Assert.Equal(new[] { "Apple" }, Ui.Rows(miner));
				Assert.Equal("Mining stopped.", Ui.Get<ToolStripStatusLabel>(miner, "StatusLabel").Text);
				Assert.True(Ui.Get<ToolStripButton>(miner, "btn_startConfig").Enabled);
				Assert.False(Ui.Get<ToolStripButton>(miner, "btn_pause").Enabled);
				Assert.False(Ui.Get<ToolStripButton>(miner, "btn_stopmine").Enabled);
			});
		}
		
		[Fact]
		public void ClosingTheMinerAsksFirst()
		{
			Ui.Run(() => {
				frmMine miner = Ui.Miner();
				// Answering "No" to the close question keeps the miner visible; "Yes" lets it
				// close.
				Ui.Answer(Ui.Box("No"));
				miner.Close();
				Assert.True(miner.Visible);
				Ui.Answer(Ui.Box("Yes"));
				miner.Close();
				Assert.False(miner.Visible);
			});
		}
		
		/// <summary>
		/// Writes two small files as a.png and b.png and a page listing them by absolute URI. It
		/// adds an IMAGE entry and returns the path of a "saved" folder that the caller must
		/// create.
		/// </summary>
		static string Images(string folder)
		{
			File.WriteAllBytes(Path.Combine(folder, "a.png"), new byte[] { 1, 2, 3 });
			File.WriteAllBytes(Path.Combine(folder, "b.png"), new byte[] { 4, 5 });
			string page = Page("images.html", "<ul><li><img src=\"" + new Uri(Path.Combine(folder, "a.png")).AbsoluteUri + "\"></li><li><img src=\"" + new Uri(Path.Combine(folder, "b.png")).AbsoluteUri + "\"></li></ul>", folder);
			MainVariables.MainUrls.Add(page);
			MainVariables.Config.Add(Ui.Config("IMAGE", "Image", Items));
			return Path.Combine(folder, "saved");
		}
		
		[Fact]
		public void ImagesAreDownloadedIntoTheChosenFolder()
		{
			Ui.Run(() => {
				string saved = Images(Folder(Page("x.html", "")));
				Directory.CreateDirectory(saved);
				frmMine miner = Ui.Miner();
				// The folder dialog is answered with the saved folder; each file arrives there
				// under its own name with the same bytes.
				Ui.Answer(Ui.Choose(saved));
				Ui.Start(miner);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(saved, "a.png")));
				Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(saved, "b.png")));
			});
		}
		
		[Fact]
		public void ExportWritesTheGridAsCsvAndNothingWhenItIsEmpty()
		{
			Ui.Run(() => {
				Ui.Settings("true", "50", "", "false");
				MainVariables.MainUrls.Add(Page("list.html", "<ul><li>Apple, red</li><li>Banana</li></ul>"));
				MainVariables.Config.Add(Ui.Config("TEXT", "Fruit", Items));
				frmMine miner = Ui.Miner();
				// This export comes before any run, on an empty grid; afterwards exactly one miner
				// is open.
				Ui.Press(miner, "btn_export");
				Assert.Single(Ui.OpenForms(), form => form is frmMine);
				Ui.Start(miner);
				string csv = Path.Combine(Folder(MainVariables.MainUrls[0]), "out.csv");
				// Export first shows a save-option dialog, then a save file dialog that receives
				// the CSV path.
				Ui.Answer(Ui.On<saveoption>(dialog => Ui.Get<Button>(dialog, "savebtn").PerformClick()), Ui.Choose(csv));
				Ui.Press(miner, "btn_export");
				// Each line ends in a comma and "\n", and the comma inside "Apple, red" becomes
				// two spaces.
				Assert.Equal("Fruit,\nApple  red,\nBanana,\n", File.ReadAllText(csv));
			});
		}
		
		[Fact]
		public void AutoSaveWritesTheSaveFileAfterTheRecordCountAndAtTheEnd()
		{
			Ui.Run(() => {
				frmMine miner = SlowRun("true", "*/auto.csv");
				string saveFile = Path.Combine(Folder(MainVariables.MainUrls[0]), "auto.csv");
				string first = null;
				System.Windows.Forms.Timer poll = Ui.Timer();
				poll.Interval = 20;
				// Polls every 20 ms and keeps the first read taken while the status shows the wait
				// for the second URL, when only Apple has been saved.
				poll.Tick += delegate {
					// While the miner waits for the second page's content, no save is running.
					if (first == null && Ui.Get<ToolStripStatusLabel>(miner, "StatusLabel").Text.StartsWith("Waiting for the content of " + MainVariables.MainUrls[1])) {
						first = File.ReadAllText(saveFile);
					}
				};
				poll.Start();
				Ui.Start(miner);
				Assert.Equal("Fruit,\nApple,\n", first);
				Assert.Equal("Fruit,\nApple,\nBanana,\nCherry,\n", File.ReadAllText(saveFile));
			});
		}
		
		[Fact]
		public void AutoPausePausesTheRunForPauseForAndThenGoesOn()
		{
			Ui.Run(() => {
				frmMine miner = SlowRun("false", "", "true");
				string paused = null;
				bool started = false;
				System.Windows.Forms.Timer poll = Ui.Timer();
				poll.Interval = 20;
				poll.Tick += delegate {
					// Once the run has started, the pause comes in two seconds and lasts about one.
					if (!started && !Ui.Get<ToolStripButton>(miner, "btn_startConfig").Enabled) {
						started = true;
						Ui.Set(miner, "timeReset", 2);
						Ui.Set(miner, "timeElapsed", 3);
					}
					string status = Ui.Get<ToolStripStatusLabel>(miner, "StatusLabel").Text;
					if (paused == null && status.StartsWith("Auto-paused")) {
						paused = status;
					}
				};
				poll.Start();
				Ui.Start(miner);
				Assert.StartsWith("Auto-paused; seconds left: ", paused);
				Assert.Equal(new[] { "Apple", "Banana", "Cherry" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void TheTimeOutsFallBackWhenTheSettingsLackThem()
		{
			Ui.Run(() => {
				// Both an absent Timeout element and an empty one give 60 and 5.
				foreach (string timeout in new[] { "", "<Timeout></Timeout>" }) {
					Ui.Settings("false", "50", "", "false", timeout);
					frmMine miner = Ui.Miner();
					Assert.Equal(60, Ui.Get<int>(miner, "BrowserTimeOut"));
					Assert.Equal(5, Ui.Get<int>(miner, "AjaxTimeOut"));
				}
			});
		}
		
		[Fact]
		public void MineListCopiesTheListAndVisitsThePickedFollowLinks()
		{
			Ui.Run(() => {
				string page = Ui.File("list.html", "<html><body><ul><li>Apple</li><li>Banana</li></ul><p><a href=\"one.html\">One</a></p></body></html>");
				string linked = page.Replace("list.html", "one.html");
				File.WriteAllText(linked, "<html><body><ul><li>Pear</li></ul><p class=\"price\">1 EUR</p><div><a href=\"sub/more.html\">More</a></div></body></html>");
				mainFrm main = Ui.Open(page);
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column("Fruit"));
				Ui.Pick(main, "LI  Apple");
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column("Fruit"));
				Ui.Pick(main, "LI  Banana");
				Ui.Answer(Ui.Capture("btn_movetonext"));
				Ui.Pick(main, "A  One");
				Ui.Answer(Ui.Capture("btn_capturetxt"), Ui.Column("Price"));
				Ui.Pick(main, "P.price");
				Ui.Answer(Ui.Capture("btn_captureLink"), Ui.Column("More"));
				Ui.Pick(main, "A  More");
				// one.html is rewritten after the picks, which tells fresh fetches from copied
				// values apart. Row one has Plum, 3 EUR and an absolute link from the page as
				// fetched now. Row two keeps Banana, 1 EUR and the relative href captured while
				// picking.
				File.WriteAllText(linked, "<html><body><ul><li>Plum</li></ul><p class=\"price\">3 EUR</p><div><a href=\"sub/more.html\">More</a></div></body></html>");
				main.btn_mineList.PerformClick();
				frmMine miner = (frmMine)Ui.OpenForms().Find(form => form is frmMine);
				Ui.Start(miner);
				Assert.Equal(new[] { "Plum|3 EUR|" + new Uri(new Uri(linked), "sub/more.html").AbsoluteUri, "Banana|1 EUR|sub/more.html" }, Ui.Rows(miner));
			});
		}
		
		[Fact]
		public void AnUnregisteredCopyHasAReadOnlyGridAndNeitherDownloadsNorAutoSaves()
		{
			Ui.Run(() => {
				GlobalVariables.IsRegistered = false;
				string folder = Folder(Page("x.html", ""));
				string saved = Images(folder);
				Directory.CreateDirectory(saved);
				string saveFile = Path.Combine(folder, "auto.csv");
				Ui.Settings("true", "1", saveFile, "false");
				frmMine miner = Ui.Miner();
				Assert.True(Ui.Get<DataGridView>(miner, "dataGridView1").ReadOnly);
				// The unregistered run raises a message box that "OK" answers; both rows are
				// mined, yet no image is saved and no auto-save file is written.
				Ui.Answer(Ui.Choose(saved), Ui.Box("OK"));
				Ui.Start(miner);
				Assert.Equal(2, Ui.Rows(miner).Count);
				Assert.Empty(Directory.GetFiles(saved));
				Assert.False(File.Exists(saveFile));
			});
		}
		
		[Fact]
		public void IdsAreTwentyFourCapitalsOrDigitsAndDiffer()
		{
			// Two calls in a row give different ids.
			string id = SaveIdsClass.GetID();
			Assert.Matches("^[A-Z0-9]{24}$", id);
			Assert.NotEqual(id, SaveIdsClass.GetID());
		}
	}
}
