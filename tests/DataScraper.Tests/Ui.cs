using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataScraper.Tests
{
	/// <summary>
	/// Runs test bodies on one UI thread shared by all tests, answers the dialogs a job opens,
	/// and reads the private controls of the forms.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		
		static Ui()
		{
			Thread thread = new Thread(() => {
				foreach (Action action in work.GetConsumingEnumerable()) {
					action();
				}
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}
		
		public static void Run(Action body)
		{
			Exception error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(() => {
				try {
					MainVariables.Config.Clear();
					MainVariables.MainUrls.Clear();
					MainVariables.FollowFlag = false;
					mainFrm.lstLink.Clear();
					frmMine.next = true;
					frmMine.mine = false;
					ColumnName.columnCount = 0;
					GlobalVariables.IsRegistered = true;
					Settings("false", "50", "", "false");
					body();
				} catch (Exception ex) {
					error = ex;
				} finally {
					foreach (Form open in new List<Form>(OpenForms())) {
						open.Dispose();
					}
					done.Set();
				}
			});
			Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "the test did not end");
			if (error != null) {
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}
		
		public static List<Form> OpenForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form open in Application.OpenForms) {
				forms.Add(open);
			}
			return forms;
		}
		
		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}
		
		public static void Set(object owner, string name, object value)
		{
			owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
		}
		
		/// <summary>
		/// Opens the miner from a new main window, as "Mine" does.
		/// </summary>
		public static frmMine Miner()
		{
			frmMine miner = new frmMine(new mainFrm());
			miner.Show();
			return miner;
		}
		
		/// <summary>
		/// Presses a miner button; Start returns when the run has ended.
		/// </summary>
		public static void Press(frmMine miner, string button)
		{
			Get<ToolStripButton>(miner, button).PerformClick();
		}
		
		/// <summary>
		/// The grid's rows, without the empty new-row, each as its cell texts.
		/// </summary>
		public static List<string> Rows(frmMine miner)
		{
			List<string> rows = new List<string>();
			foreach (DataGridViewRow row in Get<DataGridView>(miner, "dataGridView1").Rows) {
				if (!row.IsNewRow) {
					List<string> cells = new List<string>();
					foreach (DataGridViewCell cell in row.Cells) {
						cells.Add(Convert.ToString(cell.Value));
					}
					rows.Add(string.Join("|", cells));
				}
			}
			return rows;
		}
		
		public static ConfigurationClass Config(string type, string column, string xpath)
		{
			ConfigurationClass config = new ConfigurationClass();
			config.Type = type;
			config.ColumnName = column;
			config.Xpath = xpath;
			return config;
		}
		
		/// <summary>
		/// Clicks the node of the page tree whose label starts with this text, as a user picks
		/// an element; returns when the capture window has closed.
		/// </summary>
		public static void Pick(mainFrm main, string label)
		{
			TreeView tree = main.browser;
			TreeNode node = Find(tree.Nodes, label);
			typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
		}
		
		static TreeNode Find(TreeNodeCollection nodes, string label)
		{
			foreach (TreeNode node in nodes) {
				TreeNode found = node.Text.StartsWith(label) ? node : Find(node.Nodes, label);
				if (found != null) {
					return found;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Answers the capture window by pressing one of its buttons.
		/// </summary>
		public static Func<Form, bool> Capture(string button)
		{
			return On<frmtoolbox>(toolbox => Get<Button>(toolbox, button).PerformClick());
		}
		
		/// <summary>
		/// Answers the column name dialog with a name, or cancels it when the name is null.
		/// </summary>
		public static Func<Form, bool> Column(string name)
		{
			return On<ColumnName>(dialog => {
				dialog.txt_columnName.Text = name ?? "";
				Get<Button>(dialog, name == null ? "btn_cancel" : "btn_ok").PerformClick();
			});
		}
		
		/// <summary>
		/// A main window showing the page file.
		/// </summary>
		public static mainFrm Open(string page)
		{
			mainFrm main = new mainFrm();
			main.Show();
			main.txt_url.Text = page;
			main.btn_go.PerformClick();
			return main;
		}
		
		/// <summary>
		/// Pumps messages until the condition holds.
		/// </summary>
		public static void WaitFor(Func<bool> condition, int seconds = 30)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}
		
		/// <summary>
		/// Each answer acts once, in order, on a form that is open and matches it, once every
		/// open form has been seen for a moment since the last answer. The act is posted, so
		/// that a dialog it opens does not block the timer.
		/// </summary>
		public static void Answer(params Func<Form, bool>[] answers)
		{
			Queue<Func<Form, bool>> pending = new Queue<Func<Form, bool>>(answers);
			DateTime since = DateTime.Now;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 20;
			timer.Tick += delegate {
				if (DateTime.Now - since < TimeSpan.FromMilliseconds(300)) {
					return;
				}
				foreach (Form open in OpenForms()) {
					if (pending.Count > 0 && open.Visible && pending.Peek()(open)) {
						pending.Dequeue();
						since = DateTime.Now;
						break;
					}
				}
				if (pending.Count == 0) {
					timer.Dispose();
				}
			};
			timer.Start();
		}
		
		/// <summary>
		/// An answer that presses the message box button giving this result.
		/// </summary>
		public static Func<Form, bool> Box(DialogResult result)
		{
			return box => {
				if (box.GetType().Name != "MessageBoxForm") {
					return false;
				}
				foreach (Control item in box.Controls) {
					if (item is Button && ((Button)item).DialogResult == result) {
						box.BeginInvoke(new MethodInvoker(((Button)item).PerformClick));
						return true;
					}
				}
				return false;
			};
		}
		
		public static Func<Form, bool> On<T>(Action<T> act) where T : Form
		{
			return form => {
				if (!(form is T)) {
					return false;
				}
				form.BeginInvoke(new MethodInvoker(() => act((T)form)));
				return true;
			};
		}
		
		/// <summary>
		/// Writes a file under a new temporary folder and gives its path.
		/// </summary>
		public static string File(string name, string text)
		{
			string dir = Path.Combine(Path.GetTempPath(), "scraper-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			System.IO.File.WriteAllText(path, text);
			return path;
		}
		
		/// <summary>
		/// Points the program at a Setting.xml written for the test.
		/// </summary>
		public static void Settings(string autoSave, string afterRecord, string saveFile, string autoPause, string timeout = "<Timeout><Browser>10</Browser><Ajax>0</Ajax></Timeout>")
		{
			MainVariables.SettingXml = File("Setting.xml", "<Setting><Info><AutoSave><Checked>" + autoSave + "</Checked><AfterRecord>" + afterRecord + "</AfterRecord><SaveFile>" + saveFile + "</SaveFile></AutoSave><AutoPause><Checked>" + autoPause + "</Checked><PauseAfter>10</PauseAfter><PauseFor>2</PauseFor></AutoPause>" + timeout + "</Info></Setting>");
		}
	}
}
