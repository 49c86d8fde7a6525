// Stand-in for the browser's document host interfaces (the MsHtmHstInterop interop). Nothing is rendered here,
// so the handler a document is given is kept and never asked to show a context menu.
namespace MsHtmHstInterop
{
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    public interface IDocHostUIHandler
    {
        void ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved);
    }

    public interface ICustomDoc
    {
        void SetUIHandler(IDocHostUIHandler pUIHandler);
    }
}
