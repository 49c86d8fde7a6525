// Stand-in for the Internet Explorer browser ActiveX control (AxSHDocVw.AxWebBrowser). It loads the page into an
// HtmlAgilityPack DOM (see HtmlDom.cs), renders nothing and runs no script.
namespace AxSHDocVw
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using mshtml;

    /// <summary>
    /// Arguments of DocumentComplete: the document that finished loading and its URL.
    /// </summary>
    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    /// <summary>
    /// The browser control: a plain control that paints its background only. Navigate2 loads a local
    /// page (and its frames) and raises DocumentComplete once the caller has returned to the message loop;
    /// a click on the control fires the document's onclick.
    /// </summary>
    public class AxWebBrowser : Control, ISupportInitialize
    {
        private HtmlDomDocument m_Document;

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public ContainerControl ContainingControl { get; set; }

        public AxHost.State OcxState { get; set; }

        public new bool RightToLeft
        {
            get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
            set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
        }

        /// <summary>
        /// The loaded document (IHTMLDocument2, IHTMLDocument3, ICustomDoc); null before the first navigation.
        /// </summary>
        public object Document
        {
            get { return m_Document; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Loads the file named by URL (a local path; backslashes are read as '/'). DocumentComplete is
        /// posted to the UI thread, so it runs after this call has returned.
        /// </summary>
        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            object url = URL;
            HtmlDomDocument document = HtmlDomDocument.Load(Convert.ToString(url).Replace('\\', '/'));
            m_Document = document;

            MethodInvoker complete = delegate
            {
                // A later navigation replaces this one, as in the browser.
                if (document != m_Document)
                    return;
                document.SetComplete();
                if (DocumentComplete != null)
                    DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(document, url));
            };

            if (IsHandleCreated)
            {
                BeginInvoke(complete);
            }
            else
            {
                Timer timer = new Timer();
                timer.Interval = 1;
                timer.Tick += delegate
                {
                    timer.Stop();
                    timer.Dispose();
                    complete();
                };
                timer.Start();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            FireDocumentClick();
        }

        /// <summary>
        /// Calls the DispId(0) method of the object assigned to the top document's onclick, with
        /// parentWindow.event set for the duration of the call.
        /// </summary>
        private void FireDocumentClick()
        {
            HtmlDomDocument document = m_Document;
            object handler = document == null ? null : document.onclick;
            if (handler == null)
                return;

            foreach (MethodInfo method in handler.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                DispIdAttribute dispId = (DispIdAttribute) Attribute.GetCustomAttribute(method, typeof(DispIdAttribute), true);
                if (dispId == null || dispId.Value != 0)
                    continue;

                document.Window.Event = new HtmlDomEventObj(document.Body);
                try
                {
                    method.Invoke(handler, null);
                }
                finally
                {
                    document.Window.Event = null;
                }
                return;
            }
        }
    }
}
