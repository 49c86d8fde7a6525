using System.Runtime.InteropServices;
using mshtml;

namespace QMGui
{
	// Handler of a click on an html document
	public delegate void DHtmlEventHandler(object sender, IHTMLEventObj e);

	/// <summary>
	/// Makes itself the onclick handler of an html document: the browser calls the default
	/// (DispId 0) member of the object assigned to onclick, which raises OnClickDocument with the
	/// window's event object. A new instance for the same document replaces the previous one,
	/// so the previous instance's subscribers are no longer called.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class DHtmlSetupEvent
	{
		private IHTMLDocument2 m_Document;

		public event DHtmlEventHandler OnClickDocument;

		public DHtmlSetupEvent(IHTMLDocument2 htmlDoc)
		{
			m_Document = htmlDoc;
			m_Document.onclick = this;
		}

		[DispId(0)]
		public void DefaultMethod()
		{
			if (OnClickDocument != null)
			{
				OnClickDocument(this, m_Document.parentWindow.@event);
			}
		}
	}
}
