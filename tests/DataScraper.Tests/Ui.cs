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
		static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
		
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
					timers.ForEach(timer => timer.Dispose());
					timers.Clear();
					foreach (Form open in new List<Form>(OpenForms())) {
						// A miner that goes asks first, which would hold the next test.
						if (open is frmMine) {
							Set(open, "closeit", true);
						}
						open.Dispose();
					}
					done.Set();
				}
			});
			if (!done.WaitOne(TimeSpan.FromSeconds(60))) {
				string open = string.Join(", ", OpenForms().ConvertAll(form => form.GetType().Name == "MessageBoxForm" ? "message box: " + Get<string>(form, "msgbox_text") : form.GetType().Name));
				// A message box left open holds the UI thread; pressing it lets the next tests run.
				foreach (Form box in OpenForms().FindAll(form => form.GetType().Name == "MessageBoxForm")) {
					box.BeginInvoke(new MethodInvoker(((Button)box.Controls[0]).PerformClick));
				}
				done.WaitOne(TimeSpan.FromSeconds(60));
				Assert.True(false, "the test did not end; open: " + open);
			}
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
			return (T)Field(owner, name).GetValue(owner);
		}
		
		public static void Set(object owner, string name, object value)
		{
			Field(owner, name).SetValue(owner, value);
		}
		
		static FieldInfo Field(object owner, string name)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType) {
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null) {
					return field;
				}
			}
		}
		
		/// <summary>
		/// A timer on the UI thread that ends with the test at the latest.
		/// </summary>
		public static System.Windows.Forms.Timer Timer()
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timers.Add(timer);
			return timer;
		}
		
		/// <summary>
		/// Runs the action once on the UI thread after this many milliseconds.
		/// </summary>
		public static void After(int milliseconds, Action action)
		{
			System.Windows.Forms.Timer timer = Timer();
			timer.Interval = milliseconds;
			timer.Tick += delegate {
				timer.Dispose();
				action();
			};
			timer.Start();
		}
		
		/// <summary>
		/// Answers the folder dialog, or the save file dialog, with this path.
		/// </summary>
		public static Func<Form, bool> Choose(string path)
		{
			return form => {
				CommonDialog dialog = form.GetType().Name == "DialogForm" ? Get<CommonDialog>(form, "owner") : null;
				if (dialog is FolderBrowserDialog) {
					form.BeginInvoke(new MethodInvoker(() => {
						((FolderBrowserDialog)dialog).SelectedPath = path;
						Get<Button>(dialog, "okButton").PerformClick();
					}));
				} else if (dialog is SaveFileDialog) {
					form.BeginInvoke(new MethodInvoker(() => {
						Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
						Get<Button>(dialog, "openSaveButton").PerformClick();
					}));
				}
				return dialog != null;
			};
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
		
		public static void Press(frmMine miner, string button)
		{
			Get<ToolStripButton>(miner, button).PerformClick();
		}
		
		/// <summary>
		/// Presses Start and waits for the end of the run: Start enabled again (an auto-save
		/// clears the flag that Start's own wait watches) and the worker done (Stop enables
		/// Start before the worker has ended).
		/// </summary>
		public static void Start(frmMine miner)
		{
			// The windows a pick just closed settle first: Mono walks its timer list from the
			// miner's worker thread too.
			DateTime settled = DateTime.Now.AddMilliseconds(300);
			WaitFor(() => DateTime.Now > settled);
			Press(miner, "btn_startConfig");
			WaitFor(() => Get<ToolStripButton>(miner, "btn_startConfig").Enabled && !GlobalVariables.IsBusy);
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
			System.Windows.Forms.Timer timer = Timer();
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
		/// An answer that presses the message box button with this text.
		/// </summary>
		public static Func<Form, bool> Box(string text)
		{
			return box => {
				if (box.GetType().Name != "MessageBoxForm") {
					return false;
				}
				foreach (Control item in box.Controls) {
					if (item is Button && item.Text == text) {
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
