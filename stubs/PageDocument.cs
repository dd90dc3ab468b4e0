// Stand-in for the MSHTML document that Internet Explorer's engine hands out: the page parsed by
// HtmlAgilityPack, offered through the MSHTML interfaces of src/MSHTML. Nothing is laid out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HtmlAgilityPack;
using MSHTML;

namespace Stubs
{
	public class PageDocument : IHTMLDocument2, HTMLDocumentEvents2_Event
	{
		readonly WebBrowser browser;
		readonly List<IHTMLElement> elements = new List<IHTMLElement>();
		readonly Dictionary<HtmlNode, PageElement> byNode = new Dictionary<HtmlNode, PageElement>();
		internal readonly List<PageElement> Roots = new List<PageElement>();
		
		public event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
		
		internal PageDocument(WebBrowser browser, string html)
		{
			this.browser = browser;
			HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
			page.LoadHtml(html);
			foreach (HtmlNode node in page.DocumentNode.Descendants()) {
				if (node.NodeType == HtmlNodeType.Element) {
					PageElement element = new PageElement(this, node, elements.Count);
					elements.Add(element);
					byNode[node] = element;
					if (element.parentElement == null) {
						Roots.Add(element);
					}
				}
			}
		}
		
		public object DomDocument {
			get { return this; }
		}
		
		public PageElement Body {
			get { return (PageElement)elements.Find(element => element.tagName == "BODY"); }
		}
		
		public IHTMLElementCollection all {
			get { return new PageElementCollection(elements); }
		}
		
		internal PageElement Wrap(HtmlNode node)
		{
			return byNode[node];
		}
		
		internal void RaiseMouseUp(PageElement element)
		{
			if (onmouseup != null) {
				onmouseup(new PageEvent(element));
			}
		}
		
		/// <summary>
		/// Opens a link of the page, from any thread, as a click on it would.
		/// </summary>
		internal void Open(string link)
		{
			string url = new Uri(browser.Url, link).AbsoluteUri;
			if (browser.InvokeRequired) {
				browser.Invoke(new MethodInvoker(() => browser.Navigate(url)));
			} else {
				browser.Navigate(url);
			}
		}
	}
	
	public class PageElement : IHTMLElement
	{
		readonly PageDocument document;
		readonly HtmlNode node;
		readonly int index;
		
		internal PageElement(PageDocument document, HtmlNode node, int index)
		{
			this.document = document;
			this.node = node;
			this.index = index;
		}
		
		public string tagName {
			get { return node.Name.ToUpper(); }
		}
		
		public string className {
			get { return node.GetAttributeValue("class", null); }
		}
		
		public IHTMLElement parentElement {
			get { return node.ParentNode != null && node.ParentNode.NodeType == HtmlNodeType.Element ? document.Wrap(node.ParentNode) : null; }
		}
		
		/// <summary>
		/// The text as a page shows it: entities decoded, white space collapsed; null when empty.
		/// </summary>
		public string innerText {
			get {
				string text = Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"\s+", " ").Trim();
				return text == "" ? null : text;
			}
		}
		
		public string outerHTML {
			get { return node.OuterHtml; }
		}
		
		public int sourceIndex {
			get { return index; }
		}
		
		public IHTMLElementCollection children {
			get {
				List<IHTMLElement> items = new List<IHTMLElement>();
				foreach (HtmlNode child in node.ChildNodes) {
					if (child.NodeType == HtmlNodeType.Element) {
						items.Add(document.Wrap(child));
					}
				}
				return new PageElementCollection(items);
			}
		}
		
		/// <summary>
		/// Always empty here, since nothing is laid out; a real browser gives the element's
		/// laid-out box.
		/// </summary>
		public Rectangle OffsetRectangle {
			get { return Rectangle.Empty; }
		}
		
		/// <summary>
		/// Only opens the href of the nearest enclosing link; unlike MSHTML, no click event fires
		/// and no script runs.
		/// </summary>
		public void click()
		{
			for (HtmlNode link = node; link != null; link = link.ParentNode) {
				if (link.Name == "a" && link.Attributes["href"] != null) {
					document.Open(HtmlEntity.DeEntitize(link.Attributes["href"].Value));
					return;
				}
			}
		}
	}
	
	public class PageElementCollection : IHTMLElementCollection
	{
		readonly List<IHTMLElement> items;
		
		internal PageElementCollection(List<IHTMLElement> items)
		{
			this.items = items;
		}
		
		public int length {
			get { return items.Count; }
		}
		
		public object item(object name, object index)
		{
			// Takes the first argument only as an integer index; MSHTML also accepts an element
			// name or id there.
			return (int)name < items.Count ? items[(int)name] : null;
		}
		
		public IHTMLElementCollection tags(object tagName)
		{
			return new PageElementCollection(items.FindAll(element => string.Equals(element.tagName, (string)tagName, StringComparison.OrdinalIgnoreCase)));
		}
		
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
	
	public class PageEvent : IHTMLEventObj
	{
		readonly IHTMLElement element;
		
		internal PageEvent(IHTMLElement element)
		{
			this.element = element;
		}
		
		public IHTMLElement srcElement {
			get { return element; }
		}
	}
}
