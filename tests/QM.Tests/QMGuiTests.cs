/*
 * Unit tests of the module's helper classes, each built from a temporary file, folder or in-memory
 * control tree. They cover culture columns in a semicolon text table, date formatting from
 * numbered texts, reading a definition's configuration sections, the folder checksum, print-layout
 * marker replacement, and drawing a layout onto a bitmap.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QMGui;
using VerticaLbl;
using Xunit;

public class LanguageReaderTests
{
	[Fact]
	public void ReadsTheCultureColumnWithQuotedCells()
	{
		string file = Path.GetTempFileName();
		// The header names the culture columns. A quoted cell keeps its semicolons and a doubled
		// quote stands for one, so "a;b""c" reads as a;b"c.
		File.WriteAllText(file, "Id;1031;1033\nK1;Hallo;Hello\nK2;\"a;b\"\"c\";\"x;y\"\n");
		LanguageReader german = new LanguageReader();
		german.Load(file, "1031");
		LanguageReader english = new LanguageReader();
		english.Load(file, "1033");
		// Deleted before the asserts, so each reader must already hold its column after Load.
		File.Delete(file);

		Assert.Equal("Hallo", german.TranslatedTexts["K1"]);
		Assert.Equal("a;b\"c", german.TranslatedTexts["K2"]);
		Assert.Equal("Hello", english.TranslatedTexts["K1"]);
		Assert.Equal("x;y", english.TranslatedTexts["K2"]);
	}
}

public class QuestionnaireDateTests
{
	/// <summary>
	/// TextString1000 holds the format and TextString1001 to 1012 the months, so month 3 reads
	/// TextString1003.
	/// </summary>
	static QuestionnaireDate DateIn(string format)
	{
		SortedList texts = new SortedList();
		texts["TextString1000"] = format;
		string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
		for (int i = 0; i < 12; i++) texts["TextString" + (1001 + i)] = months[i];
		return new QuestionnaireDate(texts);
	}

	[Fact]
	public void FormatTokensMonthNamesAndPadding()
	{
		// For 5 March 2001, dd pads to 05, mmm gives the month text and yyyy 2001. d.m.yy gives
		// 5.3.01 unpadded. With these texts mmmm yields the same short name as mmm.
		Assert.Equal("05 Mar 2001", DateIn("dd mmm yyyy").ConstructDate(5, 3, 2001));
		Assert.Equal("5.3.01", DateIn("d.m.yy").ConstructDate(5, 3, 2001));
		Assert.Equal("12/11/2010", DateIn("dd/mm/yyyy").ConstructDate(12, 11, 2010));
		Assert.Equal("5 Mar 2001", DateIn("d mmmm yyyy").ConstructDate(5, 3, 2001));
	}

	[Fact]
	public void WithoutTextsFallsBackToTheLongDate()
	{
		// With no format text the current culture's long date is returned.
		QuestionnaireDate date = new QuestionnaireDate(new SortedList());
		Assert.Equal(new DateTime(2001, 3, 5).ToLongDateString(), date.ConstructDate(5, 3, 2001));
	}
}

public class QuestionnaireDefinitionTests
{
	[Fact]
	public void ReadsAddInsLanguagesAndMissingSettings()
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file,
			"<configuration>" +
			"<section name=\"Main\"><setting name=\"TypeId\" value=\"T1\"/><setting name=\"HomeDirectory\" value=\"Home\"/></section>" +
			"<section name=\"Language\"><setting name=\"SupportedLanguages\" value=\"1033,1031\"/></section>" +
			"<section name=\"AddInList\"><setting name=\"List\" value=\"Second,First\"/></section>" +
			"<section name=\"First\"><setting name=\"Path\" value=\"..\\first.dll\"/></section>" +
			"</configuration>");
		QuestionnaireDefinition definition = new QuestionnaireDefinition();
		definition.LoadQuestionnaireDefinition(new ConfigurationReader(file));
		File.Delete(file);

		Assert.Equal("T1", definition.TypeId);
		Assert.Equal("Home", definition.HomeDirectory);
		Assert.Equal(new ArrayList { "1033", "1031" }, definition.SupportedLanguages);
		// AddInList names Second first, yet the keys come out First, Second. Second has no
		// section, so its path is empty, as are the unset PrintHandler and HelpFilename.
		Assert.Equal(new ArrayList { "First", "Second" }, new ArrayList(definition.AddInDictionary.Keys));
		Assert.Equal("..\\first.dll", definition.GetAddInPath("First"));
		Assert.Equal("", definition.GetAddInPath("Second"));
		Assert.Equal("", definition.PrintHandler);
		Assert.Equal("", definition.HelpFilename);
	}
}

public class MD5QuestionnaireTests
{
	static string CodeOf(string folder)
	{
		MD5Questionnaire md5 = new MD5Questionnaire();
		md5.CalcMD5(folder);
		return md5.GetCode;
	}

	[Fact]
	public void SkipsItsOwnFilesAndDocumentationAndSeesChanges()
	{
		string folder = Path.Combine(Path.GetTempPath(), "qm-md5-" + Guid.NewGuid());
		Directory.CreateDirectory(Path.Combine(folder, "Sub"));
		File.WriteAllText(Path.Combine(folder, "page.htm"), "<html></html>");
		File.WriteAllText(Path.Combine(folder, "Sub", "texts.txt"), "Id;1033");
		string code = CodeOf(folder);

		// The code was taken before these files existed. An equal code after adding the MD5 file,
		// VSSVER.SCC and a Documentation folder shows all three are left out of the sum.
		File.WriteAllText(Path.Combine(folder, MD5Questionnaire.MD5FileName), code);
		File.WriteAllText(Path.Combine(folder, "VSSVER.SCC"), "x");
		Directory.CreateDirectory(Path.Combine(folder, "Documentation"));
		File.WriteAllText(Path.Combine(folder, "Documentation", "help.chm"), "help");
		Assert.Equal(code, CodeOf(folder));

		File.WriteAllText(Path.Combine(folder, "Sub", "texts.txt"), "Id;1031");
		// Changing a file in a subfolder changes the code, so subfolders are included.
		Assert.NotEqual(code, CodeOf(folder));
		Directory.Delete(folder, true);
	}
}

public class PrintHandlerTests
{
	/// <summary>
	/// Exposes the protected ParseControl. Print does nothing here.
	/// </summary>
	class LayoutPrinter : PrintHandler
	{
		public override void Print(System.Drawing.Printing.PrintPageEventArgs ev) { }
		public void Parse(Control layout) { ParseControl(layout); }
	}

	[Fact]
	public void MarkersAreReplacedFromTextsAndAnswers()
	{
		Label heading = new Label { Text = "replace~TextString90" };
		// G1.I6 is absent from the Xml and G1.I5 is True, and the label ends with the text paired
		// with G1.I5.
		Label choice = new Label { Text = "replaceValue~//Information[@Id='G1.I6']~Two aids~//Information[@Id='G1.I5']~With and without" };
		// Nested in a panel, so parsing must reach child controls. The G1.I99 box has no node in
		// the Xml and ends empty.
		TextBox audiologist = new TextBox { Text = "publicXml~//Information[@Id='G1.I1']~Value" };
		TextBox missing = new TextBox { Text = "publicXml~//Information[@Id='G1.I99']~Value" };
		Panel group = new Panel();
		group.Controls.Add(audiologist);
		Panel layout = new Panel();
		layout.Controls.AddRange(new Control[] { heading, choice, group, missing });

		LayoutPrinter printer = new LayoutPrinter();
		SortedList texts = new SortedList();
		texts["TextString90"] = "APHAB";
		printer.SetDictionary(texts);
		printer.Xml = "<Questionnaire><UserInput><GeneralInformations>" +
			"<Information Id=\"G1.I1\" Value=\"Dr. Berg\"/><Information Id=\"G1.I5\" Value=\"True\"/>" +
			"</GeneralInformations></UserInput></Questionnaire>";
		printer.Parse(layout);

		Assert.Equal("APHAB", heading.Text);
		Assert.Equal("With and without", choice.Text);
		Assert.Equal("Dr. Berg", audiologist.Text);
		Assert.Equal("", missing.Text);
	}
}

public class PrintEngineTests
{
	[Fact]
	public void DrawsTheVisibleControlsOfTheLayoutInsideTheArea()
	{
		Form form = new Form();
		Panel layout = new Panel { Size = new Size(200, 100) };
		Bitmap red = new Bitmap(10, 10);
		using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
		layout.Controls.Add(new PictureBox { Image = red, Location = new Point(0, 0), Size = new Size(20, 20) });
		layout.Controls.Add(new Label { Text = "WWWW", Location = new Point(50, 0), Size = new Size(60, 20), ForeColor = Color.Black });
		layout.Controls.Add(new VLbl { Text = "WWWW", Location = new Point(120, 0), Size = new Size(20, 80), ForeColor = Color.Black });
		layout.Controls.Add(new Panel { BackColor = Color.Blue, Location = new Point(150, 0), Size = new Size(20, 20) });
		layout.Controls.Add(new Label { Text = "WWWW", Location = new Point(0, 50), Size = new Size(60, 20), Visible = false });
		form.Controls.Add(layout);

		Bitmap page = new Bitmap(300, 200);
		Graphics paper = Graphics.FromImage(page);
		paper.Clear(Color.White);
		IPrintEngine engine = new PrintEngine();
		engine.Initialize(layout);
		engine.Print(ref paper, 10, 10, 210, 110);
		paper.Dispose();

		// Each control is expected 10 pixels right and down of its layout place, so page (20,20)
		// is inside the red picture while (5,5), outside the area, stays white.
		Assert.Equal(Color.Red.ToArgb(), page.GetPixel(20, 20).ToArgb());
		Assert.Equal(Color.White.ToArgb(), page.GetPixel(5, 5).ToArgb());
		Assert.True(ModuleHost.DarkPixels(page, new Rectangle(60, 10, 60, 20)) > 0);
		Assert.True(ModuleHost.DarkPixels(page, new Rectangle(130, 10, 20, 80)) > 0);
		Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(170, 20).ToArgb());
		// The hidden label's place has no dark pixels, so invisible controls are not drawn.
		Assert.Equal(0, ModuleHost.DarkPixels(page, new Rectangle(10, 60, 60, 20)));
	}

}
