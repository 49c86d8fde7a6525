using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QMGui;
using Xunit;

/// <summary>
/// The module's prints, to the default printer (the cups-pdf queue, whose PDFs land in ~/PDF), read
/// back as text and as a page image.
/// </summary>
public class PrintTests
{
	static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

	/// <summary>Runs a print command, answering the print dialog, and returns the printed PDF.</summary>
	static string Print(ModuleHost host, int command)
	{
		string[] before = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder) : new string[0];
		ModuleHost.Answer("DialogForm", (f, t) => DialogResult.OK);
		host.Command(command);
		string pdf = null;
		ModuleHost.Pump(() => (pdf = Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder).Except(before).FirstOrDefault() : null) != null, 30000);
		Assert.NotNull(pdf);
		ModuleHost.Pump(null, 1000);
		return pdf;
	}

	static string Text(string pdf, string options = "")
	{
		return ModuleHost.Tool("pdftotext", options + " \"" + pdf + "\" -");
	}

	/// <summary>
	/// The top, in points, of the first band filled across the first page in the colour of the
	/// APHAB score table's background.
	/// </summary>
	static int TableTop(string pdf)
	{
		string image = Path.Combine(Path.GetTempPath(), "qm-page-" + Guid.NewGuid());
		ModuleHost.Tool("pdftoppm", "-r 72 -png -f 1 -l 1 \"" + pdf + "\" \"" + image + "\"");
		try
		{
			using (Bitmap page = new Bitmap(image + "-1.png"))
				for (int y = 0; y < page.Height; y++)
					if (Enumerable.Range(0, page.Width).Count(x => page.GetPixel(x, y).ToArgb() == Color.FromArgb(236, 233, 216).ToArgb()) > 200)
						return y;
			return int.MaxValue;
		}
		finally
		{
			File.Delete(image + "-1.png");
		}
	}
	[Fact]
	public void ThisQuestionnairePrintsTheRecordAndTheClientAndEmptyPrintsNoAnswers()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			string record = Text(Print(host, 32813));
			foreach (string value in new[] { "Client name", "Erik Lindqvist", "12 Mar 1946", "C-100234", "Dr. Anna Berg", "14 May 2024", "Second visit, new aid", "At a busy street market" })
				Assert.Contains(value, record);
			// Each question's row shows the letters of its answers without and with the aid, in
			// reading order.
			string data = Regex.Match(File.ReadAllText(host.SessionFile), "<Action Id=\"2\".*?</Action>", RegexOptions.Singleline).Value;
			string answers = "";
			for (int question = 1; question <= 24; question++)
				foreach (string condition in new[] { "A1", "A2" })
					answers += Regex.Match(data, "Answer Id=\"Q" + question + "\\." + condition + "\\.([A-G])\"").Groups[1].Value;
			Assert.Equal(48, answers.Length);
			Assert.Equal(answers, string.Concat(Regex.Matches(record, "^[A-G]$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value)));

			string empty = Text(Print(host, 32805));
			Assert.Contains("Client name", empty);
			Assert.Contains("At a busy street market", empty);
			Assert.DoesNotContain("14 May 2024", empty);
			Assert.DoesNotContain("Second visit", empty);
			Assert.DoesNotMatch("(?m)^[A-G]$", empty);
		}
	}

	[Fact]
	public void TheAphabTabsPrintEntryPrintsItsLayoutWithTheRecordsAnalysis()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			string pdf = Print(host, 32814);
			string printed = Text(pdf);
			foreach (string value in new[] { "Erik Lindqvist", "12 Mar 1946", "6 weeks to 11 months", "4 to 8 hours a day", "Second visit, new aid", "Norms: 2005 (WDRC)" })
				Assert.Contains(value, printed);
			// The header's last line, the record's notes, lies above the score table, as in the layout.
			string notesBottom = Regex.Match(Text(pdf, "-bbox"), "yMax=\"([0-9.]+)\">Second<").Groups[1].Value;
			Assert.InRange(double.Parse(notesBottom, CultureInfo.InvariantCulture), 0, TableTop(pdf));
		}
	}

	/// <summary>
	/// A copy of the installed definitions beside the install (the definition's library paths are
	/// relative), its configuration changed and its code computed anew, made the module's.
	/// </summary>
	static string Definitions(Func<string, string> change)
	{
		string definitions = Path.Combine(ModuleHost.InstallDir, "..", "..", "QuestionnaireDefinitions-" + Guid.NewGuid());
		string home = Path.Combine(definitions, "APHAB");
		Directory.CreateDirectory(home);
		foreach (string file in Directory.GetFiles(Path.Combine(ModuleHost.InstallDir, "../../QuestionnaireDefinitions/APHAB")))
			File.Copy(file, Path.Combine(home, Path.GetFileName(file)));
		string configuration = Path.Combine(home, "Configuration.xml");
		File.WriteAllText(configuration, change(File.ReadAllText(configuration)));
		MD5Questionnaire md5 = new MD5Questionnaire();
		md5.CalcMD5(home);
		File.WriteAllText(Path.Combine(home, MD5Questionnaire.MD5FileName), md5.GetCode + "\n");
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PRIVEVEX\NOAH Questionnaire"))
			key.SetValue("QuestionnaireDefDir", definitions);
		return definitions;
	}

	[Fact]
	public void TheToolbarsPrintOnAnAddInTabPastOneThatPrintsNothingPrintsThatTab()
	{
		using (ModuleHost host = new ModuleHost())
		{
			string definitions = Definitions(c => c.Replace("value=\"APHAB Analysis\"", "value=\"ACME Notes,APHAB Analysis\"")
				.Replace("</configuration>", "<section name=\"ACME Notes\"><setting name=\"Path\" value=\"..\\..\\Modules\\QM\\QM.Tests.dll\"/></section></configuration>"));
			try
			{
				host.Start();
				TabControl tabs = (TabControl)ModuleHost.Field(host.Control, "tabControl");
				Assert.Equal(new[] { "Notes", "APHAB Analysis" }, new[] { tabs.TabPages[1].Text, tabs.TabPages[2].Text });
				tabs.SelectedIndex = 2;
				Assert.Contains("Norms: 2005 (WDRC)", Text(Print(host, 32804)));
			}
			finally
			{
				Directory.Delete(definitions, true);
			}
		}
	}

	[Fact]
	public void AMissingPrintHandlerEndsInTheCodesMessages()
	{
		using (ModuleHost host = new ModuleHost())
		{
			// The questionnaire print handler is missing.
			string definitions = Definitions(c => c.Replace("PrintHandlerAddIn.dll", "Missing.dll"));
			host.Start();
			ModuleHost.Answered notAvailable = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			ModuleHost.Answered error = ModuleHost.Answer("ErrorMessageForm", (f, t) => DialogResult.OK);
			host.Command(32813);
			Directory.Delete(definitions, true);
			Assert.Equal("Printing is not available for this questionnaire.", notAvailable.Text);
			Assert.Contains("The questionnaire could not be printed.", error.Text);
		}
	}
}

/// <summary>An add-in tab that prints nothing (an IQuestionnaireAddIn alone), loaded from this assembly.</summary>
public class NotesAddIn : UserControl, IQuestionnaireAddIn
{
	public NotesAddIn(int culture) { }
	public string AddInName { get { return "Notes"; } }
	public bool NeedQuestionnaireData { get { return false; } }
	public bool CanGenerateData { get { return false; } }
	public string QuestionnaireData { get; set; }
	public void UpdateData() { }
	public string GeneratedData { get { return null; } }
	public ModuleServer.ModuleServerClass NoahModuleServer { get; set; }
	public void SetDictionary(System.Collections.SortedList dictionary) { }
}
