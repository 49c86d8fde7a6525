using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HostPrint;
using QMPrintHandler;
using Xunit;

/// <summary>
/// The host's print of a saved record: the host's print object (stubs/HostPrint) handed to
/// QMGeneralPrintHandler, which prints the record the module server's RegisterPrintHandler hands out.
/// </summary>
public class HostPrintTests
{
	[Fact]
	public void TheSessionsPrintRecordPrintsToPagesShowingTheAphabLayout()
	{
		string folder = Path.Combine(Path.GetTempPath(), "qm-pages-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("QM_HOST_PRINT", folder);
		using (new ModuleHost())
		{
			PrintObject printObject = new PrintObject();
			new QMGeneralPrintHandler().Print(printObject);
			string[] pages = printObject.EndDoc();

			Assert.Single(pages);
			using (Bitmap page = new Bitmap(pages[0]))
			{
				// The header (title, client and record lines) lies in the page's top left.
				Assert.True(ModuleHost.DarkPixels(page, new Rectangle(50, 50, 650, 150)) > 500);
			}
		}
		Environment.SetEnvironmentVariable("QM_HOST_PRINT", null);
		Directory.Delete(folder, true);
	}

	[Fact]
	public void ARecordOfAnUnknownTypeEndsInTheCodesErrorMessage()
	{
		using (new ModuleHost(s => s.Replace("<TypeId>APHAB.A</TypeId>", "<TypeId>UNKNOWN.A</TypeId>")))
		{
			ModuleHost.Answered error = ModuleHost.Answer("ErrorMessageForm", (f, t) => DialogResult.OK);
			new QMGeneralPrintHandler().Print(new PrintObject());
			Assert.Contains("The questionnaire of this record is not installed.", error.Text);
		}
	}
}
