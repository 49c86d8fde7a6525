// The host's part of printing a saved record: its print object handed to the module's print handler
// (QMPrintHandler, which prints the record RegisterPrintHandler hands out), then the page files' paths.
using System;

class HostPrintExample
{
	[STAThread]
	static void Main()
	{
		HostPrint.PrintObject printObject = new HostPrint.PrintObject();
		new QMPrintHandler.QMGeneralPrintHandler().Print(printObject);
		foreach (string file in printObject.EndDoc())
			Console.WriteLine(file);
	}
}
