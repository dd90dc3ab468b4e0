/*
 * Turns the HTML element held in MainVariables.ActiveElement into a capture: its text, outer HTML,
 * an image src or a link, or a follow, next-page or click action. On load it resets the shared
 * capture settings and widens the element to the outermost ancestor that shows the same text. It
 * then enables only the buttons whose data the element contains. Each capture button first swaps
 * in any sibling picked from the menu and fills txt_capture. It then applies the keyword trim and
 * the URL, number or email filter, records CaptureType and asks for a column name in a dialog.
 * Results leave through the static MainVariables, GlobalVariables and frmMine fields, and
 * CloseForm decides whether a close request may proceed.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace DataScraper
{
    public class frmtoolbox : Form
    {
        private readonly mainFrm frmMain;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btn_capturetxt;
        private Button btn_captureHtml;
        private Button btn_imageURL;
        private Button btn_moreoptions;
        private Button btn_movetonext;
        private Button btn_ConfigClick;
        private Button btn_captureLink;
        private Button btn_nxtpagelink;
        internal TextBox txt_capture;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ContextMenuStrip moreoptions;
        private ToolStripMenuItem followingtext;
        private ToolStripMenuItem moreContentToolStripMenuItem;
        private ToolStripMenuItem regexToolStripMenuItem;
        private Panel pnl_regex;
        private Button btn_cancel;
        private Label label1;
        private Button btn_applyregex;
        private TextBox txt_regex;
        private ToolStripMenuItem captureURLToolStripMenuItem;
        private ToolStripMenuItem captureNumberToolStripMenuItem;
        private ToolStripMenuItem captureEmailToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// One-shot permission to close: when false, the next FormClosing is cancelled and the flag
        /// is set back to true.
        /// </summary>
        private bool CloseForm = true;
        /// <summary>
        /// Sibling picked with the "following text" menu item; while non-null, the capture buttons
        /// and moreContent switch ActiveElement to it before reading.
        /// </summary>
        private MSHTML.IHTMLElement SiblingsElement = null;
        private MSHTML.IHTMLElementCollection SiblingsElementCollection = null;
        /// <summary>
        /// Position in SiblingsElementCollection for the next "following text" click; it keeps
        /// counting across clicks and returns to 0 past the end.
        /// </summary>
        private int IndexNumber = 0;
        private IContainer components = null;

        public frmtoolbox(mainFrm mainForm)
        {
            frmMain = mainForm;
            InitializeComponent();
        }

        private void frmtoolbox_Load(object sender, EventArgs e)
        {
            // Clears the shared settings so that a pattern or filter left over from an earlier
            // capture does not apply here; all three filters start off.
            MainVariables.CaptureType = "";
            MainVariables.ColumnName = "";
            MainVariables.RegEXString = "";
            MainVariables.CaptureURL = false;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            try
            {
                // load() runs on a separate STA thread, but its whole body is marshalled with
                // txt_capture.Invoke, so element access and control updates happen on the UI
                // thread. A failure to start the thread is swallowed.
                Thread STAThread = new Thread(load);
                STAThread.SetApartmentState(ApartmentState.STA);
                STAThread.Start();
            }
            catch
            { }
        }

        /// <summary>
        /// Normalises the selection and sets the button states. Because the body goes through
        /// Invoke, a call from the UI thread (as moreContent makes) runs synchronously before
        /// returning.
        /// </summary>
        private void load()
        {
            txt_capture.Invoke(new MethodInvoker(() =>
            {
                txt_capture.Text = MainVariables.ActiveElement.innerText;

                if (MainVariables.ActiveElement.parentElement != null)
                {
                    try
                    {
                        if (MainVariables.ActiveElement.parentElement.innerText != null)
                        {
                            // Climbs while the parent's trimmed text equals the text first shown,
                            // stopping below BODY or at the root. Example: for
                            // <td><span>Price</span></td> with the span selected, the td's text is
                            // also "Price", so ActiveElement becomes the td and the test repeats
                            // on the td's parent.
                            while (txt_capture.Text.Trim() == MainVariables.ActiveElement.parentElement.innerText.Trim() && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                            {
                                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
                                if (MainVariables.ActiveElement.parentElement == null)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When the parent has no text, the loop climbs through text-less
                            // ancestors instead, with the same BODY and root stops.
                            while (MainVariables.ActiveElement.parentElement.innerText == null && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                            {
                                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
                                if (MainVariables.ActiveElement.parentElement == null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during the climb only shows in the status bar; the element
                        // reached so far stays active.
                        toolStripStatusLabel2.Text = ex.Message;
                    }
                }

                if (MainVariables.ActiveElement.innerText == null || MainVariables.ActiveElement.innerText == "")
                {
                    btn_capturetxt.Enabled = false;
                }
                else
                {
                    btn_capturetxt.Enabled = true;
                }

                // Group 1 is the src value of the first img tag, quoted or not; an empty group
                // disables the image button.
                MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
                if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                {
                    btn_imageURL.Enabled = false;
                }
                else
                {
                    btn_imageURL.Enabled = true;
                }

                // Group 1 is the first href value: either the text between double quotes or the
                // run up to the next whitespace. With no href, the first absolute http or https
                // URL in the markup counts instead, and the loop keeps only that first match. The
                // link, next-page and follow buttons share one enabled state.
                MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                {
                    MatchCollection mc = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match m in mc)
                    {
                        MainVariables.MatchString += m.Value;
                        break;
                    }
                    if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                    {
                        btn_captureLink.Enabled = false;
                        btn_nxtpagelink.Enabled = false;
                        btn_movetonext.Enabled = false;
                    }
                    else
                    {
                        btn_captureLink.Enabled = true;
                        btn_nxtpagelink.Enabled = true;
                        btn_movetonext.Enabled = true;
                    }
                }
                else
                {
                    btn_captureLink.Enabled = true;
                    btn_nxtpagelink.Enabled = true;
                    btn_movetonext.Enabled = true;
                }

                // Follow stays disabled while FollowFlag is set, even when a link was found.
                if (MainVariables.FollowFlag)
                {
                    btn_movetonext.Enabled = false;
                }
            }));
        }

        private void openColumnNameForm()
        {
            // On OK this toolbox closes. Any other result clears CloseForm, so a close that
            // follows (from the pressed button's DialogResult) is vetoed once and the user can try
            // again.
            ColumnName ColumnName_frm = new ColumnName();
            if (ColumnName_frm.ShowDialog(this) == DialogResult.OK)
            {
                CloseForm = true;
                Close();
            }
            else
            {
                CloseForm = false;
            }
        }

        /// <summary>
        /// With no pick, ActiveElement is left as it is. SiblingsElement is not cleared here, so a
        /// pick stays in force for later captures.
        /// </summary>
        private void CheckForSiblingsElement()
        {
            if (SiblingsElement != null)
            {
                MainVariables.ActiveElement = SiblingsElement;
            }
        }

        private void btn_capturetxt_Click(object sender, EventArgs e)
        {
            // Order matters: the sibling swap comes before reading, and the keyword trim runs on
            // the raw text before any filter. CaptureType is set before the dialog, so it is
            // recorded even if the dialog is cancelled.
            CheckForSiblingsElement();
            txt_capture.Text = MainVariables.ActiveElement.innerText;
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "TEXT";
            openColumnNameForm();
        }

        private void btn_captureHtml_Click(object sender, EventArgs e)
        {
            CheckForSiblingsElement();
            txt_capture.Text = MainVariables.ActiveElement.outerHTML;
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "HTML";
            openColumnNameForm();
        }

        private void btn_imageURL_Click(object sender, EventArgs e)
        {
            CheckForSiblingsElement();

            try
            {
                // This is the same src extraction as in load(); an element with no img yields an
                // empty string.
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            catch (Exception ex)
            {
                toolStripStatusLabel2.Text = ex.Message;
            }
            
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "IMAGE";
            openColumnNameForm();
        }

        private void btn_captureLink_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForSiblingsElement();
                // This is the same href-then-first-URL rule as in load(), written into
                // txt_capture.
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (txt_capture.Text == "")
                {
                    MatchCollection mc = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match m in mc)
                    {
                        txt_capture.Text += m.Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabel2.Text = ex.Message;
            }
           
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "LINK";
            openColumnNameForm();
        }

        private void btn_movetonext_Click(object sender, EventArgs e)
        {
            // Nothing is captured here: FOLLOW and frmMine.mine are recorded for the caller, and
            // the form closes without a column-name dialog.
            MainVariables.CaptureType = "FOLLOW";
            frmMine.mine = true;
            Close();
        }

        private void btn_nxtpagelink_Click(object sender, EventArgs e)
        {
            // Marks a multi-page capture through frmMine.next and MainVariables.NextPageMine, then
            // closes without a column-name dialog.
            frmMine.next = true;
            MainVariables.NextPageMine = true;
            MainVariables.CaptureType = "MULTIPLE";
            Close();
        }

        private void frmtoolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels exactly one close and re-arms the flag, so the next close request succeeds.
            if (!CloseForm)
            {
                e.Cancel = true;
                CloseForm = true;
            }
        }

        private void btn_moreoptions_MouseDown(object sender, MouseEventArgs e)
        {
            // btn_moreoptions carries DialogResult.OK like the other buttons. Clearing the flag makes
            // FormClosing veto a close that follows, so the window stays open while the menu is
            // used.
            CloseForm = false;
            moreoptions.Show(btn_moreoptions, e.X, e.Y);
        }

        private void moreContentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Widens the selection by one level. load() may then climb further, and it
            // re-evaluates which buttons are enabled. A sibling chosen through the menu is
            // widened, and the capture then keeps the widened element.
            CheckForSiblingsElement();
            SiblingsElement = null;
            if (MainVariables.ActiveElement.parentElement != null)
            {
                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
            }

            load();

            // The widened element is re-read in the mode of the last capture button pressed, even
            // one whose dialog was cancelled; "" (no capture yet) counts as text.
            if (MainVariables.CaptureType == "" || MainVariables.CaptureType == "TEXT")
            {
                txt_capture.Text = MainVariables.ActiveElement.innerText;
            }
            else if (MainVariables.CaptureType == "HTML")
            {
                txt_capture.Text = MainVariables.ActiveElement.outerHTML;
            }
            else if (MainVariables.CaptureType == "IMAGE")
            {
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            else if (MainVariables.CaptureType == "LINK")
            {
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (txt_capture.Text == "")
                {
                    MatchCollection mc = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match m in mc)
                    {
                        txt_capture.Text += m.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Steps through the children of ActiveElement's parent and shows each child's text. If the
        /// parent has one child or fewer, the grandparent's children are used. ActiveElement is not
        /// changed here; CheckForSiblingsElement applies the pick at the next capture. Example with
        /// three siblings: clicks show items 0, 1 and 2. IndexNumber is then 3, so the next click
        /// resets it to 0 and shows item 0.
        /// </summary>
        private void followingtext_Click(object sender, EventArgs e)
        {
            if (MainVariables.ActiveElement.parentElement == null)
            {
                return;
            }

            SiblingsElementCollection = MainVariables.ActiveElement.parentElement.children;

            if (!(SiblingsElementCollection.length > 1))
            {
                SiblingsElementCollection = MainVariables.ActiveElement.parentElement.parentElement.children;
            }

            if (IndexNumber < SiblingsElementCollection.length)
            {
                SiblingsElement = (MSHTML.IHTMLElement)SiblingsElementCollection.item(IndexNumber, Type.Missing);
                // item can return null; then the text is left unchanged and only the index moves.
                if (SiblingsElement != null)
                {
                    txt_capture.Text = SiblingsElement.innerText;
                }
                IndexNumber += 1;
            }
            else
            {
                IndexNumber = 0;
                SiblingsElement = (MSHTML.IHTMLElement)SiblingsElementCollection.item(IndexNumber, Type.Missing);
                if (SiblingsElement != null)
                {
                    txt_capture.Text = SiblingsElement.innerText;
                }
            }
        }

        private void regexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The panel overlays the buttons until Cancel, or Apply with a non-empty pattern,
            // hides it.
            pnl_regex.Visible = true;
            pnl_regex.BringToFront();
        }

        private void btn_applyregex_Click(object sender, EventArgs e)
        {
            ApplyRegEx();
        }

        /// <summary>
        /// The pattern is a literal keyword with optional * characters, not a regular expression.
        /// An empty box leaves the text and panel untouched.
        /// </summary>
        private void ApplyRegEx()
        {
            if (txt_regex.Text.Length == 0)
            {
                return;
            }
            else
            {
                // Stored in the shared MainVariables.RegEXString, so code outside this form can
                // read it.
                MainVariables.RegEXString = txt_regex.Text;
                string TempCapturedText = txt_capture.Text;

                int StarPosition = MainVariables.RegEXString.IndexOf("*");
                int KeyPosition = TempCapturedText.IndexOf(MainVariables.RegEXString.Replace("*", ""));

                // A leading * keeps what comes before the keyword. Example: "Cost 10 Price 20"
                // with "*Price" finds "Price" at 8 and leaves "Cost 10 ". A pattern of only *
                // gives an empty keyword found at 0, which empties the text.
                if (StarPosition == 0)
                {
                    // A keyword not found (-1) cuts nothing.
                    if (KeyPosition >= 0)
                    {
                        TempCapturedText = TempCapturedText.Substring(0, KeyPosition);
                    }
                    TempCapturedText = TempCapturedText.Replace(MainVariables.RegEXString, "");
                }
                else
                {
                    // Without a leading *, the text before the keyword is dropped and then every
                    // occurrence of the keyword is removed. Example: "Cost 10 Price 20" with
                    // "Price*" becomes "Price 20" and then " 20". A keyword at 0 or not found
                    // skips the cut.
                    if (KeyPosition > 0)
                    {
                        TempCapturedText = TempCapturedText.Remove(0, KeyPosition);
                    }
                    TempCapturedText = TempCapturedText.Replace(MainVariables.RegEXString.Replace("*", ""), "");
                }

                txt_capture.Text = TempCapturedText;
                pnl_regex.Visible = false;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Clearing the pattern also makes later captures skip the trim.
            txt_regex.Text = "";
            pnl_regex.Visible = false;
        }

        private void btn_ConfigClick_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureType = "CLICK";
            GlobalVariables.startCaptureStartForClick = true;
            Close();
        }

        private void captureURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each filter menu item turns its own flag on and the other two off, then filters the
            // current text at once. The flag persists, so later captures in this form are filtered
            // the same way.
            MainVariables.CaptureURL = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            CaptureUrl();
        }

        private void CaptureUrl()
        {
            if (!MainVariables.CaptureURL)
            {
                return;
            }
            
            // The text is replaced by every http or https URL it contains, each followed by two
            // spaces; with no match it becomes empty.
            MatchCollection matches = Regex.Matches(txt_capture.Text, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
            txt_capture.Text = "";
            foreach (Match m in matches)
            {
                txt_capture.Text += m.Value + "  ";
            }
        }

        private void CaptureNumber()
        {
            if (!MainVariables.CaptureNumber)
            {
                return;
            }

            // A match needs a digit or + first, then at least one digit or one of - ( ) + / space
            // ;, then three digits, so at least five characters. Example: "Tel +1 (555) 123-4567"
            // yields "+1 (555) 123-4567", while a bare "2024" is not matched.
            MatchCollection matches = Regex.Matches(txt_capture.Text, @"[0-9\+]+[0-9\-\(\)\+\/\ \;]+[0-9][0-9][0-9]");
            txt_capture.Text = "";
            foreach (Match m in matches)
            {
                txt_capture.Text += m.Value + "  ";
            }
        }

        private void captureNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureNumber = true;
            MainVariables.CaptureURL = false;
            MainVariables.CaptureEmail = false;
            CaptureNumber();
        }

        private void captureEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureEmail = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureURL = false;
            CaptureEmail();
        }

        private void CaptureEmail()
        {
            if (!MainVariables.CaptureEmail)
            {
                return;
            }
            // Matches local@domain followed by a 2 to 5 letter ending; results are joined with two
            // spaces like the other filters.
            MatchCollection matches = Regex.Matches(txt_capture.Text, @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})");
            txt_capture.Text = "";
            foreach (Match m in matches)
            {
                txt_capture.Text += m.Value + "  ";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resources. All eight main buttons set
        /// DialogResult.OK; CloseForm and FormClosing are what keep the window open after one of
        /// them. btn_moreoptions opens its menu on MouseDown at the pointer. pnl_regex sits on the
        /// form next to the table, not inside it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmtoolbox));
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            btn_capturetxt = new Button();
            btn_captureHtml = new Button();
            btn_imageURL = new Button();
            btn_moreoptions = new Button();
            btn_movetonext = new Button();
            btn_ConfigClick = new Button();
            btn_captureLink = new Button();
            btn_nxtpagelink = new Button();
            txt_capture = new TextBox();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            moreoptions = new ContextMenuStrip(components);
            followingtext = new ToolStripMenuItem();
            moreContentToolStripMenuItem = new ToolStripMenuItem();
            regexToolStripMenuItem = new ToolStripMenuItem();
            captureURLToolStripMenuItem = new ToolStripMenuItem();
            captureNumberToolStripMenuItem = new ToolStripMenuItem();
            captureEmailToolStripMenuItem = new ToolStripMenuItem();
            pnl_regex = new Panel();
            btn_cancel = new Button();
            label1 = new Label();
            btn_applyregex = new Button();
            txt_regex = new TextBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            statusStrip1.SuspendLayout();
            moreoptions.SuspendLayout();
            pnl_regex.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(txt_capture, 0, 0);
            tableLayoutPanel1.Controls.Add(statusStrip1, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(btn_capturetxt, 0, 0);
            tableLayoutPanel2.Controls.Add(btn_captureHtml, 1, 0);
            tableLayoutPanel2.Controls.Add(btn_imageURL, 0, 1);
            tableLayoutPanel2.Controls.Add(btn_moreoptions, 1, 3);
            tableLayoutPanel2.Controls.Add(btn_movetonext, 0, 2);
            tableLayoutPanel2.Controls.Add(btn_ConfigClick, 0, 3);
            tableLayoutPanel2.Controls.Add(btn_captureLink, 1, 1);
            tableLayoutPanel2.Controls.Add(btn_nxtpagelink, 1, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btn_capturetxt
            // 
            resources.ApplyResources(btn_capturetxt, "btn_capturetxt");
            btn_capturetxt.BackColor = Color.WhiteSmoke;
            btn_capturetxt.DialogResult = DialogResult.OK;
            btn_capturetxt.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_capturetxt.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_capturetxt.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_capturetxt.ForeColor = Color.MidnightBlue;
            btn_capturetxt.Name = "btn_capturetxt";
            btn_capturetxt.UseVisualStyleBackColor = false;
            btn_capturetxt.Click += new EventHandler(btn_capturetxt_Click);
            // 
            // btn_captureHtml
            // 
            resources.ApplyResources(btn_captureHtml, "btn_captureHtml");
            btn_captureHtml.BackColor = Color.WhiteSmoke;
            btn_captureHtml.DialogResult = DialogResult.OK;
            btn_captureHtml.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_captureHtml.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_captureHtml.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_captureHtml.ForeColor = Color.MidnightBlue;
            btn_captureHtml.Name = "btn_captureHtml";
            btn_captureHtml.UseVisualStyleBackColor = false;
            btn_captureHtml.Click += new EventHandler(btn_captureHtml_Click);
            // 
            // btn_imageURL
            // 
            resources.ApplyResources(btn_imageURL, "btn_imageURL");
            btn_imageURL.BackColor = Color.WhiteSmoke;
            btn_imageURL.DialogResult = DialogResult.OK;
            btn_imageURL.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_imageURL.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_imageURL.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_imageURL.ForeColor = Color.MidnightBlue;
            btn_imageURL.Name = "btn_imageURL";
            btn_imageURL.UseVisualStyleBackColor = false;
            btn_imageURL.Click += new EventHandler(btn_imageURL_Click);
            // 
            // btn_moreoptions
            // 
            resources.ApplyResources(btn_moreoptions, "btn_moreoptions");
            btn_moreoptions.BackColor = Color.WhiteSmoke;
            btn_moreoptions.DialogResult = DialogResult.OK;
            btn_moreoptions.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_moreoptions.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_moreoptions.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_moreoptions.ForeColor = Color.MidnightBlue;
            btn_moreoptions.Name = "btn_moreoptions";
            btn_moreoptions.UseVisualStyleBackColor = false;
            btn_moreoptions.MouseDown += new MouseEventHandler(btn_moreoptions_MouseDown);
            // 
            // btn_movetonext
            // 
            resources.ApplyResources(btn_movetonext, "btn_movetonext");
            btn_movetonext.BackColor = Color.WhiteSmoke;
            btn_movetonext.DialogResult = DialogResult.OK;
            btn_movetonext.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_movetonext.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_movetonext.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_movetonext.ForeColor = Color.MidnightBlue;
            btn_movetonext.Name = "btn_movetonext";
            btn_movetonext.UseVisualStyleBackColor = false;
            btn_movetonext.Click += new EventHandler(btn_movetonext_Click);
            // 
            // btn_ConfigClick
            // 
            resources.ApplyResources(btn_ConfigClick, "btn_ConfigClick");
            btn_ConfigClick.BackColor = Color.WhiteSmoke;
            btn_ConfigClick.DialogResult = DialogResult.OK;
            btn_ConfigClick.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_ConfigClick.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_ConfigClick.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_ConfigClick.ForeColor = Color.MidnightBlue;
            btn_ConfigClick.Name = "btn_ConfigClick";
            btn_ConfigClick.UseVisualStyleBackColor = false;
            btn_ConfigClick.Click += new EventHandler(btn_ConfigClick_Click);
            // 
            // btn_captureLink
            // 
            resources.ApplyResources(btn_captureLink, "btn_captureLink");
            btn_captureLink.BackColor = Color.WhiteSmoke;
            btn_captureLink.DialogResult = DialogResult.OK;
            btn_captureLink.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_captureLink.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btn_captureLink.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btn_captureLink.ForeColor = Color.MidnightBlue;
            btn_captureLink.Name = "btn_captureLink";
            btn_captureLink.UseVisualStyleBackColor = false;
            btn_captureLink.Click += new EventHandler(btn_captureLink_Click);
            // 
            // btn_nxtpagelink
            // 
            resources.ApplyResources(btn_nxtpagelink, "btn_nxtpagelink");
            btn_nxtpagelink.BackColor = Color.White;
            btn_nxtpagelink.DialogResult = DialogResult.OK;
            btn_nxtpagelink.FlatAppearance.BorderColor = Color.SteelBlue;
            btn_nxtpagelink.ForeColor = Color.MidnightBlue;
            btn_nxtpagelink.Name = "btn_nxtpagelink";
            btn_nxtpagelink.UseVisualStyleBackColor = false;
            btn_nxtpagelink.Click += new EventHandler(btn_nxtpagelink_Click);
            // 
            // txt_capture
            // 
            resources.ApplyResources(txt_capture, "txt_capture");
            txt_capture.BackColor = Color.White;
            txt_capture.BorderStyle = BorderStyle.FixedSingle;
            txt_capture.Name = "txt_capture";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel2, toolStripStatusLabel1 });
            statusStrip1.Name = "statusStrip1";
            statusStrip1.RenderMode = ToolStripRenderMode.Professional;
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // moreoptions
            // 
            resources.ApplyResources(moreoptions, "moreoptions");
            moreoptions.Items.AddRange(new ToolStripItem[] { followingtext, moreContentToolStripMenuItem, regexToolStripMenuItem, captureURLToolStripMenuItem, captureNumberToolStripMenuItem, captureEmailToolStripMenuItem });
            moreoptions.Name = "moreoptions";
            // 
            // followingtext
            // 
            resources.ApplyResources(followingtext, "followingtext");
            followingtext.Name = "followingtext";
            followingtext.Click += new EventHandler(followingtext_Click);
            // 
            // moreContentToolStripMenuItem
            // 
            resources.ApplyResources(moreContentToolStripMenuItem, "moreContentToolStripMenuItem");
            moreContentToolStripMenuItem.Name = "moreContentToolStripMenuItem";
            moreContentToolStripMenuItem.Click += new EventHandler(moreContentToolStripMenuItem_Click);
            // 
            // regexToolStripMenuItem
            // 
            resources.ApplyResources(regexToolStripMenuItem, "regexToolStripMenuItem");
            regexToolStripMenuItem.Name = "regexToolStripMenuItem";
            regexToolStripMenuItem.Click += new EventHandler(regexToolStripMenuItem_Click);
            // 
            // captureURLToolStripMenuItem
            // 
            resources.ApplyResources(captureURLToolStripMenuItem, "captureURLToolStripMenuItem");
            captureURLToolStripMenuItem.Name = "captureURLToolStripMenuItem";
            captureURLToolStripMenuItem.Click += new EventHandler(captureURLToolStripMenuItem_Click);
            // 
            // captureNumberToolStripMenuItem
            // 
            resources.ApplyResources(captureNumberToolStripMenuItem, "captureNumberToolStripMenuItem");
            captureNumberToolStripMenuItem.Name = "captureNumberToolStripMenuItem";
            captureNumberToolStripMenuItem.Click += new EventHandler(captureNumberToolStripMenuItem_Click);
            // 
            // captureEmailToolStripMenuItem
            // 
            resources.ApplyResources(captureEmailToolStripMenuItem, "captureEmailToolStripMenuItem");
            captureEmailToolStripMenuItem.Name = "captureEmailToolStripMenuItem";
            captureEmailToolStripMenuItem.Click += new EventHandler(captureEmailToolStripMenuItem_Click);
            // 
            // pnl_regex
            // 
            resources.ApplyResources(pnl_regex, "pnl_regex");
            pnl_regex.BorderStyle = BorderStyle.FixedSingle;
            pnl_regex.Controls.Add(btn_cancel);
            pnl_regex.Controls.Add(label1);
            pnl_regex.Controls.Add(btn_applyregex);
            pnl_regex.Controls.Add(txt_regex);
            pnl_regex.Name = "pnl_regex";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(btn_cancel, "btn_cancel");
            btn_cancel.Name = "btn_cancel";
            btn_cancel.UseVisualStyleBackColor = true;
            btn_cancel.Click += new EventHandler(btn_cancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // btn_applyregex
            // 
            resources.ApplyResources(btn_applyregex, "btn_applyregex");
            btn_applyregex.Name = "btn_applyregex";
            btn_applyregex.UseVisualStyleBackColor = true;
            btn_applyregex.Click += new EventHandler(btn_applyregex_Click);
            // 
            // txt_regex
            // 
            resources.ApplyResources(txt_regex, "txt_regex");
            txt_regex.BorderStyle = BorderStyle.FixedSingle;
            txt_regex.Name = "txt_regex";
            // 
            // frmtoolbox
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(pnl_regex);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "frmtoolbox";
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(frmtoolbox_FormClosing);
            Load += new EventHandler(frmtoolbox_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            moreoptions.ResumeLayout(false);
            pnl_regex.ResumeLayout(false);
            pnl_regex.PerformLayout();
            ResumeLayout(false);
        }
    }
}
