/*
 * Drives an HTML questionnaire hosted in an embedded web browser and stores its answers as the
 * public and private XML data of a module-server action. The constructor binds to an existing
 * action or prepares a new one. Show navigates to the type's start page, and
 * WebBrowser_DocumentComplete then fills the page for a new, edited or read-only record according
 * to OnComplete, translates it and records a baseline. ExtractXml walks the INPUT, OPTION and
 * TEXTAREA elements of every frame into a Schemas.Questionnaire and serializes it, and LoadXml
 * writes such data back by element id. Save adds or updates the action, and IsChanged compares a
 * fresh extraction with the stored data or the baseline.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxSHDocVw;
using mshtml;
using ModuleServer;
using Schemas;



namespace QMGui
{
	// Class for modeling the questionnaire
	public class Questionnaire
	{
		// Enumeration for onComplete state machine
		public enum Cmd { Nothing, New, Edit, ReadOnly };

		// Enumeration for error state (e.g. files not available)
		public enum ErrorState { NoErrors, NotFound, WrongVersion };

		// Error state
		Questionnaire.ErrorState errorState = Questionnaire.ErrorState.NoErrors;

		// Current Module state
		public event QuestionnaireStateEventHandler StateEvent;

		// True when questionnaire is in ReadOnly Mode
		bool m_ReadOnly = false;  

		// Resource Manager
		String m_TypeId = "";
		/// <summary>
		/// Supplies the module's message and caption strings. It is created first in the
		/// constructor because CreateNewTranscription and Save read from it.
		/// </summary>
		ResourceManager m_ResourceManager = null;

		// Window visibility control
		[DllImport("User32.dll", EntryPoint="ShowWindow")]
		public static extern int ShowWindow(IntPtr Hwnd, int lParam);
		/// <summary>
		/// ShowWindow commands: Show hides the browser window while the page loads, and
		/// WebBrowser_DocumentComplete shows it again with SW_SHOWNORMAL.
		/// </summary>
		private const int SW_HIDE = 0;
		private const int SW_SHOWNORMAL = 1;        
        
		/// <summary>
		/// Browser whose document holds the questionnaire. Every HTML read or write goes through
		/// its Document, including the documents of its frames.
		/// </summary>
		private AxWebBrowser m_AxWebBrowser;
		public const string ConfigurationFileName = "Configuration.xml";

		/// <summary>
		/// Input type names and tag names compared against element attributes. Tag names are upper
		/// case because they are matched by a plain switch on tagName.
		/// </summary>
		private const string HTML_INPUT_TYPE_CHECKBOX   = "checkbox";
		private const string HTML_INPUT_TYPE_RADIO      = "radio";
		private const string HTML_INPUT_TYPE_TEXT       = "text";
		private const string HTML_INPUT_TYPE_BUTTON     = "button";
		private const string HTML_INPUT_TYPE_HIDDEN     = "hidden";
		private const string HTML_TAG_FRAME             = "FRAME";
		private const string HTML_TAG_BODY              = "BODY";
		private const string HTML_TAG_INPUT             = "INPUT";
		private const string HTML_TAG_OPTION            = "OPTION";
		private const string HTML_TAG_TEXTAREA          = "TEXTAREA";
		private const string HTML_TAG_OBJECT			= "OBJECT";
		private const string HTML_TAG_DIV				= "DIV";
		private const string HTML_TAG_TEXTPATH			= "TEXTPATH";
		private const string HTML_ATTR_TYPE             = "type";
		private const string HTML_ATTR_NAME             = "name";
		private const string HTML_ATTR_VALUE            = "value";
		private const string HTML_ATTR_CHECKED          = "checked";
		private const string HTML_ATTR_SELECTED         = "selected";
		private const string HTML_ATTR_STRING           = "string";
		private const string HTML_ATTR_ID               = "id";
		private const string HTML_ATTR_TITLE			= "title";
		/// <summary>
		/// Element and attribute names of the private FormData XML, which SetPrivateData writes and
		/// ReadActionAttribute reads back.
		/// </summary>
		private const string XML_TAG_FORMDATA           = "FormData";
		private const string XML_TAG_SECTION            = "Section";
		private const string XML_TAG                    = "Tag";
		private	const string XML_TAG_INNERTEXT			= "InnerText";
		private const string XML_ATTR_TAGNAME           = "TagName";
		private const string XML_ATTR_NAME              = "Name";
		private const string XML_ATTR_ID                = "Id";
		public const string XML_ACTION					= "Action";
		private	const string XML_ATTR_GUID				= "Guid";
		public const string XML_ATTR_CULTURE			= "Culture";
		private	const string XML_ATTR_DEFINITIONVERSION = "DefinitionVersion";
		/// <summary>
		/// Child names under /Questionnaire/HeaderInformation in the public XML, read by
		/// GetInformationFromPublicXml.
		/// </summary>
		private const string XML_TYPEID                 = "TypeId";
		private const string XML_VERSION				= "Version";
		private const string XML_NAME					= "Name";
		/// <summary>
		/// Written as VersionNo on every Schemas.Questionnaire that ExtractXml builds.
		/// </summary>
		private const string XML_SCHEMA_VERSIONNO		= "1.0";	

		/// <summary>
		/// Guid that identifies this record's action. Empty means not saved yet; UpdateAction then
		/// generates one, and later saves use it to find the action again in the current session.
		/// </summary>
		private String m_Action_Guid		 = "";
		/// <summary>
		/// Start page path built by SetTypeIdAndInitialize and navigated to by Show. It stays empty
		/// until a type with an installed definition and a definition directory has been set.
		/// </summary>
		private String m_strURL              = "";
		/// <summary>
		/// Description given to a newly added action: either the type name or the transcription
		/// text built by CreateNewTranscription.
		/// </summary>
		private String m_strDescription      = "";
		/// <summary>
		/// Page XML captured at the end of each completed load. IsChanged compares against it while
		/// no action is bound.
		/// </summary>
		private String m_XmlEmptyQuestionnaire = "";
		private ModuleServer.Action m_Action = null;
		private LanguageReader m_LanguageReader = null;
		/// <summary>
		/// Decides what the next completed page load does. Callers set it through OnComplete before
		/// calling Show.
		/// </summary>
		private Cmd m_OnComplete = Cmd.New;
		private string m_DefaultCulture = "1033"; // en_US
		/// <summary>
		/// Optional extension. When it is set, ExtractXml passes it the questionnaire XML and
		/// stores the data it generates as TypeSpecificData.
		/// </summary>
		private IQuestionnaireAddIn addIn = null;
		
		// Initial capacity of various XML structures in questionnaire XML
		private const int m_NumberOfGeneralInformations = 50;
		/// <summary>
		/// ValidateArray doubles an array once its last slot is filled, so 500 questions grow to
		/// 1000 on the next addition. These values size only the first allocation and never cap the
		/// count.
		/// </summary>
		private const int m_NumberOfQuestions = 500;                
		private const int m_NumberOfQuestionInformations = 50; 
		private const int m_NumberOfQuestionAnswers = 50;  

		// Public methods
		// ------------------------------
		public Questionnaire(AxWebBrowser axWebBrowser, ModuleServer.Action action)
		{           
			// The resource base name must match the string table embedded in this assembly;
			// GetString returns null for a key the table lacks.
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);  

			// Set web browser.
			m_AxWebBrowser = axWebBrowser;
			// The handler is subscribed once here and removed by DetachWebBrowserEvents. While it
			// is attached, every completed navigation runs the OnComplete handling.
			m_AxWebBrowser.DocumentComplete += new DWebBrowserEvents2_DocumentCompleteEventHandler(WebBrowser_DocumentComplete);

			// A given action is read for its guid, type, culture and availability. Without one the
			// object starts unbound, and AddAction creates the action on the first save.
			if((action != null))
			{
				InitExistingAction(action);
			}
			else
			{ 			
				InitNewAction();
			}
		}		

		/// <summary>
		/// OnReadOnly, OnEdit, OnShow and OnNew each raise StateEvent with the matching state, and
		/// each does nothing when no handler is attached.
		/// </summary>
		protected void OnReadOnly()
		{
			StateEventArgs args = new StateEventArgs(StateEventArgs.State.ReadOnly);
			if (StateEvent != null)
			{
				StateEvent(this, args);
			}
		}

		protected void OnEdit()
		{
			StateEventArgs args = new StateEventArgs(StateEventArgs.State.Edit);
			if (StateEvent != null)
			{
				StateEvent(this, args);
			}
		}

		protected void OnShow()
		{
			StateEventArgs args = new StateEventArgs(StateEventArgs.State.Show);
			if (StateEvent != null)
			{
				StateEvent(this, args);
			}
		}

		protected void OnNew()
		{
			StateEventArgs args = new StateEventArgs(StateEventArgs.State.New);
			if (StateEvent != null)
			{
				StateEvent(this, args);
			}
		}

		public bool QuestionnaireLoaded
		{
			// True once the browser's Document can be used as an IHTMLDocument2. It checks neither
			// readyState nor which page is loaded.
			get { mshtml.IHTMLDocument2 d = this.GetHtmlDocument as mshtml.IHTMLDocument2; return d != null; }
		}

		public IQuestionnaireAddIn AddIn
		{
			get { return addIn; }
			set { addIn = value; }
		}

		public void DetachWebBrowserEvents()
		{
			// A new delegate for the same method and target removes the one added in the
			// constructor, because delegates compare equal by method and target.
			m_AxWebBrowser.DocumentComplete -= new DWebBrowserEvents2_DocumentCompleteEventHandler(WebBrowser_DocumentComplete); 
		} 

		/// <summary>
		/// Binds to a stored action in a fixed order: the guid from the private XML, the type id
		/// from the public header, then the culture, and finally the error state. The type must be
		/// set before Availability runs, because both the definition lookup and the version check
		/// depend on it.
		/// </summary>
		public void InitExistingAction(ModuleServer.Action action)
		{
			m_Action = action;
			m_Action_Guid = ReadActionAttribute(Questionnaire.XML_ATTR_GUID, m_Action);

			this.SetTypeIdAndInitialize(Questionnaire.GetInformationFromPublicXml(m_Action, Questionnaire.XML_TYPEID));

			// Set defined culture
			String culture = ReadActionAttribute(Questionnaire.XML_ATTR_CULTURE, action);
			// An empty culture falls back to 1033, the value m_DefaultCulture starts with.
			if (culture.Length > 0)
			{
				this.QuestionnaireCulture = culture;
			}
			else
			{
				this.QuestionnaireCulture = "1033";
			}

			QuestionnaireDefinition questionnaireDefinition = 
				QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId);

			// For a type that is not installed, this yields NotFound. SetTypeIdAndInitialize has
			// already returned early in that case, so the start page URL stays unset.
			this.errorState = Availability(action, questionnaireDefinition, this.m_TypeId);
		}

		/// <summary>
		/// Returns the error state with respect to questionnaire availability at current
		/// installation
		/// </summary>
		public static Questionnaire.ErrorState Availability(
			ModuleServer.Action action, QuestionnaireDefinition definition, String typeId)
		{
			// A type that is not installed yields NotFound before the action data is read.
			if (definition == null)
			{
				return Questionnaire.ErrorState.NotFound;
			}

			String questionnaireVersion = Questionnaire.GetInformationFromPublicXml(
				action, Questionnaire.XML_VERSION);

			// An empty header version skips the check. Otherwise both versions are parsed as
			// integers and only a newer record fails: header 4 against local 3 gives WrongVersion,
			// while 3 against a local 3 or 4 gives NoErrors. Non-numeric text makes
			// Convert.ToInt32 throw.
			if (questionnaireVersion.Length != 0)
			{
				int tranScriptionDefXmlNo = Convert.ToInt32(questionnaireVersion);
				int localDefXmlNo         = Convert.ToInt32(definition.XmlVersion);
				if (tranScriptionDefXmlNo > localDefXmlNo)
				{
					return Questionnaire.ErrorState.WrongVersion;
				}
			}

			return Questionnaire.ErrorState.NoErrors;
		}

		/// <summary>
		/// Decodes the action's public data to a string and returns the inner text of
		/// /Questionnaire/HeaderInformation/element. It returns an empty string when the action is
		/// null or the node is absent; malformed XML makes Load throw to the caller.
		/// </summary>
		static private String GetInformationFromPublicXml(ModuleServer.Action action, String element)
		{
			if(action == null)
			{
				return "";
			}

			byte[] xmlBuffer = NoahDataHandler.BinaryArray(action.PublicData);
			NoahDataHandler dataHandler = new NoahDataHandler();
			String strPublicData = dataHandler.GetString(xmlBuffer); 
             
			TextReader tr = new StringReader(strPublicData);
			XmlDocument xmlDoc = new XmlDocument();
			// A null XmlResolver keeps Load from fetching any external DTD or entity that the data
			// refers to.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(tr);

			String xpath = "/Questionnaire/HeaderInformation/" + element;

			if (xmlDoc == null)
				return "";
			XmlNode rootNode = xmlDoc.DocumentElement.SelectSingleNode(xpath);
			if (rootNode == null)
				return "";
			return rootNode.InnerText;
		}

		/// <summary>
		/// Reads one attribute of the Action element in the action's private data, which is the
		/// FormData XML that SetPrivateData writes. It returns an empty string when there is no
		/// Action element or no such attribute. An XmlException is logged with the attribute name
		/// and then rethrown.
		/// </summary>
		private String ReadActionAttribute(String strAttributeName, ModuleServer.Action action)
		{            
			// Retreive state from action attributes
			byte[] xmlBuffer = NoahDataHandler.BinaryArray(action.PrivateData);
			NoahDataHandler dataHandler = new NoahDataHandler();
			String sData = dataHandler.GetString(xmlBuffer); 

			String attributeValue = "";
			TextReader tr = null;
			XmlTextReader reader = null;
			try
			{
				tr = new StringReader(sData);
				reader = new XmlTextReader(tr); 
				reader.XmlResolver = null;

				// Advances until the reader sits on an element named Action. If there is none,
				// Read ends the loop at end of input, where AttributeCount is 0 and the result
				// stays empty.
				while(reader.LocalName.Equals(Questionnaire.XML_ACTION) != true)
				{
					if(reader.Read() == false)
						break;
				} 

				for(int i=0;i<reader.AttributeCount;i++)
				{
					reader.MoveToAttribute(i);
					if(reader.Name == strAttributeName)
					{
						attributeValue = reader.Value;
					}
				}              
			}
			catch(XmlException e)
			{
				QuestionnaireControl.ErrorMessage().LogErrorText("strAttributeName="+strAttributeName+", (action != null) => "+(action!=null));
				throw e;
			}
			finally
			{
				reader.Close();
			}
			return attributeValue;                
		}

		/// <summary>
		/// Current opened and shown questionnaire and its type
		/// </summary>
		public string TypeId
		{
			get { return this.m_TypeId; }
		}

		/// <summary>
		/// Stores the type id. When that type is installed, it sets the description and builds
		/// m_strURL as definition dir\home directory\start page. With an empty definition directory
		/// it reports an error and leaves m_strURL as it was.
		/// </summary>
		public void SetTypeIdAndInitialize( String typeId )
		{
			this.m_TypeId = typeId;
			// A type that is not installed has nothing to initialize; its record is reported as
			// not found (see Availability).
			if (QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(typeId) == null)
				return;
			this.SetActionName();

			String questDir = "";			
			questDir = QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir;
			if( questDir.Length == 0 )
			{
				QuestionnaireControl.ErrorMessage().ReportError ("strErrorLoadingQuestionnaire", "strReOpenQuestionnaireModule", null);
				return;
			}

			String strPageToDisplay = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId).StartPage;
			String HomeDirectory = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId).HomeDirectory;
			this.m_strURL = string.Format("{0}\\{1}\\{2}", questDir, HomeDirectory, strPageToDisplay);
		}

		public QuestionnaireDefinition GetQuestionnaireDefinition
		{
			// Looks the definition up again on each call, so it is null whenever the current type
			// is not installed.
			get { return QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId); }
		}		

		/// <summary>
		/// Gets/sets the default culture
		/// </summary>
		public string QuestionnaireCulture
		{
			get { return m_DefaultCulture; }
			set { m_DefaultCulture = value; }
		}

		/// <summary>
		/// Loads given action into the web browser component.
		/// </summary>
		public void LoadAction(ModuleServer.Action action)
		{
			// A null action loads nothing and leaves the page as it is.
			if(action == null)
			{
				return;
			}

			// Any failure while decoding or loading is reported to the user rather than thrown, so
			// WebBrowser_DocumentComplete continues with whatever was filled in.
			try
			{
				byte[] xmlBuffer = NoahDataHandler.BinaryArray(action.PublicData);
				NoahDataHandler dataHandler = new NoahDataHandler();
				String strPublicData = dataHandler.GetString(xmlBuffer);                

				LoadXml(strPublicData);
			}
			catch(Exception e) 
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorRetriveQuestionnaireData", "strTryAgain", e);
			}
		}

		/// <summary>
		/// Generates a descriptive name and assigns it to the action.
		/// </summary>
		private void SetActionName()
		{
			// Generate name.
			if(this.TypeId.Length > 0)
			{
				// Relies on the type being installed; SetTypeIdAndInitialize only calls this after
				// checking that.
				m_strDescription = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.TypeId).TypeName;
			}
			else
			{
				m_strDescription = "";
			}
		}

		/// <summary>
		/// Prepears questionnaire for new transcription
		/// </summary>
		public void InitNewAction()
		{           
			// Clear action and guid
			m_Action = null;
			// Clearing the guid makes the next UpdateAction generate a new one, so a later save
			// creates a separate action instead of overwriting the old record.
			m_Action_Guid = "";
		}

		public void CreateNewTranscription()
		{
			// Turns the bound record into the start of a new one. The parent's creation date, time
			// and type name are read first, because InitNewAction then drops the action. The
			// description becomes the localized prefix followed by those two values. The page
			// keeps its loaded answers, so the next save stores them as a new action.
			string parentActionDateTime;
			DateTime parentActionCreateDate = m_Action.CreateDate;
			// The time of day is written as TimeSpan text, which gives hours, minutes and seconds
			// (plus a fraction when present) after the short date.
			parentActionDateTime = string.Format("{0} {1}", parentActionCreateDate.ToShortDateString(), parentActionCreateDate.TimeOfDay);

			String typeId    = Questionnaire.GetInformationFromPublicXml(
				m_Action, Questionnaire.XML_TYPEID);
			String typeName  = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(typeId).TypeName;

			this.InitNewAction();
			this.m_strDescription = 
				m_ResourceManager.GetString("strTranscriptionOf")+" {0} {1}";
			m_strDescription = string.Format( this.m_strDescription, parentActionDateTime, typeName);
		}

		public void Save()
		{
			// Save shows a confirmation box on success and SaveSilent does not. Both report errors
			// the same way.
			this.Save(false);
		}

		public void SaveSilent()
		{
			this.Save(true);
		}

		/// <summary>
		/// Add or update the current action, and sends it to the server as soon as possible.
		/// </summary>
		private void Save(bool bQuiet)
		{
			bool bOK = false;
			try
			{
				// Without a bound action, a new one is created and added to the session; otherwise
				// the existing action's data is rewritten.
				if(m_Action == null)
				{
					bOK = AddAction();
				}
				else
				{
					bOK = UpdateAction();
				}

                if (!bQuiet)
                {
                    if (bOK)
                    {
                        MessageBox.Show(m_ResourceManager.GetString("strSavedOK"), m_ResourceManager.GetString("strQModule"));
                    }
                }
			}
			catch(Exception e)
			{
				
                // Save returns nothing, so a failure is visible only through this report.
                QuestionnaireControl.ErrorMessage().ReportError ("strErrorSaveQuestionnaireData", "strReEnterChanges", e);
                
			}
		}

		/// <summary>
		/// Creates an action tagged with the questionnaire code and module format, fills it through
		/// UpdateAction, and only then adds it to the current session. When an action is already
		/// bound it does nothing and returns true. A COMException drops the new action and returns
		/// false.
		/// </summary>
		public bool AddAction()
		{
			try
			{
				if(m_Action == null)
				{
					m_Action = new ModuleServer.ActionClass();
					m_Action.Description = m_strDescription;
					// The code and format set here are what IsQuestionnaireAction checks when
					// UpdateAction searches the session.
					m_Action.DataType.Code = System.Convert.ToInt16(Code_1.eQuestionnaire);
					m_Action.DataType.Format = QuestionnaireControl.ModuleFormat;

					// The data is filled in before the action is added to the session, so a failed
					// update never leaves an empty action in the session; the next save adds it anew.
					if (!this.UpdateAction())
					{
						m_Action = null;
						return false;
					}

					QuestionnaireControl.GetModuleServer.CurrentSession.Actions.Add(m_Action);
				}
			} 
			catch (System.Runtime.InteropServices.COMException ce)
			{
				m_Action = null;
				QuestionnaireControl.ErrorMessage().ReportError ("strErrorAddQuestionnaireData", "strReEnterChanges", ce);
				return false;
			}
			return true;
		}

		public Boolean IsQuestionnaireAction(ModuleServer.IAction action)
		{
			// Check for 'our" action.
			if(action != null)
			{
				// A Format equal to ModuleFormat, together with the questionnaire code,
				// tags actions written by this module in AddAction. If either constant changes,
				// existing actions are no longer recognised.
				if((action.DataType.Code == (short) Code_1.eQuestionnaire) && (action.DataType.Format == QuestionnaireControl.ModuleFormat))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Updates the current action (without updating database).
		/// </summary>
		public bool UpdateAction()
		{
			try
			{
				// An empty guid means a first save: a new guid is made and the action passed in by
				// AddAction is used as it is. With a guid, the session's questionnaire actions are
				// searched and the one whose private Guid matches is rebound, so m_Action points
				// at the session's own object. If several match, the last one wins; if none match,
				// the current m_Action is kept.
				if(m_Action_Guid.Length <=0)
				{
					// Generate new Guid for action
					m_Action_Guid = System.Guid.NewGuid().ToString();
				}
				else
				{
					// Looking if the action exist
					foreach(ModuleServer.Action action in QuestionnaireControl.GetModuleServer.CurrentSession.Actions)
					{
						if(this.IsQuestionnaireAction(action))
						{
							String guid = ReadActionAttribute(Questionnaire.XML_ATTR_GUID, action);
							if(string.Equals(guid, m_Action_Guid))
							{
								m_Action = action;
							}
						}
					}              
				} 

				// Convert from xml string to binary
				String strPublicData = ExtractXml();
				// ExtractXml runs OnSave() in the page and then reads every frame, and the
				// resulting text becomes the public data. Private data is written afterwards by
				// SetPrivateData, which records the guid settled above.
				NoahDataHandler dataHandler = new NoahDataHandler();
				byte[] pData = dataHandler.GetBinary(strPublicData);

				// Set public data to updated information.
				m_Action.PublicData = pData;

				// Update private information.
				SetPrivateData();
			}
			catch(System.Xml.XmlException xe)
			{
				// Only XML and COM failures are caught and turned into false. Other exceptions
				// reach Save, which reports them.
				QuestionnaireControl.ErrorMessage().ReportError ("strErrorSaveQuestionnaireData", "strReEnterChanges", xe);
				return false;
			}
			catch(System.Runtime.InteropServices.COMException ce)
			{
				QuestionnaireControl.ErrorMessage().ReportError ("strErrorSaveQuestionnaireData", "strReEnterChanges", ce);
				return false;
			}

			return true;
		}



		/// <summary>
		/// Navigates to the questionnaire start page; the browser window stays
		/// hidden until the document is complete.
		/// </summary>
		public void Show()
		{             
			// Empty strings fill the flags, target frame, post data and headers arguments of
			// Navigate2.
			object objEmpty = "";
			object objURL = m_strURL; 
			m_AxWebBrowser.Navigate2(ref objURL, ref objEmpty, ref objEmpty, ref objEmpty, ref objEmpty);
			// The control is made visible and then its native window is hidden, which keeps the
			// half-built page off screen until WebBrowser_DocumentComplete shows it.
			m_AxWebBrowser.Visible = true;
			ShowWindow(m_AxWebBrowser.Handle, SW_HIDE);  
		}

		/// <summary>
		/// Determines if anything has changed in post to questionnaire GUI.
		/// If this is so, then a call to Save() is advisable.
		/// </summary>
		public bool IsChanged()
		{
			// A read-only record is never reported as changed, whatever was clicked.
			if(IsReadOnly)
			{
				return false;
			}

			try
			{
				// Retreive state from current m_AxWebBrowser
				String strPublicData = "";
				strPublicData = ExtractXml();

				// An unsaved record is compared with the baseline captured after the last load. A
				// saved one is compared with the public data UpdateAction stored, which ExtractXml
				// also produced, so any difference in the text counts as a change.
				if(m_Action == null)
				{
					// Check against empty state
					if(string.Equals(strPublicData,m_XmlEmptyQuestionnaire )== false)
					{
						return true;
					}
				}
				else
				{
					// Retreive state from action
					byte[] xmlBuffer = NoahDataHandler.BinaryArray(m_Action.PublicData);
					NoahDataHandler dataHandler = new NoahDataHandler();
					String strActionData = dataHandler.GetString(xmlBuffer);                

					// Compare states
					if(string.Equals(strPublicData, strActionData)== false)
					{
						return true;
					}
				}

				return false;
			} 
			catch(System.Xml.XmlException xe)
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorRetriveQuestionnaireData", "strReEnterChanges", xe);
				// A failure to read the page counts as changed, so a caller that checks before
				// closing treats the page as unsaved.
				return true;
			}
            catch (System.Runtime.InteropServices.COMException ce)
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorRetriveQuestionnaireData", "strReEnterChanges", ce);
				return true;
			}

		}
		#region WebBrowser_DocumentComplete
		/// <summary>
		/// Acts only when the top document's readyState is "complete"; events raised earlier during
		/// the load do nothing.
		/// </summary>
		private void WebBrowser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			IHTMLDocument2 d = m_AxWebBrowser.Document as IHTMLDocument2;
			String readyState = d.readyState;
			if ( readyState == "complete" ) 
			{
				// Every completed load starts out editable; only the ReadOnly branch sets the flag
				// again.
				m_ReadOnly = false;
				try
				{
					// Set document handler, embedd mouse events into all html elements
					switch(m_OnComplete)
					{
						// Edit and ReadOnly run the preloads before LoadAction, so stored values
						// replace the preloaded user, client and birth-date fields. New sets the
						// creation-time fields first and then preloads. ReadOnly also attaches the
						// click handler (remove is false) and runs SetReadOnly() in the page.
						case Cmd.Edit:
							OnEdit();
							InsertPreLoads(this.GetHtmlDocument as IHTMLDocument2);
							LoadAction (m_Action);
							break;
						case Cmd.ReadOnly:
							OnReadOnly();
							m_ReadOnly = true;
							this.DocumentEvents( this.GetHtmlDocument as IHTMLDocument2, false);
							InsertPreLoads(this.GetHtmlDocument as IHTMLDocument2);
							LoadAction (m_Action);
							this.RunScriptInHtmlDocument("SetReadOnly()");
							break;
						case Cmd.New:
							this.OnNew();
							this.InitializeNewQuestionnaire( this.GetHtmlDocument as IHTMLDocument2);
							this.InsertPreLoads(this.GetHtmlDocument as IHTMLDocument2);
							break;
						case Cmd.Nothing:
							break;
					}
					// Shows the window that Show hid. This runs for every command, Nothing
					// included.
					ShowWindow(m_AxWebBrowser.Handle, SW_SHOWNORMAL);  
					OnShow();
				}
				catch (System.Exception ex)
				{
                    // A failure in any branch closes the module, and the culture, script and
                    // baseline steps are skipped.
                    QuestionnaireControl.ErrorMessage().ReportError("strErrorRetriveQuestionnaireData", "strCloseModule", ex);
                    QuestionnaireControl.ExitModule();
                    return;
				}
				try
				{
					// Translation runs after the values are set and before the page's
					// OnDocumentComplete() script.
					this.LoadCulture ( (IHTMLDocument2) this.GetHtmlDocument);
				}
				catch (Exception ex)
				{
                    QuestionnaireControl.ErrorMessage().ReportError("strErrorTranslation", "strCloseModule", ex);
                    QuestionnaireControl.ExitModule();
                    return;
				}

                this.RunScriptInHtmlDocument("OnDocumentComplete()");
                
				// Store current blank questionnaire                
				try
				{
					// The baseline is taken last, after preloads, loaded values and page scripts,
					// so for an unsaved record IsChanged compares against the filled page rather
					// than an empty one. ExtractXml also runs OnSave() in the page here.
					m_XmlEmptyQuestionnaire = ExtractXml();
				}
				catch (Exception ex)
				{
                    QuestionnaireControl.ErrorMessage().ReportError("strErrorRetriveQuestionnaireData", "strCloseModule", ex);
                    QuestionnaireControl.ExitModule();
				}
			}
		}
		#endregion

		#region Private Data
		/// <summary>
		/// Sets the private data in the current action.
		/// </summary>
		public void SetPrivateData()
		{
			// Builds <FormData><Action Guid Culture DefinitionVersion/></FormData> as UTF-8
			// without a byte-order mark, converts it to the server's binary form and stores it on
			// m_Action. It needs a bound action and an installed type, because the type's
			// DefinitionVersion is written.
			XmlTextWriter writer = null;
			try
			{
                IHTMLDocument2 d = this.GetHtmlDocument as IHTMLDocument2;
            
				// Private data
				// ------------
				UTF8Encoding utf8noBOM = new UTF8Encoding(false);
				MemoryStream outputStream = new MemoryStream();
				writer = new XmlTextWriter(outputStream,utf8noBOM);
				writer.Formatting = Formatting.Indented;

				writer.WriteStartDocument();        

				// <FormData>
				writer.WriteStartElement("", Questionnaire.XML_TAG_FORMDATA, "");

				// <Action/>
				String actionDefVersion = 
					QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId).DefinitionVersion;
				
				writer.WriteStartElement("", Questionnaire.XML_ACTION, "");
				writer.WriteAttributeString("", Questionnaire.XML_ATTR_GUID, "", this.m_Action_Guid);
				writer.WriteAttributeString("", Questionnaire.XML_ATTR_CULTURE, "", this.m_DefaultCulture);
				writer.WriteAttributeString("", Questionnaire.XML_ATTR_DEFINITIONVERSION, "", actionDefVersion);
				writer.WriteEndElement();

				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Close();

				// Convert to noah binary
				String xmlString = utf8noBOM.GetString(outputStream.ToArray());
				NoahDataHandler dataHandler = new NoahDataHandler();
				byte[] pData = dataHandler.GetBinary(xmlString);
				// Set private data
				m_Action.PrivateData = pData; 
			}
			finally
			{
				writer.Close();
			}
		}
		#endregion

		public String ExtractXml()
		{
			// Full extraction including add-in data. ExtractXml(true) is used only to hand the
			// add-in the questionnaire without its own data.
			return this.ExtractXml(false);
		}

		/// <summary>
		/// Runs the page's OnSave() script, builds the header from the current type's definition,
		/// and collects the answers from every frame. Unless skipSpecificData is set or no add-in
		/// exists, it then asks the add-in for its data. The nested call passes true, so it cannot
		/// recurse again. The current type must be installed because its definition is read. The
		/// result is indented UTF-8 XML text.
		/// </summary>
		public String ExtractXml(Boolean skipSpecificData)
		{
			this.RunScriptInHtmlDocument("OnSave()");

			Schemas.Questionnaire questionnaire = new Schemas.Questionnaire();
			questionnaire.VersionNo = XML_SCHEMA_VERSIONNO;

            QuestionnaireHeaderInformation information = new QuestionnaireHeaderInformation();
            questionnaire.HeaderInformation = information;
			questionnaire.HeaderInformation.Version = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(m_TypeId).XmlVersion;
            questionnaire.HeaderInformation.TypeId  = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(m_TypeId).TypeId;

			QuestionnaireUserInput input = new QuestionnaireUserInput();
			questionnaire.UserInput = input;
			// Create place for GeneralInformations and Questions
			questionnaire.UserInput.GeneralInformations = new QuestionnaireUserInputInformation[m_NumberOfGeneralInformations];
			questionnaire.UserInput.Questions = new QuestionnaireUserInputQuestion[m_NumberOfQuestions];         

			IHTMLDocument2 htmlDoc = this.GetHtmlDocument as IHTMLDocument2;
			this.ExtractXmlRecursive(htmlDoc, questionnaire);

			// TypeSpecificData is always present; its Value stays null when no add-in data is
			// produced.
			questionnaire.TypeSpecificData = new QuestionnaireTypeSpecificData();
			byte[] byteBuffer = null;

			if (this.addIn != null && !skipSpecificData )
			{
				NoahDataHandler dataHandler = new NoahDataHandler();
				this.addIn.QuestionnaireData = this.ExtractXml(true);
				byteBuffer = dataHandler.GetBinary(this.addIn.GeneratedData);
			}

			questionnaire.TypeSpecificData.Value = byteBuffer;

			UTF8Encoding utf8noBOM = new UTF8Encoding(false);
			MemoryStream outputStream = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(outputStream,utf8noBOM);
			writer.Formatting = Formatting.Indented;
			XmlSerializer serializer = new XmlSerializer(typeof(Schemas.Questionnaire));
			serializer.Serialize(writer,questionnaire);
			writer.Close();
			String xmlString = utf8noBOM.GetString(outputStream.ToArray());
			return xmlString;
		}

		#region HTMLManipulation

		// Utility method to retrieve the html document
		/// <summary>
		/// Gets the current htmlweb document element
		/// </summary>
		public object GetHtmlDocument
		{
			// Null only when no browser is set. Callers cast the result with as, so a document
			// that is not HTML becomes null.
			get 
			{
				if(m_AxWebBrowser == null)
					return null;

				return m_AxWebBrowser.Document;
			}
		}            

		public bool HtmlAttrIsNull(object objAttribute) 
		{
			// Treats null and DBNull.Value alike as an absent attribute value.
			if (objAttribute != null && (objAttribute != DBNull.Value )) 
				return false;
			return true;
		}

		/// <summary>
		/// Grows one of the four entry arrays once its last slot is filled. A new array of twice
		/// the length receives the old entries in order and replaces the original: at
		/// Questions[index] for answers and question information, at the top level otherwise. The
		/// type name picks the branch, and any other type is left alone. Example: 50 answers with
		/// slot 49 filled become a 100-slot array whose slots 50 to 99 are null. Callers must
		/// reread the array afterwards, because the passed reference no longer belongs to the
		/// questionnaire.
		/// </summary>
		private void ValidateArray(System.Type type, object[] objArray, Schemas.Questionnaire questionnaire, int index)
		{
			int tmpObjArrayLength = objArray.Length;
			if (objArray[tmpObjArrayLength - 1] != null)
			{
				int newSize = objArray.Length*2;
				switch (type.ToString())
				{
					case "Schemas.QuestionnaireUserInputQuestionAnswer[]":
					{
						Schemas.QuestionnaireUserInputQuestionAnswer[] tmpAnswerList = (Schemas.QuestionnaireUserInputQuestionAnswer[])objArray;
						Schemas.QuestionnaireUserInputQuestionAnswer[] newAnswerList = new Schemas.QuestionnaireUserInputQuestionAnswer[newSize];
						for (int i=0; i < tmpObjArrayLength; i++)
						{
							newAnswerList[i] = tmpAnswerList[i];
						}
						questionnaire.UserInput.Questions[index].Answers = newAnswerList;
						break;
					}
					case "Schemas.QuestionnaireUserInputQuestionInformation[]":
					{
						Schemas.QuestionnaireUserInputQuestionInformation[] tmpInformationList = (Schemas.QuestionnaireUserInputQuestionInformation[])objArray;
						Schemas.QuestionnaireUserInputQuestionInformation[] newInformationList = new Schemas.QuestionnaireUserInputQuestionInformation[newSize];
						for (int i=0; i < tmpObjArrayLength; i++)
						{
							newInformationList[i] = tmpInformationList[i];
						}
						questionnaire.UserInput.Questions[index].Information = newInformationList;
						break;
					}
					case "Schemas.QuestionnaireUserInputInformation[]":
					{
						Schemas.QuestionnaireUserInputInformation[] tmpList = (Schemas.QuestionnaireUserInputInformation[])objArray;
						Schemas.QuestionnaireUserInputInformation[] newList = new Schemas.QuestionnaireUserInputInformation[newSize];
						for (int i=0; i < tmpObjArrayLength; i++)
						{
							newList[i] = tmpList[i];
						}
						questionnaire.UserInput.GeneralInformations = newList;
						break;
					}
					case "Schemas.QuestionnaireUserInputQuestion[]":
					{
						Schemas.QuestionnaireUserInputQuestion[] tmpQuestionList = (Schemas.QuestionnaireUserInputQuestion[])objArray;
						Schemas.QuestionnaireUserInputQuestion[] newQuestionList = new Schemas.QuestionnaireUserInputQuestion[newSize];
						for (int i=0; i < tmpObjArrayLength; i++)
						{
							newQuestionList[i] = tmpQuestionList[i];
						}
						questionnaire.UserInput.Questions = newQuestionList;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Files an answer under the question named by the part of its id before the first dot, so
		/// 'Q3.A2' goes to question 'Q3'. The question list fills from the front without gaps, so
		/// the scan stops at the first null. A known question gets the answer in its first free
		/// slot, after growth when needed. An unknown question is created in that null slot, or in
		/// the first new slot when the list was full, with a fresh 50-slot answer array.
		/// </summary>
		private void AddAnswerToQuestion(Schemas.Questionnaire questionnaire, Schemas.QuestionnaireUserInputQuestionAnswer answer)  
		{
			String[] keys = answer.Id.Split('.');
			Schemas.QuestionnaireUserInputQuestion question = new QuestionnaireUserInputQuestion();
			question.Id = keys[0];

			bool foundIt = false;

			// Look for the question in the question list
			int i = 0;
			for(i = 0; i < questionnaire.UserInput.Questions.Length; i++)
			{
				Schemas.QuestionnaireUserInputQuestion aQuestion = questionnaire.UserInput.Questions[i];

				if (aQuestion == null)
					break;

				if (aQuestion.Id == question.Id)
				{
					foundIt = true;
					
					// The first answer for a question that so far has only information gets a new
					// array directly, so no growth check is needed.
					if (aQuestion.Answers == null)
					{
						questionnaire.UserInput.Questions[i].Answers = new QuestionnaireUserInputQuestionAnswer[m_NumberOfQuestionAnswers];
						aQuestion.Answers[0] = answer;
						break;
					}
					
					this.ValidateArray(aQuestion.Answers.GetType(), aQuestion.Answers, questionnaire, i);

					// Append answer to end of answer list
					for(int j=0; j < aQuestion.Answers.Length;j++)
					{
						if (aQuestion.Answers[j] == null)
						{
							aQuestion.Answers[j] = answer;
							break;
						}
					}
					break;
				}
			}

			if (foundIt == false)
			{
				// i is the first free index, or the old length when the list is full; growing
				// first makes sure that slot exists. The index argument is not used for the
				// top-level list.
				this.ValidateArray(questionnaire.UserInput.Questions.GetType(), questionnaire.UserInput.Questions, questionnaire, 0);
				questionnaire.UserInput.Questions[i] = question;
				questionnaire.UserInput.Questions[i].Answers = new QuestionnaireUserInputQuestionAnswer[m_NumberOfQuestionAnswers];
				questionnaire.UserInput.Questions[i].Answers[0] = answer;
			}
		}

		/// <summary>
		/// Places question information the same way AddAnswerToQuestion places answers, using each
		/// question's Information array with its starting capacity of 50.
		/// </summary>
		private void AddInformationToQuestion(Schemas.Questionnaire questionnaire, Schemas.QuestionnaireUserInputQuestionInformation information)
		{
			String[] keys = information.Id.Split('.');
			Schemas.QuestionnaireUserInputQuestion question = new Schemas.QuestionnaireUserInputQuestion();
			question.Id = keys[0];

			bool foundIt = false;

			// Look for the question in the question list
			int i = 0;
			for(i = 0; i < questionnaire.UserInput.Questions.Length; i++)
			{
				Schemas.QuestionnaireUserInputQuestion aQuestion = questionnaire.UserInput.Questions[i];

				if (aQuestion == null)
					break;

				if (aQuestion.Id == question.Id)
				{
					foundIt = true;

					if (aQuestion.Information == null)
					{
						questionnaire.UserInput.Questions[i].Information = new QuestionnaireUserInputQuestionInformation[m_NumberOfQuestionInformations];
						aQuestion.Information[0] = information;
						break;
					}
					this.ValidateArray(aQuestion.Information.GetType(), aQuestion.Information, questionnaire, i);                                       

					// Append information to end of information list
					for(int j=0; j < aQuestion.Information.Length;j++)
					{
						if (aQuestion.Information[j] == null)
						{
							aQuestion.Information[j] = information;
							break;
						}
					}
					break;
				}
			}

			if (foundIt == false)
			{
				this.ValidateArray(questionnaire.UserInput.Questions.GetType(), questionnaire.UserInput.Questions, questionnaire, 0);
				questionnaire.UserInput.Questions[i] = question;
				questionnaire.UserInput.Questions[i].Information = new QuestionnaireUserInputQuestionInformation[m_NumberOfQuestionInformations];
				questionnaire.UserInput.Questions[i].Information[0] = information;
			}

		}       

		/// <summary>
		/// Appends to the gap-free general list at its first null slot. Growing first guarantees
		/// such a slot exists: 50 filled slots become 100 and the entry lands at index 50.
		/// </summary>
		private void AddInformationToGeneralInformations(Schemas.Questionnaire questionnaire, Schemas.QuestionnaireUserInputInformation information)
		{
			this.ValidateArray(questionnaire.UserInput.GeneralInformations.GetType(), questionnaire.UserInput.GeneralInformations, questionnaire, 0);

			// Append general information to general informations list
			for(int j=0; j < questionnaire.UserInput.GeneralInformations.Length; j++)
			{
				if (questionnaire.UserInput.GeneralInformations[j] == null)
				{
					questionnaire.UserInput.GeneralInformations[j] = information;
					return;
				}
			}
		}

		/// <summary>
		/// Routes one element value by its id. Ids starting with Q must have a second dot-separated
		/// part whose first letter chooses an answer (A) or question information (I), so 'Q12.I1'
		/// becomes information of 'Q12'. Ids starting with G go to the general list, and any other
		/// part or leading letter is dropped. The value is stored as text, so a checked box is
		/// stored as 'True'.
		/// </summary>
		private void AddElementToQuestionaire(Schemas.Questionnaire questionnaire, object attrID, object attrValue)
		{
			// An element without an id (a selected option, say) holds no answer to keep.
			if (attrID == null || attrID.ToString().Length == 0)
				return;
			String questionId = attrID.ToString();
			String[] keys = attrID.ToString().Split('.');               
			switch(questionId[0])
			{
				case 'Q':
				{
					if (keys[1][0] == 'A')
					{
						Schemas.QuestionnaireUserInputQuestionAnswer answer = new Schemas.QuestionnaireUserInputQuestionAnswer();
						answer.Id = attrID.ToString();
						answer.Value = attrValue.ToString();
						this.AddAnswerToQuestion(questionnaire, answer);
						break;
					}
					else if (keys[1][0] =='I')
					{
						Schemas.QuestionnaireUserInputQuestionInformation information = new Schemas.QuestionnaireUserInputQuestionInformation();
						information.Id = attrID.ToString();
						information.Value = attrValue.ToString();
						this.AddInformationToQuestion(questionnaire, information);
						break;
					}
					break;
				}
				case 'G':
				{
					Schemas.QuestionnaireUserInputInformation information = new Schemas.QuestionnaireUserInputInformation();
					information.Id = attrID.ToString();
					information.Value = attrValue.ToString();
					this.AddInformationToGeneralInformations(questionnaire, information);
					break;
				}
			}
		}

		/// <summary>
		/// Collects an INPUT that has an id. Radio buttons and checkboxes count only when checked,
		/// and the flag is stored. Text and hidden fields count only when their value is non-empty,
		/// and the value is stored. Type names are compared case-insensitively, and buttons or
		/// other types add nothing.
		/// </summary>
		private void GenerateXmlForInput(IHTMLElement element, Schemas.Questionnaire questionnaire) 
		{
			object id = element.getAttribute(HTML_ATTR_ID, 0);
			object inputType = element.getAttribute(HTML_ATTR_TYPE, 0);
            object value = element.getAttribute(HTML_ATTR_VALUE, 0);
            object isChecked = element.getAttribute(HTML_ATTR_CHECKED, 0);

			if(id == null)
				return;

            String strInputType = "";

            // Check if this is a valid input type
            if (!this.HtmlAttrIsNull(inputType)) { strInputType = inputType.ToString(); }

            if (String.Compare(strInputType, Questionnaire.HTML_INPUT_TYPE_RADIO, true, CultureInfo.InvariantCulture) == 0 ||
                String.Compare(strInputType, Questionnaire.HTML_INPUT_TYPE_CHECKBOX, true, CultureInfo.InvariantCulture) == 0)
            {
                // A missing checked attribute adds nothing either.
                if (!this.HtmlAttrIsNull(isChecked))
                {
                    if (!(bool)isChecked)
                    {
                        return; //skip this input
                    }
                    else
                    {
                        this.AddElementToQuestionaire(questionnaire, id, isChecked);
                    }
                }
            }

			if( String.Compare(strInputType, Questionnaire.HTML_INPUT_TYPE_TEXT, true, CultureInfo.InvariantCulture ) == 0 ||
                String.Compare(strInputType, Questionnaire.HTML_INPUT_TYPE_HIDDEN, true, CultureInfo.InvariantCulture) == 0)
			{
				if( !this.HtmlAttrIsNull( value ) )
				{
					if(value.ToString().Length == 0)
					{
						return; //skip this input
					}

					this.AddElementToQuestionaire(questionnaire, id, value);
				}				
			}	
		}

		private void GenerateXmlForOption(IHTMLElement element, Schemas.Questionnaire questionnaire) 
		{
			// An OPTION is stored only when selected, with the flag as its value;
			// AddElementToQuestionaire drops options that have no id.
			object id = element.getAttribute(HTML_ATTR_ID, 0);
			object isSelected = element.getAttribute(HTML_ATTR_SELECTED, 0);

			if (!this.HtmlAttrIsNull(isSelected))
			{
				if(!(bool)isSelected)
				{
					return; //skip this input
				}
				this.AddElementToQuestionaire(questionnaire, id, isSelected);
			}
		}

		private void GenerateXmlForTextArea(IHTMLElement element, Schemas.Questionnaire questionnaire) 
		{
			object id = element.getAttribute(HTML_ATTR_ID, 0);
			// A TEXTAREA's visible text is stored unless it is empty.
			String inText = element.innerText;

			if( inText == null || inText.Length == 0)
				return;

			this.AddElementToQuestionaire(questionnaire, id, inText);
		}

		private void ExtractXmlRecursive(IHTMLDocument2 htmlDoc, Schemas.Questionnaire questionnaire)
		{
			// Visits every element of the document in order and descends into frames through their
			// documents, so the arrays follow page order.
			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				switch(element.tagName)
				{
					case HTML_TAG_FRAME:
					{
						IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
						this.ExtractXmlRecursive(frameHtmlDoc, questionnaire);
						break;
					}
					case HTML_TAG_INPUT:
					{
						this.GenerateXmlForInput(element, questionnaire);
						break;
					}
					case HTML_TAG_OPTION:
					{
						this.GenerateXmlForOption(element, questionnaire);
						break;
					}
					case HTML_TAG_TEXTAREA:
					{
						this.GenerateXmlForTextArea(element, questionnaire);
						break;
					}
				}
			}
		}        
		#endregion

		#region Load Xml

		/// <summary>
		/// Deserializes a Schemas.Questionnaire from the string and writes it into the page. A root
		/// element that the serializer does not accept makes the call do nothing; malformed XML
		/// throws to the caller once the reader is closed.
		/// </summary>
		public void LoadXml(String strPublicData)
		{
			TextReader tr = null;
			XmlTextReader reader = null;
			try
			{
				tr = new StringReader(strPublicData);
				reader = new XmlTextReader(tr);              
				reader.XmlResolver = null;

				XmlSerializer serializer = new XmlSerializer(typeof(Schemas.Questionnaire));
				if(serializer.CanDeserialize(reader))
				{
					Schemas.Questionnaire questionnaire = (Schemas.Questionnaire) serializer.Deserialize(reader);
					// Load Xml elements into m_AxWebBrowser
					IHTMLDocument2 htmlDoc = this.GetHtmlDocument as IHTMLDocument2;
					this.LoadXmlRecursive(htmlDoc, questionnaire);
				} 
			} 
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Unchecks radio buttons and checkboxes and deselects options that have an id, so choices
		/// absent from the loaded data end up cleared. Text inputs and textareas are not cleared,
		/// and only the given collection is touched; frame documents are not entered.
		/// </summary>
		private void ResetHtmlTags(IHTMLElementCollection elements)
		{
			for(int i = 0; i < elements.length; i++)
			{
				object index = i;
				IHTMLElement element = elements.item(index,index) as IHTMLElement;
				object id            = element.getAttribute(HTML_ATTR_ID, 0);

				if( !this.HtmlAttrIsNull( id ) )
				{
					object inputType     = element.getAttribute( HTML_ATTR_TYPE, 0 );
					switch(element.tagName)
					{
						case HTML_TAG_INPUT:
						{
							if(this.HtmlAttrIsNull(inputType))
								break;

							String strInputType = (String)inputType;
							if( String.Compare( strInputType, Questionnaire.HTML_INPUT_TYPE_RADIO, true, CultureInfo.InvariantCulture ) == 0 || 
								String.Compare( strInputType, Questionnaire.HTML_INPUT_TYPE_CHECKBOX, true, CultureInfo.InvariantCulture ) == 0 )
							{
								bool notChecked = false;
								element.setAttribute( HTML_ATTR_CHECKED, notChecked, 0);
							}               
							break;
						}
						case HTML_TAG_OPTION:
						{                        
							bool unselected = false;
							element.setAttribute(HTML_ATTR_SELECTED, unselected, 0);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries the document's own getElementById first, then searches each frame's document
		/// recursively, and returns null when no document has the id.
		/// </summary>
		private IHTMLElement GetElementById(IHTMLDocument2 htmlDoc, String strElementID) 
		{
			IHTMLElement domEle = null;

			// Fast method
			IHTMLDocument3 xdoc = (IHTMLDocument3) htmlDoc;
			domEle = xdoc.getElementById(strElementID);
			if(domEle != null)
			{
				return domEle;
			}                     

			// Fallback method    
			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				switch(element.tagName)
				{
					case HTML_TAG_FRAME:
					{
						IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
						domEle = this.GetElementById(frameHtmlDoc, strElementID);
						if(domEle != null)
						{
							return domEle;
						}                        
						break;
					}
				}
			}
			return null;
		}

		private IHTMLDocument2 GetHtmlFrameDocument(IHTMLDocument2 htmlDoc, IHTMLElement element)
		{
			// Uses the FRAME element's name attribute to pick the window from the parent's frames
			// collection, then returns that window's document.
			object frameName = element.getAttribute( HTML_ATTR_NAME, 0 );           
			IHTMLWindow2 win = htmlDoc.frames.item(ref frameName) as IHTMLWindow2;
			return win.document;
		}

		private void SetHtmlAttribute(IHTMLElement element, String strID, String strValue)
		{
			// Writes one stored value back according to the element's tag; strID plays no part in
			// the choice. Other tags are left unchanged.
			switch(element.tagName)
			{
				case HTML_TAG_INPUT:
				{
					this.SetInputAttrValue(element, strValue);
					break;
				}
				case HTML_TAG_TEXTAREA:
				{
					this.SetTextAreaValue(element, strValue);
					break;
				}
				case HTML_TAG_OPTION:
				{
					this.SetOptionAttrValue(element);
					break;
				}
			}
		}

		private void SetInputAttrValue(IHTMLElement element, String strValue)
		{
			// Radio and checkbox inputs are checked whatever value was stored, while text and
			// hidden inputs take the value. The type string must equal the lower-case constants
			// exactly; any other value, or a button, leaves the element untouched.
			object inputType = element.getAttribute(Questionnaire.HTML_ATTR_TYPE, 0);
			switch (inputType.ToString())
			{
				case Questionnaire.HTML_INPUT_TYPE_RADIO:
				case Questionnaire.HTML_INPUT_TYPE_CHECKBOX:
				{
					object value = true;
					element.setAttribute(Questionnaire.HTML_ATTR_CHECKED, value, 0);
					break;
				}
				case Questionnaire.HTML_INPUT_TYPE_TEXT:
				case Questionnaire.HTML_INPUT_TYPE_HIDDEN:
				{
					object value = strValue;
					element.setAttribute(Questionnaire.HTML_ATTR_VALUE, value, 0);
					break;
				}
				default:
				{
					break;
				}
			}
		}

		private void SetTextAreaValue(IHTMLElement element, String strValue) 
		{
			element.innerText = strValue;
		}

		private void SetOptionAttrValue(IHTMLElement element) 
		{
			object value = true;
			element.setAttribute(Questionnaire.HTML_ATTR_SELECTED, value, 0);
		}

		private void LoadXmlRecursive(IHTMLDocument2 htmlDoc, Schemas.Questionnaire questionnaire)
		{
			// Reset all the html entities before setting values.
			IHTMLElementCollection allElements = htmlDoc.all;

			this.ResetHtmlTags(allElements);

			// General Informations
			foreach(QuestionnaireUserInputInformation information in questionnaire.UserInput.GeneralInformations)
			{
				String strElementID = information.Id;
				String strValue = information.Value;
				IHTMLElement element = this.GetElementById(htmlDoc, strElementID);

				SetHtmlAttribute(element, strElementID, strValue);
			}

			// Questions
			foreach(QuestionnaireUserInputQuestion aQuestion in questionnaire.UserInput.Questions)
			{
				// Question informations
				if (aQuestion.Information != null)
				{
					foreach(Schemas.QuestionnaireUserInputQuestionInformation information in aQuestion.Information)
					{
						String strElementID = information.Id;
						String strValue = information.Value;
						IHTMLElement element = this.GetElementById(htmlDoc, strElementID);
						SetHtmlAttribute(element, strElementID, strValue);
					}
				}

				// Question Answers
				if (aQuestion.Answers != null)
				{
					foreach(Schemas.QuestionnaireUserInputQuestionAnswer answer in aQuestion.Answers)
					{
						String strElementID = answer.Id;
						String strValue = answer.Value;
						IHTMLElement element = this.GetElementById(htmlDoc, strElementID);
						SetHtmlAttribute(element, strElementID, strValue);
					}
				}
			}
		}
		#endregion

		private void InsertPreLoads(IHTMLDocument2 htmlDoc)
		{
			// Fills preload fields in every frame, looking only at INPUT elements matched by their
			// name attribute.
			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				switch(element.tagName)
				{
					case HTML_TAG_FRAME:
					{
						IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
						this.InsertPreLoads(frameHtmlDoc);
						break;
					}
					case HTML_TAG_INPUT:
					{
						this.CheckAndPreloadInput(element);
						break;
					}
				}
			}
		}

		private void SetCharacterEncoding(IHTMLDocument2 htmlDoc)
		{
			htmlDoc.charset = "UTF-8";
		}

		private void InitializeNewQuestionnaire(IHTMLDocument2 htmlDoc)
		{
			// For a new record, sets the creation-time inputs in every frame. Matching is by id
			// here, whereas preloads match by name.
			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				switch(element.tagName)
				{
					case HTML_TAG_FRAME:
					{
						IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
						this.InitializeNewQuestionnaire(frameHtmlDoc);
						break;
					}
					case HTML_TAG_INPUT:
					{
						this.InitializeInput(element);
						break;
					}
				}
			}
		}

		private void CheckAndPreloadInput(IHTMLElement element)
		{
			// Preloads by name: G1.I1 gets the current user's name, G1.I10 the client's first and
			// last name, and G1.I11 the client's formatted birth date. Without a current client,
			// the client fields keep what the page has.
			String strName = (String) element.getAttribute(HTML_ATTR_NAME, 0);
			String preloadText = "";
			switch (strName)
			{
				// Load name of current user
				case "G1.I1":
				{
					preloadText = QuestionnaireControl.GetModuleServer.CurrentUser.Name;
					element.setAttribute("Value", preloadText, 0);
					break;
				}
				// Load firstname and surname from current client
				case "G1.I10":
				{
					if (QuestionnaireControl.GetModuleServer.CurrentClient == null)
					{
						return;
					}                    
					if (QuestionnaireControl.GetModuleServer.CurrentClient.FirstName != null)
					{
						// First and last name are joined by one space. Both give 'first last', a
						// last name alone gives 'last', and a first name alone leaves a trailing
						// space.
						preloadText = QuestionnaireControl.GetModuleServer.CurrentClient.FirstName + " "; 
					}
					if (QuestionnaireControl.GetModuleServer.CurrentClient.LastName != null)           
					{
						preloadText = preloadText + QuestionnaireControl.GetModuleServer.CurrentClient.LastName;
					} 
					element.setAttribute("Value", preloadText, 0);
					break;
				}
				// Load birthdate from current client
				case "G1.I11":
				{
					if (QuestionnaireControl.GetModuleServer.CurrentClient == null)
					{
						return;
					}
					System.DateTime dt = QuestionnaireControl.GetModuleServer.CurrentClient.BirthDate;
					// A birth date equal to this fixed day is treated as unset and clears the
					// field instead of showing a date.
					if (dt.Day == 30 && dt.Month == 12 && dt.Year == 1899)
					{
						preloadText = "";
					}
					else
					{
						// Formatting uses the translated texts, so the language file is loaded
						// here on first use, with the culture current at that moment.
						QuestionnaireDate date = new QuestionnaireDate(
							this.GetLanguageReader().TranslatedTexts);
						preloadText = date.ConstructDate(dt.Day, dt.Month, dt.Year);
					}
					element.setAttribute("Value", preloadText, 0);
					break;
				}
				default:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Only works on elements containing attribute name HTML_ATTR_ID (not on html frames)
		/// </summary>
		private void InitializeInput(IHTMLElement element)
		{
			// G1.I3 gets the current time as formatted by QuestionnaireDate. G1.I3.1 gets day,
			// month and year joined by commas without padding, so day 5 of month 3 begins with
			// '5,3,'.
			String strId = (String) element.getAttribute(HTML_ATTR_ID, 0);
			String time = "";
			switch (strId)
			{
				case "G1.I3":
				{
					QuestionnaireDate date = new QuestionnaireDate(
						this.GetLanguageReader().TranslatedTexts);
					time = date.GetTimeNow();
					element.setAttribute( "Value", time, 0 );
					break;  
				}
				case "G1.I3.1":
				{ 
					time = DateTime.Now.Day + "," + DateTime.Now.Month + "," + DateTime.Now.Year;
					element.setAttribute( "Value", time, 0 );
					break;
				}
				default:
				{
					break;
				}
				
			}
		}

		public void LoadCulture(IHTMLDocument2 htmlDoc)
		{
			// Translates the first BODY found in a document and then returns, descending first
			// into any frames met before it. A frameset document has no BODY and is handled only
			// through its frames.
			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				switch(element.tagName)
				{
					case HTML_TAG_FRAME:
					{
						IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
						this.LoadCulture(frameHtmlDoc);
						break;
					}
					case HTML_TAG_BODY:
					{
						IHTMLDocument3 doc = htmlDoc as IHTMLDocument3;
						this.Translate(doc);
						return;
					}
				}
			}
		}

		private void Translate(IHTMLDocument3 doc)
		{
			// Looks up each DIV and TEXTPATH by its id in the translated texts, and elements
			// without a translation keep their text. A DIV with no title attribute gets the
			// translation as inner HTML; otherwise only its title changes. A TEXTPATH receives it
			// in its string attribute.
			IHTMLElementCollection questionTextCollection = doc.getElementsByTagName(HTML_TAG_DIV);
			IHTMLElementCollection questionTextArrowCollection = doc.getElementsByTagName(HTML_TAG_TEXTPATH);

			foreach (IHTMLElement element in questionTextCollection)
			{
				String translation = (String) GetLanguageReader().TranslatedTexts[
					(String) element.getAttribute(HTML_ATTR_ID, 0)];

				if (translation != null)
				{
					if (element.getAttribute(HTML_ATTR_TITLE, 0) == null)
					{
						element.innerHTML = translation;
					}
					else
					{
						element.setAttribute(HTML_ATTR_TITLE, translation, 0);
					}
				}
			}

			foreach (IHTMLElement element in questionTextArrowCollection)
			{                  
				String translation = (String) GetLanguageReader().TranslatedTexts[
					(String) element.getAttribute(HTML_ATTR_ID, 0)];

				if (translation != null)
				{
					element.setAttribute(HTML_ATTR_STRING, translation, 0);
				}
			}
		}

		/// <summary>
		/// Adds/removes html events to/from an entire document, to follow mouse.
		/// </summary>
		public void DocumentEvents(IHTMLDocument2 htmlDoc, bool remove)
        {         
			// Catch all html events to document.
			DHtmlSetupEvent dheDoc = new DHtmlSetupEvent(htmlDoc);
			// With remove false, the click handler is attached to this document and every frame
			// document; with true it is detached the same way.
			if(!remove)
			{
				dheDoc.OnClickDocument += new DHtmlEventHandler(this.evt_onClickDocument);
			}
			else
			{
				dheDoc.OnClickDocument -= new DHtmlEventHandler(this.evt_onClickDocument);
			}

			IHTMLElementCollection allElements = htmlDoc.all;
			foreach(IHTMLElement element in allElements)
			{
				if(element.tagName.CompareTo(HTML_TAG_FRAME) == 0)
				{
					IHTMLDocument2 frameHtmlDoc = this.GetHtmlFrameDocument(htmlDoc, element);
					this.DocumentEvents(frameHtmlDoc, remove);
				}
			}
		}

		/// <summary>
		/// Handles a click on a read-only page. It puts the stored values back, then asks through
		/// ReadOnlyModeForm. Yes turns the page into a new transcription in place and makes it
		/// editable. No clears the action and reloads a blank page. Cancel detaches the handler and
		/// reloads read-only, which attaches it again.
		/// </summary>
		private void evt_onClickDocument(object sender, IHTMLEventObj e)
		{
			// Reloading first puts the stored values back into any control that the click changed.
			this.LoadAction(m_Action);

			ModalWrapper dlg = new ModalWrapper(new ReadOnlyModeForm());
			dlg.StartPosition = FormStartPosition.CenterScreen;
			dlg.Focus();
			DialogResult res = dlg.ShowDialog();

			// Repaints the container panel after the modal dialog closes.
			Control parent = m_AxWebBrowser.Parent; //container panel
			if (parent != null)
			{
				parent.Refresh();
			}
			switch(res)
			{
				case DialogResult.Yes:
				{
					// The handler is detached first so later clicks no longer open the dialog.
					// CreateNewTranscription then clears the action, so the next save adds a new
					// record.
					this.DocumentEvents(this.GetHtmlDocument as IHTMLDocument2, true);
					m_ReadOnly = false;
					this.CreateNewTranscription();
					this.RunScriptInHtmlDocument("RemoveReadOnly()");
					OnShow();   
					OnEdit();
					break;
				}
				case DialogResult.No:
				{
					this.InitNewAction();
					this.m_OnComplete = Cmd.New;
					this.Show();
					break;
				}
				case DialogResult.Cancel:
				{
					this.DocumentEvents(this.GetHtmlDocument as IHTMLDocument2, true);
					this.m_OnComplete = Cmd.ReadOnly;
					this.Show();
					break;
				}
			}
		}

		public Cmd OnComplete
		{
			// The command set here runs on the next completed page load.
			get { return m_OnComplete; }
			set { m_OnComplete = value; }
		}

		/// <summary>
		/// Returns the error state (fitness for use) of current selected questionnaire
		/// </summary>
		public Questionnaire.ErrorState GetErrorState
		{
			get { return this.errorState; }
			set { this.errorState = value; }
		}
		     
		/// <summary>
		/// True when questionnaire is in ReadOnly Mode
		/// </summary>
		public bool IsReadOnly
		{
			get { return this.m_ReadOnly; }
		}  

		private LanguageReader GetLanguageReader() 
		{
			// Loads the language file once and caches it. The path is definition dir\home
			// directory\language file, and the culture is m_DefaultCulture at the first call, so a
			// later culture change does not reload it. Without a definition or a language file, an
			// empty reader is cached.
			if (this.m_LanguageReader != null)
			{
				return this.m_LanguageReader;
			}

			QuestionnaireDefinition qDefinition = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(this.m_TypeId);
			this.m_LanguageReader = new LanguageReader();
			if (qDefinition != null)
			{
				if(qDefinition.LanguageFile.Length > 0) 
				{
					String filePath = string.Format("{0}\\{1}\\{2}", QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir, qDefinition.HomeDirectory, qDefinition.LanguageFile);
					m_LanguageReader.Load(filePath, this.m_DefaultCulture);            
				}
			}
			return m_LanguageReader;
		}

        /// <summary>
        /// This javascriptFunctionName must be implemented in the current html page (head/script like this:
        ///
        /// <script> 
        /// <!--
        /// // file contains function [javascriptFunctionName] 
        /// function [javascriptFunctionName]() { ... };
        /// //--/> 
        /// </script>  
        /// 
        /// </summary>
        public void RunScriptInHtmlDocument(string javascriptFunctionName)
        {
            // Searches only the top document's script blocks for the text 'function ' followed by
            // the call, for example 'function OnSave()'. On a match it executes the call as
            // JavaScript in the page window. A page without the function does nothing, and any
            // exception is swallowed.
            try
            {
				IHTMLDocument2 doc = this.GetHtmlDocument as IHTMLDocument2;
                IHTMLElementCollection scriptElements = doc.scripts;
                if(doc != null)
                {
	                foreach (IHTMLElement element in scriptElements)
	                {
                        IHTMLScriptElement script = (IHTMLScriptElement) element;
                        String scriptCode = script.text;
                        // The function text may start at the very beginning of the script block.
                        if(scriptCode.IndexOf("function "+javascriptFunctionName) >= 0) 
                        {
						    IHTMLWindow2 win = doc.parentWindow;
						    if(win != null)
						    {
							    // execScript receives the call text itself, so the name must
							    // include its parentheses, as every caller here passes it.
							    win.execScript(javascriptFunctionName, "javascript");
                                return;
						    }
                        }
	                }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
	}
}
