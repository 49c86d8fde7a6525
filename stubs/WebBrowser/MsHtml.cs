// Stand-in for the browser's DOM interfaces (the mshtml interop): only the members the module calls. The
// implementation (HtmlDom.cs) renders nothing and runs no script.
namespace mshtml
{
    using System.Collections;

    /// <summary>
    /// A loaded page.
    /// </summary>
    public interface IHTMLDocument2
    {
        /// <summary>"loading" until DocumentComplete fires, then "complete".</summary>
        string readyState { get; }
        /// <summary>Every element in document order.</summary>
        IHTMLElementCollection all { get; }
        FramesCollection frames { get; }
        IHTMLElementCollection scripts { get; }
        IHTMLWindow2 parentWindow { get; }
        string charset { get; set; }
        /// <summary>The click handler: an object whose DispId(0) method is called on a click.</summary>
        object onclick { get; set; }
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
        IHTMLElementCollection getElementsByTagName(string v);
    }

    public interface IHTMLElement
    {
        object getAttribute(string strAttributeName, int lFlags);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
        string tagName { get; }
        string innerText { get; set; }
        string innerHTML { get; set; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        /// <summary>By id or name (string) or by position (int).</summary>
        object item(object name, object index);
    }

    public interface IHTMLWindow2
    {
        IHTMLDocument2 document { get; }
        /// <summary>Does nothing here (no script engine) and returns null.</summary>
        object execScript(string code, string language);
        /// <summary>The event being delivered; null outside a click.</summary>
        IHTMLEventObj @event { get; }
    }

    public interface IHTMLScriptElement
    {
        string text { get; }
    }

    public interface IHTMLEventObj
    {
        IHTMLElement srcElement { get; }
    }
}
