using MsHtmHstInterop;

namespace QMGui
{
	/// <summary>
	/// UI handler of the questionnaire's html document: it answers the context menu request
	/// itself by showing nothing, so the browser's context menu never appears.
	/// </summary>
	public class DocHostUIHandlerImplementation : IDocHostUIHandler
	{
		private object m_Host;

		public DocHostUIHandlerImplementation(object host)
		{
			m_Host = host;
		}

		public void ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
		{
			// Handled: no context menu is shown.
		}
	}
}
