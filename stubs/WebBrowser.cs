// Stand-in for System.Windows.Forms.WebBrowser (Internet Explorer's engine, which Mono lacks):
// fetches a page with WebClient, parses it with HtmlAgilityPack, shows its elements as a tree
// and raises the document's onmouseup for the element of a clicked node. It runs no script.
using System.Net;
using System.Text;
using Stubs;

namespace System.Windows.Forms
{
	public class WebBrowser : TreeView
	{
		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
		
		public bool ScriptErrorsSuppressed { get; set; }
		
		public Uri Url { get; private set; }
		
		public WebBrowserReadyState ReadyState { get; private set; }
		
		public PageDocument Document { get; private set; }
		
		/// <summary>
		/// Loads the page at once; a page that cannot be fetched gives an empty document.
		/// </summary>
		public void Navigate(string urlString)
		{
			if (urlString.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) {
				return;
			}
			ReadyState = WebBrowserReadyState.Loading;
			Uri url;
			string html = "";
			if (Uri.TryCreate(urlString, UriKind.Absolute, out url)) {
				try {
					using (WebClient client = new WebClient()) {
						client.Encoding = Encoding.UTF8;
						html = client.DownloadString(url);
					}
				} catch (Exception) {
				}
			}
			Url = url;
			Document = new PageDocument(this, html);
			BeginUpdate();
			Nodes.Clear();
			foreach (PageElement root in Document.Roots) {
				Nodes.Add(NodeOf(root));
			}
			ExpandAll();
			EndUpdate();
			ReadyState = WebBrowserReadyState.Complete;
			if (DocumentCompleted != null) {
				DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
			}
		}
		
		static TreeNode NodeOf(PageElement element)
		{
			string text = element.innerText ?? "";
			TreeNode node = new TreeNode(element.tagName + (element.className == null ? "" : "." + element.className) + "  " + (text.Length > 60 ? text.Substring(0, 60) + "..." : text));
			node.Tag = element;
			foreach (PageElement child in element.children) {
				node.Nodes.Add(NodeOf(child));
			}
			return node;
		}
		
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			Document.RaiseMouseUp((PageElement)e.Node.Tag);
		}
	}
}
