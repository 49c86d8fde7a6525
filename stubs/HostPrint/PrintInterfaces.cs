// Stand-in for the host's print interfaces (on Windows, COM interop of the host's print proxy and print
// handler type libraries): the host hands a print handler its print object through IModulePrint.Print,
// and the handler asks that object (INoahPrint) for each page's device context and area.
namespace OSPRINTPROXYLib
{
	public interface INoahPrint
	{
		void GetDCAndArea(ref int hdc, ref int left, ref int top, ref int right, ref int bottom);
		void NewPage();
	}
}

namespace PRINTHANDLERLib
{
	public interface IModulePrint
	{
		void Print(object pDispNoahPrint);
	}
}
