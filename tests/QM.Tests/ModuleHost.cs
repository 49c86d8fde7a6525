using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using QMGui;

/// <summary>
/// Test helper: runs QuestionnaireControl as QM.EXE's start joins it (a window holding the control,
/// the shell's messages delivered through the control's window procedure), against a copy of the
/// host stand-in's session file, and answers the module's dialogs as a user would.
/// </summary>
public class ModuleHost : IDisposable
{
	public static readonly string InstallDir = Path.GetDirectoryName(typeof(QuestionnaireControl).Assembly.Location);
	public readonly string SessionFile = Path.Combine(Path.GetTempPath(), "qm-session-" + Guid.NewGuid() + ".xml");
	public Form Form;
	public QuestionnaireControl Control;

	/// <summary>
	/// A copy of the shipped session file, edited by change, as the host's data, and the module
	/// as a new process finds it: the preferences its first run from the install folder writes,
	/// and no preferences or questionnaire list loaded yet.
	/// </summary>
	public ModuleHost(Func<string, string> change = null)
	{
		string session = File.ReadAllText(Path.Combine(InstallDir, "session.xml"));
		File.WriteAllText(SessionFile, change == null ? session : change(session));
		Environment.SetEnvironmentVariable("QM_HOST_DATA", SessionFile);
		FirstRunPreferences();
		watchdog.Interval = 500;
		watchdog.Tick += delegate { CloseUnansweredDialogs(); };
		watchdog.Start();
	}

	/// <summary>
	/// Writes the preferences of the module's first run, which a test may have changed, and
	/// drops those the module holds (a new process has none).
	/// </summary>
	static void FirstRunPreferences()
	{
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\PRIVEVEX\NOAH Questionnaire"))
		{
			key.SetValue("InstallDir", InstallDir);
			key.SetValue("QuestionnaireDefDir", InstallDir + @"\..\..\QuestionnaireDefinitions");
		}
		QuestionnaireControl.theModulePreferences = null;
		QuestionnaireControl.theQuestionnaireDictionary = null;
	}

	// A dialog that no answer took within this bound is closed and fails the test.
	const int DialogBound = 20000;
	readonly Timer watchdog = new Timer();
	readonly Dictionary<Form, DateTime> dialogs = new Dictionary<Form, DateTime>();
	readonly List<string> unanswered = new List<string>();

	void CloseUnansweredDialogs()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
		{
			if (!form.Modal || !form.Visible) continue;
			if (!dialogs.ContainsKey(form)) dialogs[form] = DateTime.Now;
			else if (DateTime.Now - dialogs[form] > TimeSpan.FromMilliseconds(DialogBound))
			{
				unanswered.Add(TextOf(form));
				dialogs.Remove(form);
				form.DialogResult = DialogResult.Cancel;
			}
		}
	}

	/// <summary>Creates the window and the control, shows it and sends initialize (1125).</summary>
	public void Start()
	{
		Form = new Form();
		Form.ClientSize = new Size(800, 600);
		Control = new QuestionnaireControl(Form.Handle);
		Form.Controls.Add(Control);
		Form.Show();
		Send(1029, (600 << 16) | 800);
		Send(1125, 0);
		Pump(() => Control.Controls.Count > 0 && QuestionnaireLoaded() != false);
	}

	public bool? QuestionnaireLoaded()
	{
		object questionnaire = Field(Control, "m_ActiveQuestionnaire");
		return questionnaire == null ? (bool?)null : ((Questionnaire)questionnaire).QuestionnaireLoaded;
	}

	public Questionnaire Questionnaire
	{
		get { return (Questionnaire)Field(Control, "m_ActiveQuestionnaire"); }
	}

	/// <summary>Delivers a shell message through the control's window procedure.</summary>
	public void Send(int msg, int lParam)
	{
		Message m = Message.Create(Control.Handle, msg, IntPtr.Zero, new IntPtr(lParam));
		Control.WindowTarget.OnMessage(ref m);
		Pump(null);
	}

	/// <summary>A menu command (message 1024 with the command id).</summary>
	public void Command(int id)
	{
		Send(1024, id);
	}

	/// <summary>Runs the message loop until done holds (or for a short while).</summary>
	public static void Pump(Func<bool> done, int milliseconds = 3000)
	{
		DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
		while (DateTime.Now < end && (done == null || !done()))
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
		Application.DoEvents();
	}

	/// <summary>
	/// Answers the next modal form of type T (a type name for forms of the toolkit, such as
	/// MessageBoxForm) when it opens: answer gets the form, its text and returns the button's
	/// DialogResult to press.
	/// </summary>
	public static Answered Answer(string typeName, Func<Form, string, DialogResult> answer)
	{
		Answered answered = new Answered();
		Timer timer = new Timer();
		Waiting.Add(timer);
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType().Name != typeName || !form.Visible) continue;
				timer.Stop();
				answered.Text = TextOf(form);
				answered.Form = form;
				DialogResult result = answer(form, answered.Text);
				Button button = FindButton(form, result);
				if (button != null) button.PerformClick();
				else if (result == DialogResult.OK && form.AcceptButton != null) form.AcceptButton.PerformClick();
				else form.DialogResult = result;
				return;
			}
		};
		timer.Start();
		return answered;
	}

	// The answers still waiting for their form; a test that ends stops them.
	static readonly System.Collections.Generic.List<Timer> Waiting = new System.Collections.Generic.List<Timer>();

	public class Answered
	{
		public Form Form;
		public string Text;
	}

	static string TextOf(Form form)
	{
		// The toolkit's message box keeps its message in a field rather than a label.
		FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
		if (message != null) return (string)message.GetValue(form);
		string text = "";
		foreach (System.Windows.Forms.Control c in form.Controls) text += c.Text + "\n";
		return text;
	}

	static Button FindButton(System.Windows.Forms.Control parent, DialogResult result)
	{
		foreach (System.Windows.Forms.Control c in parent.Controls)
		{
			Button button = c as Button;
			if (button != null && button.DialogResult == result) return button;
			Button inner = FindButton(c, result);
			if (inner != null) return inner;
		}
		return null;
	}

	/// <summary>Runs a command-line tool (xdotool, pdftotext, pdftoppm) and returns what it prints.</summary>
	public static string Tool(string file, string arguments)
	{
		ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
		using (Process process = Process.Start(info))
		{
			System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
			Xunit.Assert.True(process.WaitForExit(30000));
			return output.Result;
		}
	}

	/// <summary>The number of dark pixels of a page in an area.</summary>
	public static int DarkPixels(System.Drawing.Bitmap page, Rectangle area)
	{
		int dark = 0;
		for (int x = area.Left; x < area.Right; x++)
			for (int y = area.Top; y < area.Bottom; y++)
				if (page.GetPixel(x, y).GetBrightness() < 0.5) dark++;
		return dark;
	}

	public static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(o);
	}

	public void Dispose()
	{
		foreach (Timer timer in Waiting) timer.Dispose();
		Waiting.Clear();
		watchdog.Dispose();
		if (Form != null) Form.Dispose();
		File.Delete(SessionFile);
		Environment.SetEnvironmentVariable("QM_HOST_DATA", null);
		FirstRunPreferences();
		Xunit.Assert.True(unanswered.Count == 0, "A dialog was not answered: " + string.Join(" | ", unanswered));
	}
}
