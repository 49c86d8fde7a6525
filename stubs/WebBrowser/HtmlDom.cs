// Stand-in for the browser's DOM (the mshtml objects) over HtmlAgilityPack. It renders nothing and runs no
// script; it answers as the browser does for what the module reads and writes.
namespace mshtml
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using HtmlAgilityPack;
    using MsHtmHstInterop;

    /// <summary>
    /// The frames of a document, each reached as its window.
    /// </summary>
    public class FramesCollection
    {
        private readonly List<HtmlDomWindow> m_Windows = new List<HtmlDomWindow>();

        internal FramesCollection()
        {
        }

        internal List<HtmlDomWindow> Windows
        {
            get { return m_Windows; }
        }

        /// <summary>
        /// The frame's window (IHTMLWindow2) by its name; null if none.
        /// </summary>
        public object item(ref object pvarIndex)
        {
            foreach (HtmlDomWindow window in m_Windows)
            {
                if (window.Name != null && window.Name == pvarIndex as string)
                    return window;
            }
            return null;
        }
    }

    /// <summary>
    /// A page (or a frame's page) loaded from a file.
    /// </summary>
    internal class HtmlDomDocument : IHTMLDocument2, IHTMLDocument3, ICustomDoc
    {
        private readonly HtmlDocument m_Html;
        private readonly HtmlDomWindow m_Window;
        private readonly FramesCollection m_Frames = new FramesCollection();
        private string m_ReadyState = "loading";
        private string m_Charset = "utf-8";
        private object m_OnClick;
        private IDocHostUIHandler m_UIHandler;

        private HtmlDomDocument(HtmlDocument html)
        {
            m_Html = html;
            m_Window = new HtmlDomWindow(this);
        }

        /// <summary>
        /// Loads the page at path and, from their src relative to its folder, the pages of its FRAMEs.
        /// </summary>
        internal static HtmlDomDocument Load(string path)
        {
            HtmlDocument html = new HtmlDocument();
            html.Load(path);
            HtmlDomDocument document = new HtmlDomDocument(html);

            string folder = Path.GetDirectoryName(path);
            foreach (HtmlNode frame in html.DocumentNode.Descendants("frame"))
            {
                HtmlDomElement element = new HtmlDomElement(frame);
                string src = element.getAttribute("src", 0) as string;
                HtmlDomDocument frameDocument = src == null
                    ? new HtmlDomDocument(new HtmlDocument())
                    : Load(Path.Combine(folder, Uri.UnescapeDataString(src).Replace('\\', '/')));
                frameDocument.m_Window.Name = element.getAttribute("name", 0) as string;
                document.m_Frames.Windows.Add(frameDocument.m_Window);
            }
            return document;
        }

        /// <summary>
        /// Marks the document and its frames' documents complete.
        /// </summary>
        internal void SetComplete()
        {
            m_ReadyState = "complete";
            foreach (HtmlDomWindow window in m_Frames.Windows)
                window.Document.SetComplete();
        }

        /// <summary>
        /// The BODY (or FRAMESET) element, the source of a click.
        /// </summary>
        internal HtmlDomElement Body
        {
            get
            {
                foreach (HtmlNode node in m_Html.DocumentNode.Descendants())
                {
                    if (node.Name == "body" || node.Name == "frameset")
                        return new HtmlDomElement(node);
                }
                return null;
            }
        }

        internal HtmlDomWindow Window
        {
            get { return m_Window; }
        }

        public string readyState
        {
            get { return m_ReadyState; }
        }

        public IHTMLElementCollection all
        {
            get { return Elements(null); }
        }

        public FramesCollection frames
        {
            get { return m_Frames; }
        }

        public IHTMLElementCollection scripts
        {
            get { return Elements("SCRIPT"); }
        }

        public IHTMLWindow2 parentWindow
        {
            get { return m_Window; }
        }

        public string charset
        {
            get { return m_Charset; }
            set { m_Charset = value; }
        }

        public object onclick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        public IHTMLElement getElementById(string v)
        {
            foreach (HtmlNode node in m_Html.DocumentNode.Descendants())
            {
                if (node.NodeType == HtmlNodeType.Element && new HtmlDomElement(node).getAttribute("id", 0) as string == v)
                    return new HtmlDomElement(node);
            }
            return null;
        }

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            return Elements(v);
        }

        public void SetUIHandler(IDocHostUIHandler pUIHandler)
        {
            m_UIHandler = pUIHandler;
        }

        /// <summary>
        /// The elements in document order, all of them or those of one tag name (any case).
        /// </summary>
        private HtmlDomElementCollection Elements(string tagName)
        {
            List<HtmlDomElement> elements = new List<HtmlDomElement>();
            foreach (HtmlNode node in m_Html.DocumentNode.Descendants())
            {
                if (node.NodeType != HtmlNodeType.Element)
                    continue;
                HtmlDomElement element = new HtmlDomElement(node);
                if (tagName == null || string.Equals(element.tagName, tagName, StringComparison.OrdinalIgnoreCase))
                    elements.Add(element);
            }
            return new HtmlDomElementCollection(elements);
        }
    }

    /// <summary>
    /// An element; also the script element interface for SCRIPT.
    /// </summary>
    internal class HtmlDomElement : IHTMLElement, IHTMLScriptElement
    {
        private readonly HtmlNode m_Node;

        internal HtmlDomElement(HtmlNode node)
        {
            m_Node = node;
        }

        /// <summary>
        /// Upper case, without a namespace prefix (v:textpath is TEXTPATH), as the browser gives it.
        /// </summary>
        public string tagName
        {
            get
            {
                string name = m_Node.Name;
                return name.Substring(name.IndexOf(':') + 1).ToUpperInvariant();
            }
        }

        /// <summary>
        /// The attribute's text (null if absent); checked and selected as bool; an INPUT's type "text" if absent.
        /// </summary>
        public object getAttribute(string strAttributeName, int lFlags)
        {
            string name = strAttributeName.ToLowerInvariant();
            HtmlAttribute attribute = Find(name);
            if (name == "checked" || name == "selected")
                return attribute != null;
            if (attribute == null)
                return name == "type" && m_Node.Name == "input" ? "text" : null;
            return HtmlEntity.DeEntitize(attribute.Value);
        }

        /// <summary>
        /// Sets the attribute to the value's text; checked and selected set false are removed.
        /// </summary>
        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
        {
            string name = strAttributeName.ToLowerInvariant();
            HtmlAttribute attribute = Find(name);
            string text = Convert.ToString(AttributeValue, CultureInfo.InvariantCulture);
            if (name == "checked" || name == "selected")
            {
                if (AttributeValue is bool && !(bool) AttributeValue)
                {
                    if (attribute != null)
                        attribute.Remove();
                    return;
                }
                text = name;
            }
            text = HtmlDocument.HtmlEncode(text);
            if (attribute != null)
                attribute.Value = text;
            else
                m_Node.Attributes.Add(name, text);
        }

        public string innerText
        {
            get { return HtmlEntity.DeEntitize(m_Node.InnerText); }
            set
            {
                m_Node.RemoveAllChildren();
                m_Node.AppendChild(m_Node.OwnerDocument.CreateTextNode(HtmlDocument.HtmlEncode(value ?? "")));
            }
        }

        public string innerHTML
        {
            get { return m_Node.InnerHtml; }
            set { m_Node.InnerHtml = value ?? ""; }
        }

        /// <summary>
        /// The script's text as written.
        /// </summary>
        public string text
        {
            get { return m_Node.InnerHtml; }
        }

        private HtmlAttribute Find(string name)
        {
            foreach (HtmlAttribute attribute in m_Node.Attributes)
            {
                if (string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                    return attribute;
            }
            return null;
        }
    }

    /// <summary>
    /// A list of elements taken when it was asked for.
    /// </summary>
    internal class HtmlDomElementCollection : IHTMLElementCollection
    {
        private readonly List<HtmlDomElement> m_Elements;

        internal HtmlDomElementCollection(List<HtmlDomElement> elements)
        {
            m_Elements = elements;
        }

        public int length
        {
            get { return m_Elements.Count; }
        }

        /// <summary>
        /// The element at a position.
        /// </summary>
        public object item(object name, object index)
        {
            int i = (int) name;
            return i >= 0 && i < m_Elements.Count ? m_Elements[i] : null;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }
    }

    /// <summary>
    /// The window of a document (a page or a frame).
    /// </summary>
    internal class HtmlDomWindow : IHTMLWindow2
    {
        private readonly HtmlDomDocument m_Document;

        internal HtmlDomWindow(HtmlDomDocument document)
        {
            m_Document = document;
        }

        /// <summary>The FRAME's name attribute, for a frame's window.</summary>
        internal string Name { get; set; }

        /// <summary>Set while a click is delivered.</summary>
        internal IHTMLEventObj Event { get; set; }

        internal HtmlDomDocument Document
        {
            get { return m_Document; }
        }

        public IHTMLDocument2 document
        {
            get { return m_Document; }
        }

        public object execScript(string code, string language)
        {
            return null;
        }

        public IHTMLEventObj @event
        {
            get { return Event; }
        }
    }

    /// <summary>
    /// The event object of a click.
    /// </summary>
    internal class HtmlDomEventObj : IHTMLEventObj
    {
        private readonly IHTMLElement m_SrcElement;

        internal HtmlDomEventObj(IHTMLElement srcElement)
        {
            m_SrcElement = srcElement;
        }

        public IHTMLElement srcElement
        {
            get { return m_SrcElement; }
        }
    }
}
