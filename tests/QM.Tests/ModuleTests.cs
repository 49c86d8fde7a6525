/*
 * Drives the whole module through a ModuleHost against a rewritten copy of the session file. The
 * lambda given to the constructor edits the file text first, for example to move or drop the Start
 * attribute. Dialog answers are registered by form name before the step that raises them. Each
 * Answered is checked afterwards for its Form or Text. Commands and window messages are sent
 * through the host. Results are read from the status bar, the page's inputs through mshtml,
 * private controls through ModuleHost.Field, and the saved session file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;
using QMGui;
using Xunit;

/// <summary>
/// The module's jobs, through QuestionnaireControl as QM.EXE's start joins it, against a copy of the
/// host stand-in's session file (the current session holds record 2, an older session record 1).
/// </summary>
public class ModuleTests
{
	const string OlderRecord = "Start=\"1\"";

	static string NoRecord(string session) { return session.Replace(" Start=\"2\"", ""); }

	static IHTMLElement Element(ModuleHost host, string id)
	{
		return ((IHTMLDocument3)host.Questionnaire.GetHtmlDocument).getElementById(id);
	}

	static string Status(ModuleHost host)
	{
		// Reads the private status bar panel by reflection. Its text is how these tests tell the
		// new, edit and read-only modes apart.
		return ((StatusBarPanel)ModuleHost.Field(host.Control, "statusBarPanel")).Text;
	}

	static void Click(ModuleHost host)
	{
		// OnClick is protected on Control, so it is found with NonPublic flags and invoked on the
		// private browser. The Pump then lets the dialogs and loading started by the click run
		// before the test goes on.
		Control browser = (Control)ModuleHost.Field(host.Control, "m_AxWebBrowser");
		typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { EventArgs.Empty });
		ModuleHost.Pump(null, 500);
	}

	static int Records(ModuleHost host, string sessionId)
	{
		// The lazy .*? with Singleline stops at the first closing tag, keeping the match inside
		// one session across lines. With no session of that Id the match is empty and the count is
		// 0.
		string session = Regex.Match(File.ReadAllText(host.SessionFile), "<Session Id=\"" + sessionId + "\".*?</Session>", RegexOptions.Singleline).Value;
		return Regex.Matches(session, "<Action Id=").Count;
	}

	[Fact]
	public void OpensTheCurrentSessionsRecordForEditing()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			Assert.Equal("Edit questionnaire", Status(host));
			Assert.False(host.Questionnaire.IsReadOnly);
			Assert.Equal(true, Element(host, "Q1.A1.D").getAttribute("checked", 0));
			Assert.Equal(false, Element(host, "Q1.A1.C").getAttribute("checked", 0));
			Assert.Equal(true, Element(host, "Q1.A2.B").getAttribute("checked", 0));
			Assert.Equal("Second visit, new aid fitted", Element(host, "G1.I2").getAttribute("value", 0));
		}
	}

	[Fact]
	public void AnOlderRecordIsReadOnlyAndAClickOffersACopy()
	{
		using (ModuleHost host = new ModuleHost(s => s.Replace("Start=\"2\"", OlderRecord)))
		{
			host.Start();
			Assert.Equal("Read-only questionnaire", Status(host));
			Assert.True(host.Questionnaire.IsReadOnly);

			// The answer is set before the click because the dialog comes up during it. Cancel
			// must leave the record read-only once the page has loaded again.
			ModuleHost.Answered dialog = ModuleHost.Answer("ReadOnlyModeForm", (f, t) => DialogResult.Cancel);
			Click(host);
			Assert.NotNull(dialog.Form);
			ModuleHost.Pump(() => host.Questionnaire.QuestionnaireLoaded == true);
			Assert.True(host.Questionnaire.IsReadOnly);

			// After Yes and a save, session 2 holds two records and session 1 still one. So the
			// editable copy goes into the current session and the older record stays where it was.
			ModuleHost.Answer("ReadOnlyModeForm", (f, t) => DialogResult.Yes);
			Click(host);
			Assert.False(host.Questionnaire.IsReadOnly);
			Assert.Equal("Edit questionnaire", Status(host));

			ModuleHost.Answered saved = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Command(32774);
			Assert.Equal("The questionnaire has been saved.", saved.Text);
			Assert.Equal(2, Records(host, "2"));
			Assert.Equal(1, Records(host, "1"));
		}
	}

	[Fact]
	public void NoOnAReadOnlyRecordStartsANewQuestionnaire()
	{
		using (ModuleHost host = new ModuleHost(s => s.Replace("Start=\"2\"", OlderRecord)))
		{
			host.Start();
			ModuleHost.Answer("ReadOnlyModeForm", (f, t) => DialogResult.No);
			Click(host);
			ModuleHost.Pump(() => Status(host) == "New questionnaire");
			Assert.Equal("New questionnaire", Status(host));
			Assert.False(host.Questionnaire.IsReadOnly);
			Assert.Equal(false, Element(host, "Q1.A1.E").getAttribute("checked", 0));
		}
	}

	[Fact]
	public void WithoutARecordTheUserPicksATypeAndGetsAFilledInNewQuestionnaire()
	{
		using (ModuleHost host = new ModuleHost(NoRecord))
		{
			// Set before Start, because with no record the type dialog comes up during Start
			// itself.
			ModuleHost.Answered select = ModuleHost.Answer("SelectQuestionnaireTypeForm", (f, t) => DialogResult.OK);
			host.Start();
			Assert.NotNull(select.Form);
			Assert.Equal("New questionnaire", Status(host));
			Assert.Equal("Dr. Anna Berg", Element(host, "G1.I1").getAttribute("value", 0));
			Assert.Equal("Erik Lindqvist", Element(host, "G1.I10").getAttribute("value", 0));
			Assert.Equal("12 Mar 1946", Element(host, "G1.I11").getAttribute("value", 0));
			// G1.I3 gets today's date as day, short English month and four-digit year, formatted
			// with the invariant culture.
			Assert.Equal(DateTime.Now.ToString("dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture), Element(host, "G1.I3").getAttribute("value", 0));
		}
	}

	[Fact]
	public void SaveAddsARecordThenUpdatesIt()
	{
		using (ModuleHost host = new ModuleHost(NoRecord))
		{
			ModuleHost.Answer("SelectQuestionnaireTypeForm", (f, t) => DialogResult.OK);
			host.Start();
			Element(host, "Q3.A1.C").setAttribute("checked", true, 0);
			ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Command(32774);
			// Two records after the first save: the one session 2 already held plus the one just
			// added. Still two after the second save means that save updated the record instead of
			// adding one.
			Assert.Equal(2, Records(host, "2"));
			string file = File.ReadAllText(host.SessionFile);
			Assert.Contains("Q3.A1.C", file);
			// Decoded before matching, so escaped attribute text in the file still matches. The
			// GUID part takes exactly 36 lower-case hex digits and dashes.
			Assert.Matches("Action Guid=\"[0-9a-f-]{36}\" Culture=\"1033\" DefinitionVersion=\"1.0\"", System.Net.WebUtility.HtmlDecode(file));

			Element(host, "Q4.A2.G").setAttribute("checked", true, 0);
			ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Command(32774);
			Assert.Equal(2, Records(host, "2"));
			Assert.Contains("Q4.A2.G", File.ReadAllText(host.SessionFile));
		}
	}

	[Fact]
	public void SavingAReadOnlyRecordSaysSo()
	{
		using (ModuleHost host = new ModuleHost(s => s.Replace("Start=\"2\"", OlderRecord)))
		{
			host.Start();
			// Read before the attempt so the assert can show the refused save wrote nothing.
			string before = File.ReadAllText(host.SessionFile);
			ModuleHost.Answered message = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Command(32774);
			Assert.Equal("This questionnaire is read-only and cannot be saved.", message.Text);
			Assert.Equal(before, File.ReadAllText(host.SessionFile));
		}
	}

	[Fact]
	public void NewAsksToSaveChangesThenStartsANewQuestionnaire()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			// Changing an answer is what makes the New command ask about saving. No declines the
			// save and OK picks a type.
			Element(host, "Q1.A1.G").setAttribute("checked", true, 0);
			ModuleHost.Answered prompt = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.No);
			ModuleHost.Answered select = ModuleHost.Answer("SelectQuestionnaireTypeForm", (f, t) => DialogResult.OK);
			host.Command(32773);
			ModuleHost.Pump(() => Status(host) == "New questionnaire");
			Assert.Equal("The questionnaire has changed. Do you want to save the changes?", prompt.Text);
			Assert.NotNull(select.Form);
			Assert.Equal("New questionnaire", Status(host));
			Assert.Equal(false, Element(host, "Q1.A1.D").getAttribute("checked", 0));
		}
	}

	[Fact]
	public void HelpWithoutItsFilesSaysSoAndAboutShowsTheModule()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			foreach (int command in new[] { 32777, 32778, 32779 })
			{
				ModuleHost.Answered help = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
				host.Command(command);
				// The first command reports the module's help as missing, the other two that the
				// questionnaire has none.
				Assert.Equal(command == 32777 ? "The help of the questionnaire module is not installed." : "There is no help for this questionnaire.", help.Text);
			}
			ModuleHost.Answered f1 = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Send(1126, 0);
			Assert.Equal("The help of the questionnaire module is not installed.", f1.Text);

			ModuleHost.Answered about = ModuleHost.Answer("About", (f, t) => DialogResult.OK);
			host.Command(32798);
			Assert.Contains("Questionnaire Module", about.Text);
		}
	}

	[Fact]
	public void MenusAreLocalizedAndThePrintSubmenuNamesThePrintTabs()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			Assert.Equal("&About the Questionnaire Module...", host.Control.GetLocalizedMenuString("&About NOAH Questionnaire Module..."));
			Assert.Equal("&Unknown", host.Control.GetLocalizedMenuString("&Unknown"));
			Assert.Equal("&Print", host.Control.GetPrintSubmenuName());
			// ChangePrintMenu runs before the count and names are read. Successive
			// GetNextPrintTabName calls return the print tabs in order.
			host.Control.ChangePrintMenu();
			Assert.Equal(2, host.Control.GetPrintTabCount());
			Assert.Equal("Questionnaire...", host.Control.GetNextPrintTabName());
			Assert.Equal("APHAB Analysis...", host.Control.GetNextPrintTabName());
		}
	}

	[Fact]
	public void CloseAsksToSaveChangesAndDisposesAndResizeLaysOutTheTabs()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			// Packs 400 into the high 16 bits and 600 into the low 16 bits: 400 << 16 is 26214400,
			// plus 600 gives 26215000.
			host.Send(1029, (400 << 16) | 600);
			Assert.Equal(new System.Drawing.Size(601, 402), host.Control.Size);
			// The tab control is 16 narrower than the control (601 - 16 = 585) and 402 - 16 - 22 +
			// 4 = 368 high.
			Assert.Equal(new System.Drawing.Size(585, 402 - 16 - 22 + 4), ((Control)ModuleHost.Field(host.Control, "tabControl")).Size);

			Element(host, "Q2.A1.A").setAttribute("checked", true, 0);
			ModuleHost.Answered prompt = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.Yes);
			host.Send(1127, 0);
			Assert.Equal("The questionnaire has changed. Do you want to save the changes?", prompt.Text);
			Assert.Contains("Q2.A1.A", File.ReadAllText(host.SessionFile));
			Assert.True(((Control)ModuleHost.Field(host.Control, "m_AxWebBrowser")).IsDisposed);
		}
	}

	[Fact]
	public void ARecordOfAnUninstalledTypeIsReportedAndLogged()
	{
		// Only the first APHAB.A is renamed (dot escaped, count 1), so the record names a type no
		// loaded definition has.
		using (ModuleHost host = new ModuleHost(s => new Regex("APHAB\\.A").Replace(s, "OTHER.Q", 1)))
		{
			string log = Path.Combine(ModuleHost.InstallDir, "QuestionnairModule.log");
			// The length before Start is kept so only the text this run appends is checked. A
			// missing log counts as 0.
			long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
			ModuleHost.Answered error = ModuleHost.Answer("ErrorMessageForm", (f, t) => DialogResult.Cancel);
			host.Start();
			Assert.Contains("The questionnaire of this record is not installed.", error.Text);
			Assert.Contains("00001002", error.Text);
			string written = File.ReadAllText(log).Substring((int)logged);
			Assert.Contains("The questionnaire of this record is not installed.,Install the questionnaire and try again.,00001002", written);
		}
	}

	[Fact]
	public void DefinitionsWithChangedFilesOrNoCodeAreLeftOutWithAWarningAndACopiedOneLoadsOnce()
	{
		using (ModuleHost host = new ModuleHost())
		{
			string definitions = Path.Combine(Path.GetTempPath(), "qm-definitions-" + Guid.NewGuid());
			// Four copies of the shipped definition. APHAB and Copy stay identical, while Changed
			// and NoCode are edited below.
			foreach (string folder in new[] { "APHAB", "Changed", "NoCode", "Copy" })
				CopyFolder(Path.Combine(ModuleHost.InstallDir, "../../QuestionnaireDefinitions/APHAB"), Path.Combine(definitions, folder));
			foreach (string folder in new[] { "Changed", "NoCode" })
			{
				string changed = Path.Combine(definitions, folder, "Configuration.xml");
				File.WriteAllText(changed, File.ReadAllText(changed).Replace("APHAB.A", folder + ".A").Replace("\"APHAB\"", "\"" + folder + "\""));
			}
			// NoCode also loses its MD5 file, yet the expected warning text is the same as for
			// Changed.
			File.Delete(Path.Combine(definitions, "NoCode", MD5Questionnaire.MD5FileName));
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PRIVEVEX\NOAH Questionnaire"))
				key.SetValue("QuestionnaireDefDir", definitions);

			ModuleHost.Answered second = null;
			// The second answer is registered only inside the first handler, so it waits for the
			// next box after the first is answered.
			ModuleHost.Answered first = ModuleHost.Answer("MessageBoxForm", (f, t) =>
			{
				second = ModuleHost.Answer("MessageBoxForm", (f2, t2) => DialogResult.OK);
				return DialogResult.OK;
			});
			try
			{
				QuestionnaireControl.LoadQuestionnaireList();
			}
			finally
			{
				// The temp definitions go even if loading throws.
				Directory.Delete(definitions, true);
			}

			string warning = "The files of a questionnaire have been modified, so it is not available.\n\nReinstall the questionnaire. ";
			// The order of the two warnings is not fixed, so the texts are sorted before
			// comparing.
			Assert.Equal(new[] { warning + "(Changed)", warning + "(NoCode)" }, new[] { first.Text, second.Text }.OrderBy(t => t));
			Assert.NotNull(QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey("APHAB.A"));
			// Copy repeats APHAB's type id, yet the list holds only one type, so the duplicate is
			// loaded once.
			Assert.Single(QuestionnaireControl.GetQuestionnaireTypes);
		}
	}

	static void CopyFolder(string from, string to)
	{
		Directory.CreateDirectory(to);
		// Top-level files only; subfolders are not copied.
		foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
	}
}
