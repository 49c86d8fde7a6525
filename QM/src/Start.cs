// The start of QM.EXE on this machine. On Windows the host starts the module in place and the native
// shell (Module.cs) hosts QuestionnaireControl in its view; here this Main does the shell's part and no
// more: a window with the shell's menus and toolbar, the control filling it, and the shell's messages
// delivered to the control as Windows would deliver them: initialize (1125) once shown, resize (1029),
// F1 (1126), hide (1127) when closing, and each menu command as message 1024 with the command id.
using System;
using System.Drawing;
using System.Windows.Forms;
using QMGui;

static class Start
{
	[STAThread]
	static void Main(string[] args)
	{
		// The shell's /register and /unregister: write or remove the server's registration and exit
		// without a window.
		if (args.Length > 0 && (args[0] == "/register" || args[0] == "/unregister"))
		{
			const string clsidKey = @"CLSID\{A54D2EA5-09F8-43DE-BDF1-DFC943D8FAB4}";
			if (args[0] == "/register")
			{
				using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(clsidKey + @"\LocalServer32"))
				{
					key.SetValue("", Application.ExecutablePath);
				}
			}
			else
			{
				Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(clsidKey, false);
			}
			return;
		}

		Form form = new Form();
		form.Text = QuestionnaireControl.ModuleDisplayName;
		form.ClientSize = new Size(800, 600);
		form.KeyPreview = true;
		QuestionnaireControl control = new QuestionnaireControl(form.Handle);

		MenuStrip menu = new MenuStrip();
		ToolStripMenuItem print = new ToolStripMenuItem(control.GetPrintSubmenuName());
		BuildPrintMenu(control, print);
		print.DropDownOpening += delegate { BuildPrintMenu(control, print); };
		ToolStripMenuItem specific = Menu(control, "&Questionnaire Specific",
			Command(control, "&Using this Questionnaire", 32778), Command(control, "&Instructions", 32779));
		ToolStripMenuItem toolbarItem = Menu(control, "&Toolbar");
		toolbarItem.CheckOnClick = true;
		toolbarItem.Checked = true;
		menu.Items.Add(Menu(control, "&Questionnaire", Command(control, "&New", 32773), Command(control, "&Save", 32774), print));
		menu.Items.Add(Menu(control, "&View", toolbarItem));
		menu.Items.Add(Menu(control, "&Help", specific, Command(control, "Module &Help", 32777),
			Command(control, "&About NOAH Questionnaire Module...", 32798)));

		ToolStrip toolbar = new ToolStrip();
		toolbar.Items.Add(Button(control, "&New", 32773));
		toolbar.Items.Add(Button(control, "&Save", 32774));
		toolbar.Items.Add(Button(control, "&Print", 32804));
		toolbarItem.CheckedChanged += delegate { toolbar.Visible = toolbarItem.Checked; };

		form.Controls.Add(control);
		form.Controls.Add(toolbar);
		form.Controls.Add(menu);
		form.MainMenuStrip = menu;

		EventHandler resize = delegate
		{
			int top = menu.Height + (toolbar.Visible ? toolbar.Height : 0);
			control.Location = new Point(0, top);
			Send(control, 1029, ((form.ClientSize.Height - top) << 16) | form.ClientSize.Width);
		};
		form.Resize += resize;
		toolbar.VisibleChanged += resize;
		form.Shown += delegate { resize(form, EventArgs.Empty); Send(control, 1125, 0); };
		form.KeyDown += delegate(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				Send(control, 1126, 0);
				e.Handled = true;
			}
		};
		form.FormClosing += delegate { Send(control, 1127, 0); };
		Application.Run(form);
	}

	/// <summary>
	/// The print submenu: the questionnaire, one entry per print add-in tab, and the empty
	/// questionnaire, named by the control.
	/// </summary>
	static void BuildPrintMenu(QuestionnaireControl control, ToolStripMenuItem print)
	{
		print.Text = control.GetPrintSubmenuName();
		print.DropDownItems.Clear();
		int count = control.GetPrintTabCount();
		for (int i = 0; i < count; i++)
		{
			int id = 32813 + i;
			print.DropDownItems.Add(control.GetNextPrintTabName(), null, delegate { Send(control, 1024, id); });
		}
		print.DropDownItems.Add(Command(control, "&Empty Questionnaire...", 32805));
	}

	static ToolStripMenuItem Menu(QuestionnaireControl control, string caption, params ToolStripItem[] items)
	{
		ToolStripMenuItem item = new ToolStripMenuItem(control.GetLocalizedMenuString(caption));
		item.DropDownItems.AddRange(items);
		return item;
	}

	static ToolStripMenuItem Command(QuestionnaireControl control, string caption, int id)
	{
		return new ToolStripMenuItem(control.GetLocalizedMenuString(caption), null, delegate { Send(control, 1024, id); });
	}

	static ToolStripButton Button(QuestionnaireControl control, string caption, int id)
	{
		return new ToolStripButton(control.GetLocalizedMenuString(caption).Replace("&", ""), null, delegate { Send(control, 1024, id); });
	}

	/// <summary>
	/// Delivers a message to the control through its window procedure, which hands it to
	/// OnNotifyMessage.
	/// </summary>
	static void Send(Control control, int msg, int lParam)
	{
		Message m = Message.Create(control.Handle, msg, IntPtr.Zero, new IntPtr(lParam));
		control.WindowTarget.OnMessage(ref m);
	}
}
