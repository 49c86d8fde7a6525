namespace QMGui
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.Globalization;
	using System.IO;
	using System.Diagnostics;
	using System.Reflection;
	using System.Resources;
	using System.Threading;

	using AxSHDocVw;
	using MsHtmHstInterop;
	/// <summary>
	/// Summary description for QuestionnaireControl.
	/// </summary>
	public partial class QuestionnaireControl : UserControl
	{
		#region Data Members

		public const int ModuleId = 13;											// used for NOAH module help
		public	const int		ModuleFormat			= 500;			// COS-format for  questionnaires, and export module.
		public	const int		ManufactureId			= 1;				// ManufactureID for questionnaire module.
		public	const short		DataTypeCode			= 259;			// Unique id for the questionnaire module.
		/// <summary>
		/// 65549 is 0x1000D. Its high word 1 matches ManufactureId and its low word 13 matches
		/// ModuleId.
		/// </summary>
		public	const int		ManufactureModuleId		= 65549;			// Package (high word) and module (low word) ID's for Questionnaire module.
	    public	const string	ModuleName				= "QM.EXE";
		public	const string	ModuleDisplayName		= "NOAH Questionnaire";
		private AxWebBrowser	m_AxWebBrowser;
		private			Questionnaire					m_ActiveQuestionnaire;
		private			ModuleServer.Action				m_CurrentAction;
		/// <summary>
		/// These static fields are shared by every instance, and LoadQuestionnaireList replaces the
		/// first and third.
		/// </summary>
		public static	ModulePreferences				theModulePreferences			= null;
		public static	ModuleServer.ModuleServerClass	theModuleServer					= null;
		public static	QuestionnaireDictionary			theQuestionnaireDictionary		= null; 

		// for retrieving strings from the resource file based on current culture
		private ResourceManager				m_ResourceManager				= null;


		// Only for use if module can't start up normally (like if there is a problem loading ModulePreferences or QuestionnaireDictionary.
		private Exception m_StartupException = null;

		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage questionnaireTabPage;
		private System.Windows.Forms.Label m_Loading;

		[DllImport("User32.dll")]
		static extern int SendMessage(int windowHandle,int Msg,int wParam,int lParam);

		ArrayList tabPageArray = new ArrayList(); // to store the tabpages to be disposed when we exit
		/// <summary>
		/// This is the next print submenu entry that GetNextPrintTabName will name. Entry 0 is the
		/// questionnaire itself.
		/// </summary>
		int submenuNameCount = 0;				  //	for changing print submenu names

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

		/// <param name="handleParentWindow">Handle to the parent window</param>
		public QuestionnaireControl(IntPtr handleParentWindow)
		{
			
			// Error message that pops up when huge errors happen (e.g. it's likely COM module will exit unexpectedly due to error/exception)
			Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(HandleUnhandled);
			
			// set the parent window handle
			ModalWrapper.Handle = handleParentWindow.ToInt32();

			// get the string resources for the proper language
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);

			// See if we can access NOAH
			InitializeNOAH();
			
			// Set language for module
			if (m_StartupException == null) SetModuleLanguage();

			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Set up the title for the questionnaire tab page
			questionnaireTabPage.Text = m_ResourceManager.GetString("strQuestionnaire");

			// Ensures that window messages are passed to OnNotifyMessage
			SetStyle(ControlStyles.EnableNotifyMessage, true);
			HelpRequested += new HelpEventHandler(OnHelpRequested);

		} // QuestionnaireControl(IntPtr handleParentWindow)

		/// <summary>
		/// Called if something bad happens
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private static void HandleUnhandled(object sender, UnhandledExceptionEventArgs args) 
		{
			ErrorMessage().ReportError("strErrorUnhandledException", "strRestartOAS", (Exception) args.ExceptionObject);
		}

		/// <summary>
		/// Just loads the questionnaireList for access by GetQuestionnaireTypes
		/// </summary>
		public static void LoadQuestionnaireList()
		{

			// Get ModulePreferences object
			try
			{
				// Failures are logged and then rethrown unchanged, so InitializeModule records the
				// original exception.
				theModulePreferences = new ModulePreferences();
			}
			catch
			{
				ErrorMessage().LogErrorText("Failed to create ModulePreferences");
				throw;
			}

			// Get list of the available questionnaires
			try
			{
				theQuestionnaireDictionary = new QuestionnaireDictionary();
			}
			catch
			{
				ErrorMessage().LogErrorText("Failed to create QuestionnaireDictionary");
				throw;
			}

		} // LoadQuestionnaireList()

		/// <summary>
		/// Load questionnaire addins on tab control.
		/// </summary>
		public void LoadQuestionnaireTabs()
		{
			// remove all but first tab
			while (tabControl.TabCount > 1)
			{
				// Removing index 1 repeatedly keeps the questionnaire page at index 0 and leaves
				// the count at 1.
				TabPage oldPage = tabControl.TabPages[1];
				tabControl.TabPages.Remove(oldPage);
				// The removed page and its add-in are disposed now, not when the module exits.
				tabPageArray.Remove(oldPage);
				oldPage.Dispose();
			}

			// loop through all defined Addins.
			int tabIndex = 2;
			// SortedList enumerates in key order, so add-in tabs appear in the order of their
			// names. Entries with an empty name are skipped.
			SortedList addinList = m_ActiveQuestionnaire.GetQuestionnaireDefinition.AddInDictionary;

			foreach (DictionaryEntry addinPage in addinList)
			{

				string addinName = (string) addinPage.Key;

				// Only create and attach defined addins.
				if (addinName.Length > 0)
				{
					// create a tabPage for this Addin
					string addInModulePath = theModulePreferences.QuestionnaireDefDir + "\\"
						+ m_ActiveQuestionnaire.GetQuestionnaireDefinition.HomeDirectory;
					addInModulePath = addInModulePath + "\\" + m_ActiveQuestionnaire.GetQuestionnaireDefinition.GetAddInPath(addinName);
			
					try
					{	// create the control								
						// The path is built as QuestionnaireDefDir\HomeDirectory\AddInPath.
						Assembly addInAssemby = Assembly.LoadFrom(addInModulePath);				

						// find the right type from the assembly.
						Type [] types = addInAssemby.GetTypes();
						Control	theAddIn = null;
						foreach (Type type in types)
						{
							// If several types implement the interface, the last one found wins.
							// The type needs a constructor taking a single int.
							if (type.GetInterface(typeof(IQuestionnaireAddIn).FullName) != null)
							{
								// The culture is a numeric string here, for example "1031" becomes
								// 1031. A non-numeric value throws FormatException, which none of
								// the handlers below logs.
								Object [] param = { Convert.ToInt32(m_ActiveQuestionnaire.QuestionnaireCulture) };
								theAddIn = (Control) Activator.CreateInstance(type, param);
							}
						}

						// if the addin is no good for some reason, skip it quietly.
						if (theAddIn == null)
						{
							// Later add-ins are still loaded and ChangePrintMenu is still called.
							continue;
						}


						// safe cast, since we know the type before.
						IQuestionnaireAddIn theQuestionnaireAddIn = (IQuestionnaireAddIn) theAddIn;
					
						// create the visual componenet, and set the needed params.
						TabPage thePage = new TabPage();
						tabPageArray.Add(thePage);  // for disposing
						thePage.SuspendLayout();
						tabControl.Controls.Add(thePage);
						thePage.Text = theQuestionnaireAddIn.AddInName;
											
						thePage.Controls.Add(theAddIn);				
						thePage.TabIndex = tabIndex++;
						thePage.ResumeLayout();
					
					} 
					catch (ArgumentNullException) 
					{
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					} 
					catch (FileNotFoundException) 
					{
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					} 
					catch (BadImageFormatException) 
					{
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					} 
					catch (System.Security.SecurityException) 
					{
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					} 
					catch (PathTooLongException)
					{
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					} 
					catch (ArgumentException) 
					{
						// This handler must stay after the ArgumentNullException handler, because
						// ArgumentNullException derives from ArgumentException. Each handler logs
						// the path and rethrows the original exception.
						ErrorMessage().LogErrorText("(addInModulePath = " + addInModulePath + ")");
						throw;
					}
				}

			}
			// The print submenu depends on the add-in tab pages, so it is rebuilt after they
			// change.
			ChangePrintMenu(); // change print submenu to new value		

		} // LoadQuestionnaireTabs()

		#endregion

		#region Main routines

		/// <summary>
		/// Initialize the module.  Load the Questionnaires, and lauch this one.
		/// </summary>
		private void InitializeModule() 
		{
			// Check to see if the constructor had an exception (can be bad)
			if (CheckForStartupException()) return;

			try
			{
				// load questionnaire list into memory
				LoadQuestionnaireList();

				// get the questionnaire type, and map unique id to object & assembly names
				if (m_CurrentAction != null) 
				{
					// set activeQuestionnaire
					m_ActiveQuestionnaire = CreateNewActiveQuestionnaire(m_AxWebBrowser, m_CurrentAction);
				
					// if the action passed into the module is something the module doesn't understand
					if (!m_ActiveQuestionnaire.IsQuestionnaireAction(m_CurrentAction))
					{
						ErrorMessage().ReportError("strErrorActionNotRecognized", "strRestartNoah", ModuleErrorCode.QuestionnaireActionNotRecognized);
						ExitModule();
						return;
					} // if not a questionnaire action.
				
					// check questionnaire exists
					switch (m_ActiveQuestionnaire.GetErrorState)
					{
						case Questionnaire.ErrorState.NotFound:
							ErrorMessage().ReportError("strErrorQuestionnaireNotInstalled", "strInstallQuestionnaire", ModuleErrorCode.QuestionnaireNotInstalled);
							ExitModule();
							return;

						case Questionnaire.ErrorState.WrongVersion:
							ErrorMessage().ReportError("strErrorQuestionnaireWrongVersion", "strInstallLatestVersionOfQuestionnaire", ModuleErrorCode.QuestionnaireNotInstalled);
							ExitModule();
							return;
					}


					// Determine whether this action is new or is existing.
					// If the action is currently in the list of actions, we are working on an existing item.
					// If the action is not currently in the list of actions, we are working on a new item.
					// Note that older versions of NOAH do not support the "IsNew" property, so we manually
					// compare to the list of the current actions.

					bool actionIsNew = true;

					// Loop through all the session actions and see if we can find the current action.
					// If we find it, then the action exists.  If not found, action is new.
					
					foreach (ModuleServer.Action act in theModuleServer.CurrentSession.Actions)
					{						
						// Finding the action among the session's actions marks it as existing.
						// This check works on hosts that do not offer an IsNew flag.
						if (act == m_CurrentAction)
						{
							actionIsNew = false;
							break;
						}
					}
				

					if (actionIsNew)
					{
						// Whether the action is new decides what the questionnaire does once it is
						// complete.
						m_ActiveQuestionnaire.OnComplete = Questionnaire.Cmd.ReadOnly;  // if new, all writes to NOAH disabled
					}
					else
					{
						m_ActiveQuestionnaire.OnComplete = Questionnaire.Cmd.Edit;  // if existing, allow editing
					}
				
				
					// read languages, and load tab controls
					LoadQuestionnaireTabs();

					// Determine if there are any addins capable of generating data.
					m_ActiveQuestionnaire.AddIn = XmlGeneratingAddIn();

					// enable questionnaire
					m_ActiveQuestionnaire.Show();

					// show module is loading
					QuestionnaireDefinition qd = theQuestionnaireDictionary.GetValueFromKey(m_ActiveQuestionnaire.TypeId);
					// If no definition exists for the type, this throws, and the error ends up in
					// m_StartupException.
					String qName = qd.TypeName;
					String strLoad = m_ResourceManager.GetString("strLoading");
					m_Loading.Text = strLoad + " " + qName + "...";
					m_Loading.Visible = true;
				}
				else  // no current action (probably constructed via DataTypeHandler
				{
					// With no action, the user must pick a questionnaire type. Cancelling or any
					// failure closes the module.
					if (!OnNewQuestionnaire())
					{
						ExitModule(); // close up shop
						return;
					}
				}

			} 
			catch (Exception e) 
			{
				// Any failure during startup is kept here and then reported by the check below,
				// which also closes the module. When nothing failed, the check returns false.
				m_StartupException = e;
			}
			CheckForStartupException();

		} // InitializeModule()

		/// <summary>
		/// Used to see if installation is read-only..
		/// </summary>
		public bool IsConnected()
		{
			return (ModalWrapper.IsConnected());
		}
		#endregion

		#region Disposing

		/// <summary>
		/// Reports a startup exception, if any, and closes the module.
		/// </summary>
		private bool CheckForStartupException() 
		{
			if (m_StartupException != null) 
			{
				ErrorMessage().ReportError("strErrorStartModule", "strRestartOAS", m_StartupException);
				ExitModule(); // close up shop
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuestionnaireControl));
			this.m_AxWebBrowser = new AxSHDocVw.AxWebBrowser();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.questionnaireTabPage = new System.Windows.Forms.TabPage();
			this.m_Loading = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_AxWebBrowser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).BeginInit();
			this.tabControl.SuspendLayout();
			this.questionnaireTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_AxWebBrowser
			// 
			this.m_AxWebBrowser.AccessibleDescription = resources.GetString("m_AxWebBrowser.AccessibleDescription");
			this.m_AxWebBrowser.AccessibleName = resources.GetString("m_AxWebBrowser.AccessibleName");
			this.m_AxWebBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_AxWebBrowser.Anchor")));
			this.m_AxWebBrowser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_AxWebBrowser.BackgroundImage")));
			this.m_AxWebBrowser.ContainingControl = this;
			this.m_AxWebBrowser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_AxWebBrowser.Dock")));
			this.m_AxWebBrowser.Enabled = ((bool)(resources.GetObject("m_AxWebBrowser.Enabled")));
			this.m_AxWebBrowser.Font = ((System.Drawing.Font)(resources.GetObject("m_AxWebBrowser.Font")));
			this.m_AxWebBrowser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_AxWebBrowser.ImeMode")));
			this.m_AxWebBrowser.Location = ((System.Drawing.Point)(resources.GetObject("m_AxWebBrowser.Location")));
			this.m_AxWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_AxWebBrowser.OcxState")));
			this.m_AxWebBrowser.RightToLeft = ((bool)(resources.GetObject("m_AxWebBrowser.RightToLeft")));
			this.m_AxWebBrowser.Size = ((System.Drawing.Size)(resources.GetObject("m_AxWebBrowser.Size")));
			this.m_AxWebBrowser.TabIndex = ((int)(resources.GetObject("m_AxWebBrowser.TabIndex")));
			this.m_AxWebBrowser.Text = resources.GetString("m_AxWebBrowser.Text");
			this.m_AxWebBrowser.Visible = ((bool)(resources.GetObject("m_AxWebBrowser.Visible")));
			// 
			// statusBar
			// 
			this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
			this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
			this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
			this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
			this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
			this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
			this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
			this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanel});
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// statusBarPanel
			// 
			this.statusBarPanel.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanel.Alignment")));
			this.statusBarPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel.Icon")));
			this.statusBarPanel.MinWidth = ((int)(resources.GetObject("statusBarPanel.MinWidth")));
			this.statusBarPanel.Text = resources.GetString("statusBarPanel.Text");
			this.statusBarPanel.ToolTipText = resources.GetString("statusBarPanel.ToolTipText");
			this.statusBarPanel.Width = ((int)(resources.GetObject("statusBarPanel.Width")));
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = resources.GetString("tabControl.AccessibleDescription");
			this.tabControl.AccessibleName = resources.GetString("tabControl.AccessibleName");
			this.tabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl.Alignment")));
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl.Anchor")));
			this.tabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl.Appearance")));
			this.tabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl.BackgroundImage")));
			this.tabControl.Controls.Add(this.questionnaireTabPage);
			this.tabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl.Dock")));
			this.tabControl.Enabled = ((bool)(resources.GetObject("tabControl.Enabled")));
			this.tabControl.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.Font")));
			this.tabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl.ImeMode")));
			this.tabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl.ItemSize")));
			this.tabControl.Location = ((System.Drawing.Point)(resources.GetObject("tabControl.Location")));
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl.Padding")));
			this.tabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl.RightToLeft")));
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = ((bool)(resources.GetObject("tabControl.ShowToolTips")));
			this.tabControl.Size = ((System.Drawing.Size)(resources.GetObject("tabControl.Size")));
			this.tabControl.TabIndex = ((int)(resources.GetObject("tabControl.TabIndex")));
			this.tabControl.Text = resources.GetString("tabControl.Text");
			this.tabControl.Visible = ((bool)(resources.GetObject("tabControl.Visible")));
			this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_OnChanged);
			// 
			// questionnaireTabPage
			// 
			this.questionnaireTabPage.AccessibleDescription = resources.GetString("questionnaireTabPage.AccessibleDescription");
			this.questionnaireTabPage.AccessibleName = resources.GetString("questionnaireTabPage.AccessibleName");
			this.questionnaireTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questionnaireTabPage.Anchor")));
			this.questionnaireTabPage.AutoScroll = ((bool)(resources.GetObject("questionnaireTabPage.AutoScroll")));
			this.questionnaireTabPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questionnaireTabPage.AutoScrollMargin")));
			this.questionnaireTabPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questionnaireTabPage.AutoScrollMinSize")));
			this.questionnaireTabPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questionnaireTabPage.BackgroundImage")));
			this.questionnaireTabPage.Controls.Add(this.m_AxWebBrowser);
			this.questionnaireTabPage.Controls.Add(this.m_Loading);
			this.questionnaireTabPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questionnaireTabPage.Dock")));
			this.questionnaireTabPage.Enabled = ((bool)(resources.GetObject("questionnaireTabPage.Enabled")));
			this.questionnaireTabPage.Font = ((System.Drawing.Font)(resources.GetObject("questionnaireTabPage.Font")));
			this.questionnaireTabPage.ImageIndex = ((int)(resources.GetObject("questionnaireTabPage.ImageIndex")));
			this.questionnaireTabPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questionnaireTabPage.ImeMode")));
			this.questionnaireTabPage.Location = ((System.Drawing.Point)(resources.GetObject("questionnaireTabPage.Location")));
			this.questionnaireTabPage.Name = "questionnaireTabPage";
			this.questionnaireTabPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questionnaireTabPage.RightToLeft")));
			this.questionnaireTabPage.Size = ((System.Drawing.Size)(resources.GetObject("questionnaireTabPage.Size")));
			this.questionnaireTabPage.TabIndex = ((int)(resources.GetObject("questionnaireTabPage.TabIndex")));
			this.questionnaireTabPage.Text = resources.GetString("questionnaireTabPage.Text");
			this.questionnaireTabPage.ToolTipText = resources.GetString("questionnaireTabPage.ToolTipText");
			this.questionnaireTabPage.Visible = ((bool)(resources.GetObject("questionnaireTabPage.Visible")));
			// 
			// m_Loading
			// 
			this.m_Loading.AccessibleDescription = resources.GetString("m_Loading.AccessibleDescription");
			this.m_Loading.AccessibleName = resources.GetString("m_Loading.AccessibleName");
			this.m_Loading.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_Loading.Anchor")));
			this.m_Loading.AutoSize = ((bool)(resources.GetObject("m_Loading.AutoSize")));
			this.m_Loading.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_Loading.Dock")));
			this.m_Loading.Enabled = ((bool)(resources.GetObject("m_Loading.Enabled")));
			this.m_Loading.Font = ((System.Drawing.Font)(resources.GetObject("m_Loading.Font")));
			this.m_Loading.Image = ((System.Drawing.Image)(resources.GetObject("m_Loading.Image")));
			this.m_Loading.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_Loading.ImageAlign")));
			this.m_Loading.ImageIndex = ((int)(resources.GetObject("m_Loading.ImageIndex")));
			this.m_Loading.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_Loading.ImeMode")));
			this.m_Loading.Location = ((System.Drawing.Point)(resources.GetObject("m_Loading.Location")));
			this.m_Loading.Name = "m_Loading";
			this.m_Loading.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_Loading.RightToLeft")));
			this.m_Loading.Size = ((System.Drawing.Size)(resources.GetObject("m_Loading.Size")));
			this.m_Loading.TabIndex = ((int)(resources.GetObject("m_Loading.TabIndex")));
			this.m_Loading.Text = resources.GetString("m_Loading.Text");
			this.m_Loading.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_Loading.TextAlign")));
			this.m_Loading.Visible = ((bool)(resources.GetObject("m_Loading.Visible")));
			// 
			// QuestionnaireControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.statusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "QuestionnaireControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.m_AxWebBrowser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.questionnaireTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Message handling

		/// <summary>
		/// From OnNotifyMessage (base class).   Overrides this.
		/// </summary>
		/// <param name="m"></param>
		protected override void OnNotifyMessage(Message m)
		{
		
			// WM_USER is 1024, so the cases are offsets from it. A host message of 1029 arrives as
			// case 5 (resize), and 1125 arrives as case 101 (initialize). Any other message goes
			// to the base class.
			switch (m.Msg - 1024)	// message ids are offset by 1024
			{
				case 0:  // handle errors now:
					HandleHostMessage(m);
					break;
			
				case 5: // resize
					// change datasize
					tabControl.SuspendLayout();			
					questionnaireTabPage.SuspendLayout();
					SuspendLayout();				
				
					// The host packs the new size into LParam, with height in the high word and
					// width in the low word. For 0x01E00280 that gives height 480 + 2 = 482 and
					// width 640 + 1 = 641.
					int height = (m.LParam.ToInt32() >> 16) + 2;
					int width  = (m.LParam.ToInt32() & 0x0000FFFF) + 1;
					Size = new Size(width, height);
					ResizeTabPages();
				
					ResumeLayout();
					questionnaireTabPage.ResumeLayout();
					tabControl.ResumeLayout();
					Refresh();
					break;

				case (101): // initialize
					InitializeModule();
					break;

				case (102): // show help module
					ShowModuleHelp(this, 0, m_ResourceManager);
					break;

				case 103: // dispose/ close tab
					Trace.WriteLine("disposing webrowser");
					// The save prompt must come before the controls are disposed, while the
					// browser still holds the answers.
					if (m_ActiveQuestionnaire != null && m_ActiveQuestionnaire.QuestionnaireLoaded)
					{
						PromptForSaveChanges();	
					}

					int i;
					TabPage thePage;
					for(i = 0; i < tabControl.TabCount; i++)
					{
						thePage = tabControl.TabPages[i];
						// A copy: disposing a control takes it out of the page's collection.
						foreach (Control item in new ArrayList(thePage.Controls))
						{					
							if (item != null)
								item.Dispose();
						}
						if (thePage.Controls != null)
							thePage.Controls.Clear();
					}

					// theModuleServer is static and shared. After this release, any further call
					// through it fails.
					if (Marshal.IsComObject(theModuleServer)) Marshal.ReleaseComObject(theModuleServer); // all done with ModuleServer 
					break;

				default:
					base.OnNotifyMessage (m); // handle in superclass
					break;

			}
	
		} // OnNotifyMessage

		// Called for resizing tabpages
		private void ResizeTabPages()
		{

			// Layout uses an 8 px margin. For a 600x400 control with a 22 px status bar, the width
			// is 584 and the height is 400 - 8 - 8 - 22 + 4 = 366.
			if (tabControl == null)  return;
			tabControl.Location = new Point(8, 8);
			int width = this.Width - 16;
			int height = this.Height;
			height -= tabControl.Location.Y;
			height -= tabControl.Location.X;
			height -= statusBar.Size.Height;
			height = height + 4; // for border
			tabControl.Size = new Size(width, height);
			foreach (TabPage page in tabControl.Controls)
			{
				// Only the first control of each page is stretched to fill the page.
				if (page != null && page.Controls != null && page.Controls.Count > 0 && page.Controls[0] != null)
					page.Controls[0].Size = new Size(page.Size.Width, page.Size.Height);
			}
		} // ResizeTabPages


		/// <summary>
		/// Reads a message from the messageBuffer, and displays the appropriate alert.
		/// </summary>
		/// <param name="m"></param>
		private void HandleHostMessage(Message m) 
		{
			// Only a WParam of 0 carries a menu command in LParam. Any other WParam is ignored.
			if (m.WParam.ToInt32() == 0)
			{  // message buffer code
				// check for any of the printing add-in ids
				for (int id = 1; id < 20; id++)
				{
					// Add-in print commands are numbered 32813 + id, so ids 1..19 map to commands
					// 32814..32832. The id is the 1-based position among print add-in pages, as
					// counted by GetPrintTabPage. These commands match no case in the switch below
					// and end at its default.
					int loc = 32813 + id;
					if (m.LParam.ToInt32() == loc)
					{
						IQuestionnaireAddIn addin = GetPrintTabControl(id) as IQuestionnaireAddIn;
						string xmldata = m_ActiveQuestionnaire.ExtractXml(true);					
						addin.QuestionnaireData = xmldata;
						addin.NoahModuleServer = theModuleServer;
						addin.SetDictionary(GetLanguageReader());
						addin.UpdateData();
						
						QuestionnairePrint authorPrinting = new QuestionnairePrint(GetPrintTabControl(id),xmldata, m_ActiveQuestionnaire.QuestionnaireCulture, m_ActiveQuestionnaire.TypeId);
						authorPrinting.PrintQuestionnaire(false);
					}
				}
							
				switch (m.LParam.ToInt32())
				{
					case (32773): // new
					{	DialogResult dialogResult = PromptForSaveChanges();
						// None means nothing changed or no questionnaire exists. A read-only
						// questionnaire still returns Yes even though nothing was saved, so the
						// new questionnaire replaces the unsaved answers.
						if (dialogResult == DialogResult.Yes || dialogResult == DialogResult.No || dialogResult == DialogResult.None)
						{
							// PromptForSaveChanges returns None when no questionnaire exists, so
							// that case is caught here.
							if (m_ActiveQuestionnaire == null) return; // shouldn't happen unless module not properly constructed
							OnNewQuestionnaire();
						} 
						break;
					}
				
					case (32774): // save
						OnSaveQuestionnaire();
						break;

					case (32798): // show NOAH about box for now		
						OnAbout();
						break;
						
					case (32777):
						ShowModuleHelp(this, 0, m_ResourceManager);
						break;

					case (32778):
						ShowQuestionnaireSpecificHelp(this, m_ActiveQuestionnaire.QuestionnaireCulture,
									m_ActiveQuestionnaire.TypeId, 4, m_ResourceManager);
						break;

					case (32779):
						ShowQuestionnaireSpecificHelp(this, m_ActiveQuestionnaire.QuestionnaireCulture,
									m_ActiveQuestionnaire.TypeId, 6, m_ResourceManager);
						break;

					case (32813):
					{
						// This prints the questionnaire filled with the current answers.
						QuestionnairePrint authorPrinting = new QuestionnairePrint(m_ActiveQuestionnaire.ExtractXml(), m_ActiveQuestionnaire.QuestionnaireCulture, m_ActiveQuestionnaire.TypeId);
						authorPrinting.PrintQuestionnaire(false); 
						break;
					}
					case (32804):
					{
						// The selected tab's own add-in prints: GetPrintTabControl counts print
						// add-in pages, not tabs.
						if (tabControl.SelectedIndex == 0)
						{
							QuestionnairePrint questionnairePrint = new QuestionnairePrint(m_ActiveQuestionnaire.ExtractXml(), m_ActiveQuestionnaire.QuestionnaireCulture, m_ActiveQuestionnaire.TypeId);
							questionnairePrint.PrintQuestionnaire(true);	
						}
						else
						{
							Control selectedAddIn = tabControl.SelectedTab.Controls[0];
							IQuestionnaireAddIn addin = selectedAddIn as IQuestionnaireAddIn;
							string xmldata = m_ActiveQuestionnaire.ExtractXml(true);					
							addin.QuestionnaireData = xmldata;
							addin.NoahModuleServer = theModuleServer;
							addin.SetDictionary(GetLanguageReader());
							addin.UpdateData();
							
							QuestionnairePrint questionnairePrint = new QuestionnairePrint(selectedAddIn,xmldata, m_ActiveQuestionnaire.QuestionnaireCulture, m_ActiveQuestionnaire.TypeId);
							questionnairePrint.PrintQuestionnaire(true);	
						}
						break;
					}
					case (32805):
					{
						// No answer XML is passed here, unlike the other print commands.
						QuestionnairePrint questionnairePrint = new QuestionnairePrint(m_ActiveQuestionnaire.QuestionnaireCulture, m_ActiveQuestionnaire.TypeId);
						questionnairePrint.PrintQuestionnaire(false); 
						break;
					}
					default:
						break;
				}
			} // MessageBuffer
		} // HandleHostMessage(..)

		private System.Collections.SortedList GetLanguageReader()
		{
			// Get html file language
			QuestionnaireDefinition qd = GetQuestionnaireTypes.GetValueFromKey(m_ActiveQuestionnaire.TypeId);
			// With no definition or no language file, add-ins receive a null dictionary.
			if (qd == null || qd.LanguageFile.Length <=0) return null;
			LanguageReader reader = new LanguageReader();
			// The path is built as QuestionnaireDefDir\HomeDirectory\LanguageFile.
			string languageFile = string.Format(CultureInfo.CurrentCulture, "{0}\\{1}\\{2}",
				GetModulePreferences.QuestionnaireDefDir, qd.HomeDirectory, qd.LanguageFile);
			reader.Load(languageFile, m_ActiveQuestionnaire.QuestionnaireCulture);
			return reader.TranslatedTexts;
		}


		#endregion

		#region Action handling

		/// <summary>
		/// Save increment of questionnaire.
		/// </summary>
		private void OnSaveQuestionnaire()
		{
			if (m_ActiveQuestionnaire == null) return; // shouldn't happen, etc.
			if (!m_ActiveQuestionnaire.IsReadOnly)
				m_ActiveQuestionnaire.Save();
			else
				MessageBox.Show(this, m_ResourceManager.GetString("strQIsReadOnly"), m_ResourceManager.GetString("strQModule"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		
		} // OnSaveQuestionnaire

		private DialogResult PromptForSaveChanges()
		{
			if (m_ActiveQuestionnaire == null) return DialogResult.None; // shouldn't happen unless module not properly constructed
			if (m_ActiveQuestionnaire.IsChanged())
			{
				// A hidden TopMost owner keeps the prompt above the host window. The owner is
				// closed after the answer is given.
				Form form = new Form();
				form.TopMost = true;

				DialogResult diagResult = MessageBox.Show(form, m_ResourceManager.GetString("strSaveChanges"), m_ResourceManager.GetString("strQModule"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (diagResult  == DialogResult.Yes)
				{
					if (!m_ActiveQuestionnaire.IsReadOnly)
						m_ActiveQuestionnaire.SaveSilent();
					else
						MessageBox.Show(form, m_ResourceManager.GetString("strQIsReadOnly"), m_ResourceManager.GetString("strQModule"), MessageBoxButtons.OK, MessageBoxIcon.Information);			
				}
				form.Close();

				// The user's choice is returned even when the save was skipped because the
				// questionnaire is read-only.
				return diagResult;
			}
			return DialogResult.None;
		}

		/// <summary>
		/// Create a new questionnaire, in memory, of the designated questionnaire type.
		/// </summary>
		/// <param name="axWebBrowser">Activex control for viewing the questionnaire.</param>
		/// <param name="action"> Noah Action (what this module is lauched with)</param>
		private Questionnaire CreateNewActiveQuestionnaire(AxWebBrowser axWebBrowser, ModuleServer.Action action)
		{
			// get rid of old one if it exists
			if (m_ActiveQuestionnaire != null) 
				m_ActiveQuestionnaire.DetachWebBrowserEvents();
			
			// Only the previous questionnaire's browser events are detached. Each new
			// questionnaire gets its own state handler.
			Questionnaire newQuestionnaire = new Questionnaire(axWebBrowser, action);
			newQuestionnaire.StateEvent += new QuestionnaireStateEventHandler(QuestionnaireControl_StateEvent);
					
			return newQuestionnaire;
		}


		/// <summary>
		/// Handles the changing of state, so that the proper alert can be chosen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">The e.</param>
		private void QuestionnaireControl_StateEvent(object sender, StateEventArgs e)
		{
			switch (e.TheState)
			{
				case (StateEventArgs.State.Edit):
					statusBarPanel.Text = m_ResourceManager.GetString("strQuestionnaireEdit");
					break;
				case (StateEventArgs.State.New):
					statusBarPanel.Text = m_ResourceManager.GetString("strQuestionnaireNew");
					break;
				case (StateEventArgs.State.ReadOnly):
					statusBarPanel.Text = m_ResourceManager.GetString("strQuestionnaireReadOnly");
					break;
				case (StateEventArgs.State.Show):
					// Don't allow context menus to be shown
					ICustomDoc iCustomDoc = (ICustomDoc) m_AxWebBrowser.Document;
					// Passing a null-backed UI handler suppresses the browser's context menu. It
					// is attached to the current document, so it is set again each time the Show
					// state arrives.
					DocHostUIHandlerImplementation docHostUIHandler = new DocHostUIHandlerImplementation(null);
					iCustomDoc.SetUIHandler(docHostUIHandler);
					this.Refresh();
				break;
			} // case
		}// QuestionnaireControl_StateEvent

		/// <summary>
		/// Custom behavior for when a new questionnaire must be made.
		/// </summary>
		private bool OnNewQuestionnaire()
		{
			try
			{

				// Ask the user what type of questionnaire they would like to see

				ModalWrapper fm = new ModalWrapper(new SelectQuestionnaireTypeForm());
				fm.StartPosition = FormStartPosition.CenterScreen;
				fm.Focus();
				
				if (fm.ShowDialog() == DialogResult.Cancel)
					return false;

				// Get the answer to question
				// First, set up the user setup handler
				UserSetupHandler userSetup = new UserSetupHandler();
				// A failed user setup load returns false without showing a message. The caller
				// then exits the module.
				if (!userSetup.Load())
					return false;
				

				// Now, create the activeQuestionnaire, and set it as the current action
				m_ActiveQuestionnaire = CreateNewActiveQuestionnaire(m_AxWebBrowser, null);
				// The type is set before the culture, and the tabs are loaded only after both are
				// in place.
				m_ActiveQuestionnaire.SetTypeIdAndInitialize(userSetup.GetDefaultQType);
				m_ActiveQuestionnaire.QuestionnaireCulture = userSetup.GetDefaultQCulture; 
				
				LoadQuestionnaireTabs();
				// get xmlgenerating addin, if any
				m_ActiveQuestionnaire.AddIn = XmlGeneratingAddIn();						
				
				// show the questionnaire
				m_ActiveQuestionnaire.Show();


				// Show module is loading
				// Get Q type
				QuestionnaireDefinition qd = theQuestionnaireDictionary.GetValueFromKey(m_ActiveQuestionnaire.TypeId);
				String qName = qd.TypeName;
				String strLoad = m_ResourceManager.GetString("strLoading");
				m_Loading.Text = strLoad + " " + qName + "...";
				m_Loading.Visible = true;
			} 
			catch (Exception ex) 
			{
				// Errors are shown to the user, and false makes the caller close the module.
				ErrorMessage().ReportError("strErrorNewQuestionnaire", "strReOpenQuestionnaireModule", ex);
				return false;
			}
			return true;
		}



		private void theModuleServer_SafeToClose(ref short result, ref short userInformed)
		{
			// Setting both values to 1 tells the host that the module may be closed without asking
			// the user.
			userInformed = 1; // yup, we promised to be good
			result = 1; // do whatever you want, we don't care
		}

		/// <summary>
		/// Closes the module container.  This control will be disposed of thereafter.
		/// </summary>
		public static void ExitModule() 
		{
			// There is a null guard here because startup may fail before the server exists.
			if (theModuleServer != null) theModuleServer.Close();
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Ensures that errorMessages are initialized
		/// </summary>
		public static ErrorMessageForm ErrorMessage()
		{
			// A new form is created on every call. No instance is kept between calls.
			return new ErrorMessageForm();
		}

		/// <summary>
		/// Sets the language of the module.  Later versions of Noaah provide the desired language, other versions use the default culture.
		/// </summary>
		private void SetModuleLanguage()
		{
			// 1033 is the fallback. The server reports 0 when it does not know the language.
			int languageId = 1033;
			try
			{
				languageId = theModuleServer.LanguageID;
			}
			catch (COMException comEx)
			{
				// A COM failure here is not raised at once. It is reported by
				// CheckForStartupException when initialization runs, and the thread culture is
				// left unchanged.
				m_StartupException = comEx;
				return;
			}

			if (languageId == 0) // means this version of noah module server doesn't know about language
				languageId = 1033;
			// else continue as usual
			try
			{
				// An LCID unknown to .NET throws here, and the thread keeps its previous culture.
				CultureInfo moduleCulture = new CultureInfo(languageId, true);
				Thread.CurrentThread.CurrentCulture = moduleCulture;
				Thread.CurrentThread.CurrentUICulture = moduleCulture;
			}
			catch (Exception)
			{/* do nothing, keep the old one */}
		} // SetModuleLanguage

		/// <summary>
		/// Custom behavior for showing the about box.
		/// </summary>
		private void OnAbout() 
		{
			ModalWrapper fm = new ModalWrapper(new About());
			fm.StartPosition = FormStartPosition.CenterScreen;
			fm.Focus();
			fm.ShowDialog();
		}

		/// <summary>
		/// Returns the QuestionnaireAddin, that is capable of addin the generation of the xml string using its own private data members (like a radio group data considered as a single entity, whose value may change even if the XForms compatible data used as its backstore does not), or null if no such addin exists for this questionnaire.
		/// </summary>
		/// <returns></returns>
		private IQuestionnaireAddIn XmlGeneratingAddIn()
		{   // Can we find one?
			// Starting at 1 skips the questionnaire page. The first add-in that can generate data
			// is the one returned.
			for(int i=1; i<tabControl.TabCount; i++)
			{	
				TabPage thePage = tabControl.TabPages[i];
				foreach (Control control in thePage.Controls)
				{
					if (control.GetType().GetInterface(typeof(IQuestionnaireAddIn).FullName) != null)
					{  // we can restore data without going out to the XML string
						IQuestionnaireAddIn theAddIn = (IQuestionnaireAddIn) control;
						if (theAddIn.CanGenerateData)
						{
							return theAddIn;
						}
					}
				}
			}

			return null; // if no such control with data
		}


		private void TabControl_OnChanged(object sender, EventArgs e) 
		{	
			// Returning to the questionnaire page needs no add-in refresh.
			if (tabControl.SelectedIndex == 0) return; // don't need to check for Q data update
			
			try
			{
				string currentXmlData = m_ActiveQuestionnaire.ExtractXml();
		
				// Can we find one?
				for(int i=1; i<tabControl.TabCount; i++)
				{	
					TabPage thePage = tabControl.TabPages[i];
					foreach (Control control in thePage.Controls)
					{
						if (control.GetType().GetInterface(typeof(IQuestionnaireAddIn).FullName) != null)
						{  // we can restore data without going out to the XML string
							IQuestionnaireAddIn theAddIn = (IQuestionnaireAddIn) control;
							// Only add-ins that ask for questionnaire data receive the current
							// XML, the module server and the language dictionary.
							if (theAddIn.NeedQuestionnaireData)
							{
								theAddIn.QuestionnaireData = currentXmlData;
								theAddIn.NoahModuleServer = theModuleServer;
								theAddIn.SetDictionary(GetLanguageReader());
								theAddIn.UpdateData();
							}
						}
					}
				} // for
			} // try
			catch (Exception ex)
			{ 
				// Switching back to tab 0 raises this handler again, which then returns at once.
				tabControl.SelectedIndex = 0;
				ErrorMessage().ReportError("strErrorContactAddIn", "strReInstallModuleOrQuestionnaire", ex);
			}
			ResizeTabPages();

		} // TabControl_OnChanged



		// Setup for Modulepreferences
		public static ModulePreferences GetModulePreferences
		{
			get { return theModulePreferences; }
		}

		// Setup for Questionnaire Server
		public static ModuleServer.ModuleServerClass GetModuleServer
		{
			get { return theModuleServer; }
		}

		// Setup for Questionnaire Types to Uniqueids and Assemblies
		public static QuestionnaireDictionary GetQuestionnaireTypes
		{
			get { return theQuestionnaireDictionary; }
		}


		/// <summary>
		/// Show the Help documentation, to the particular topic
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="topicId">The topic id.</param>
		public static void ShowModuleHelp(Control parent, int topicId, ResourceManager resource)
		{   // Called first by the parent window, and by the child form (through SendMessage()).
			string strHelpFile = "";

			// if this isn't caught, an uncaught exception in 'ClickHelp'--http://msdn.microsoft.com/archive/en-us/dnservice/html/service01172002.asp?frame=true
			// which cause the NOAH server to halt!
			try
			{
				/* Like other help, the format is NOAHQuestionnaireModuleHelp_XXXX.chm.		**	
				** Note that don't have to verify that the default (1033, English) one exists, **		
				** since there are not further defaults, nor do we have to verify alternative    **
				** culture help files exist, because they are not defined by addins			 */
				strHelpFile = GetModulePreferences.InstallDir 
									+ @"\Documentation\" + "NOAHQuestionnaireModuleHelp_" 
									+ Thread.CurrentThread.CurrentCulture.LCID.ToString() + ".chm";

				// if the right language one doesn't exist use default
				if (!File.Exists(strHelpFile))
				{
					strHelpFile = GetModulePreferences.InstallDir 
						+ @"\Documentation\" + "NOAHQuestionnaireModuleHelp_" 
						+ "1033" + ".chm";
				}

				if (File.Exists(strHelpFile))
				{
					if (topicId == 0)
					{
						Help.ShowHelp(parent, strHelpFile, HelpNavigator.Index);
					}
					else
					{
						Help.ShowHelp(parent, strHelpFile, (HelpNavigator) 15, topicId); // HH_HELP_CONTEXT
					} // just topic
				}
				else
				{ // not properly installed.
					MessageBox.Show(resource.GetString("strShowQuestionnaireHelp"), resource.GetString("strQModule"), MessageBoxButtons.OK, MessageBoxIcon.Information);	
				}
			} // try
			catch (Exception e)
			{
				ErrorMessageForm errorMsg = new ErrorMessageForm();
				errorMsg.ReportError("strErrorShowQuestionnaireHelp", "strRestartOAS", e);
			}
		} // ShowModuleHelp

		/// <summary>
		/// Show the Help documentation, to the particular topic
		/// </summary>
		public static void ShowQuestionnaireSpecificHelp(Control parent, string localeId, string questionnaireTypeId, int topicId, ResourceManager resource)
		{   // Called first by the parent window, and by the child form (through SendMessage()).
			string strHelpFile = "";

			// if this isn't caught, an uncaught exception in 'ClickHelp'--http://msdn.microsoft.com/archive/en-us/dnservice/html/service01172002.asp?frame=true
			// which cause the NOAH server to halt!
			try
			{
				QuestionnaireDefinition qd = theQuestionnaireDictionary.GetValueFromKey(questionnaireTypeId);
				string helpFilename = qd.HelpFilename;
				// "XXXX" in the defined name is replaced by the locale, so "Help_XXXX.chm" with
				// "1031" becomes "Help_1031.chm". There is no fallback to another language here.
				helpFilename = helpFilename.Replace("XXXX", localeId);
				strHelpFile = GetModulePreferences.QuestionnaireDefDir + @"\" 
					+ qd.HomeDirectory + @"\Documentation\" + helpFilename;
			
				if (File.Exists(strHelpFile))
				{
					if (topicId == 0)
					{
						Help.ShowHelp(parent, strHelpFile, HelpNavigator.Index);
					}
					else
					{
						Help.ShowHelp(parent, strHelpFile, (HelpNavigator) 15, topicId); // HH_HELP_CONTEXT
					} // just topic
				}
				else
				{ // unable to find question specific help
					MessageBox.Show(resource.GetString("strShowQuestionnaireSpecificHelp"), resource.GetString("strQModule"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			} // try
			catch (Exception e)
			{
				ErrorMessageForm errorMsg = new ErrorMessageForm();
				errorMsg.ReportError("strErrorShowQuestionnaireHelp", "strRestartOAS", e);
			}
		} // ShowQuestionnaireSpecificHelp
		
		/// <summary>
		/// What do to for app-specific help (typically F1).  
		/// This method is called when the "Field Help" button is pressed.  
		/// Shows the module help.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowModuleHelp(this, 0, m_ResourceManager);
			// Marking the event handled stops it from reaching parent controls.
			hlpevent.Handled = true;
		}


		#endregion

		#region Commands and Menu Construction Helpers


		/// <summary>
		/// Changes the print menu according to the tab pages
		/// </summary>
		public void ChangePrintMenu()
		{
			submenuNameCount = 0; // start from the beginning
			// 1026 is WM_USER + 2, sent to the host window so it rebuilds the print submenu. The
			// count is reset first so that GetNextPrintTabName starts with the questionnaire
			// entry.
			SendMessage(ModalWrapper.Handle, 1026, 0, 0);
		}
	

		private TabPage GetPrintTabPage(int index)
		{
			if (index <= 0) return null; // 0 is reserved for the questionnaire tabpage
			
			// Counting is 1-based and covers only pages holding exactly one
			// IQuestionnairePrintAddIn control. With tabs [Q, A(print), B(other), C(print)], index
			// 1 gives A and index 2 gives C.
			int currentIndex = 1; // index begins to count, and only at tabpages with a controls containing a Print Addin
			
			for(int i=1; i<tabControl.TabCount; i++)
			{	
				TabPage thePage = tabControl.TabPages[i];
				if (thePage.Controls.Count == 1) // only one Print Addin control is allowed per tab page, so don't go farther if there are more
				{
					IQuestionnairePrintAddIn printAddIn = thePage.Controls[0] as IQuestionnairePrintAddIn;					
					if (printAddIn != null)
					{
						if (index == currentIndex)
						{ 
							return thePage;
						}
						currentIndex++;
					}
				}
			}
						
			return null;

		}


		/// <summary>
		/// Returns the NOAH control that will do printing for the QuestionnaireAuthorPrinting object (hopefully)
		/// If index == 0, must be call for the Questionnaire Author printing tab.
		/// If any other index, must be call for one of the printing addins,
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private Control GetPrintTabControl(int index)
		{
			TabPage thePage = GetPrintTabPage(index);
			if (thePage == null) return null;
			// A print page holds exactly one control, so the first control is the add-in.
			return thePage.Controls[0];		
		}

		/// <summary>
		/// Gets the number of print tab pages.
		/// </summary>
		/// <returns></returns>
		public int GetPrintTabCount()
		{ // find the pages in a customized tab order
			// This returns the first print index with no page, which is the number of print
			// add-ins plus one for the questionnaire itself. With two print add-ins, indexes 1 and
			// 2 succeed and 3 returns null, so the result is 3. With none, the result is 1.
			for(int i = 1; i < tabControl.TabCount; i++) // begin at 1, because 0 page is reserved for QuestionnaireAuthorPrinting
			{ 
				if (GetPrintTabControl(i) == null)	// is this a page
				{ 
					return i;
				}
			} 
			// none null, so return the total number of tab control pages
			return tabControl.TabCount;			
		}


		/// <summary>
		/// What the submenu name is for printing
		/// </summary>
		public string GetPrintSubmenuName()
		{
			return m_ResourceManager.GetString("mnuPrintSubMenuName");
		}


		/// <summary>
		/// Since the SendMessage used to force drawing of the menus makes them draw
		/// each name as "Questionnaire...", "Questionnaire...", etc., must increment this string as it returns it...
		/// </summary>
		public string GetNextPrintTabName()
		{

			/* NOAH never allows Unicode strings as the menu string for some reason.
				TabPage.Name gets a customizable sort order value, but there doesn't
				seem to be any way to set that value.

				Print tab pages must be handled specially, as the questionnaire author's
				printing form is never added as an actual tab control.
			*/


			string menuString = "";

			// The count wraps at TabCount, so a repeated menu drawing pass starts again from the
			// questionnaire entry.
			if (submenuNameCount >= tabControl.TabCount)
			{  // hack to handle recursive drawing
				submenuNameCount = 0;
			}

			if (submenuNameCount == 0)
			{  // Q Author Printing
				// if only one print page, use that name...
				if (GetPrintTabCount() == 1)
				{
					menuString = m_ResourceManager.GetString("mnuPrintQuestionnaire");
				}
				else
				{
					menuString = m_ResourceManager.GetString("strQuestionnaire") + "...";
				}
			}
			else
			{  // Addin printing
				TabPage page = GetPrintTabPage(submenuNameCount);
				// When no print page exists at this position, an empty string is returned.
				if (page != null)
				{
					menuString = page.Text + "...";
				}
			}
			submenuNameCount++;  // on to the next..
			return menuString;
		}


		/// <summary>
		/// Makes sure menus and TranslateMessage (MenuEx.js) are synchronized
		/// </summary>
		/// <param name="menuToReplace"></param>
		/// <returns></returns>
		public string GetLocalizedMenuString(string menuToReplace)
		{
			// The cases must match the host's menu captions exactly, including the ampersands. Any
			// caption not listed is returned unchanged.
			switch (menuToReplace)
			{
				// cross reference menu item name with resource string name:
				case "&Questionnaire":
					menuToReplace =  m_ResourceManager.GetString("mnuQuestionnaire");
					break;

				case "&New":
					menuToReplace =  m_ResourceManager.GetString("mnuNew");
					break;

				case "&Save":
					menuToReplace = m_ResourceManager.GetString("mnuSave");
					break;

				case "&View":
					menuToReplace = m_ResourceManager.GetString("mnuView");
					break;

				case "&Print":
					menuToReplace = m_ResourceManager.GetString("mnuPrint");
					break;

				case "&Empty Questionnaire...":
					menuToReplace = m_ResourceManager.GetString("mnuPrintEmptyQuestionnaire");
					break;

				case "This Q&uestionnaire...":
					menuToReplace = m_ResourceManager.GetString("mnuPrintQuestionnaire");
					break;

				case "&Toolbar":
					menuToReplace = m_ResourceManager.GetString("mnuToolbar");
					break;

				case "&Help":
					menuToReplace = m_ResourceManager.GetString("mnuHelp");
					break;

				case "&About NOAH Questionnaire Module...":
					menuToReplace = m_ResourceManager.GetString("mnuAbout");
					break;

				case "&Questionnaire Specific":
					menuToReplace = m_ResourceManager.GetString("mnuQuestionnaireSpecific");
					break;

				case "&Using this Questionnaire":
					menuToReplace = m_ResourceManager.GetString("mnuUsingQuestionnaire");
					break;

				case "&Instructions":
					menuToReplace = m_ResourceManager.GetString("mnuGeneralInstructions");
					break;

				case "Module &Help":
					menuToReplace = m_ResourceManager.GetString("mnuModuleHelp");
					break;
			}
            

			return menuToReplace;

		} // GetLocalizedMenuString



		private void tabControl_Resize(object sender, System.EventArgs e)
		{
			ResizeTabPages();
		}


		#endregion

	} // QuestionnaireControl
}
