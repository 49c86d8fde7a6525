using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace QMGui
{
	public class QuestionnairePrint
	{
		private Graphics device;
		private OSPRINTPROXYLib.INoahPrint noahPrint = null;
		private PrintEngine printEngine = null;
		private ModuleServer.ModuleServerClass moduleServer = null;
		private ResourceManager m_ResourceManager = null;
		private LanguageReader languageReader = null;
		//String used when printing tikken without serialization of the xml
		private string xmlData = "";
		private string culture = "";

		// A string that contains information of which questionnaire
		// that is to be printed
		private string typeId = "";

		// The print module add-in
		private IQuestionnairePrintAddIn printModule = null;

		/*******************************************/
		// QuestionnairePrint()
		// Constructor
		/*******************************************/
		public QuestionnairePrint()
		{
			// Load the installed Questionnaire into memory, to be able to access, by ex.:
			// QuestionnaireControl.theQuestionnaireDictionary.GetValueFromKey(typeId)
			if(QuestionnaireControl.theModulePreferences==null)
			{
				// Loads preferences and the questionnaire list once, so later lookups by typeId
				// find it.
				QuestionnaireControl.LoadQuestionnaireList();
			}

			printEngine = new PrintEngine();
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
		}

		/*******************************************/
		// QuestionnairePrint()
		// Constructor
		/*******************************************/
		public QuestionnairePrint(object	printAddIn,
									string	xmlData,
									string	culture, 
									string	typeId) : this()
		{
			// These constructors set typeId and culture before Initialize loads the print add-in
			// that needs them.
			Initialize(printAddIn, xmlData, culture, typeId);
		}

		/*******************************************/
		// QuestionnairePrint()
		// Constructor
		/*******************************************/
		public QuestionnairePrint(	string	xmlData,
									string	culture, 
									string	typeId) : this()
		{
			Initialize(null, xmlData, culture, typeId);
		}

		/*******************************************/
		// QuestionnairePrint()
		// Constructor
		/*******************************************/
		public QuestionnairePrint(	string	culture, 
									string	typeId) : this()
		{
			Initialize(null, "", culture , typeId);
		}

		/*******************************************/
		// Initialize()
		// Initializes the object
		/*******************************************/
		private void Initialize(object printAddIn, string xmlData, string culture, string typeId)
		{
			this.xmlData = xmlData;
			this.culture = culture;
			this.typeId = typeId;

			if(printAddIn == null)
			{
				// With no add-in given, the handler for normal (non-SB) printing is loaded from
				// the definition.
				GetPrintInterface(typeId, false);
			}
			else
			{
				// An object that does not implement IQuestionnairePrintAddIn leaves printModule
				// null here.
				printModule = printAddIn as IQuestionnairePrintAddIn;
			}
			
			printEngine = new PrintEngine();
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
		}


		/*******************************************/
		// private RegisterPrintHandlerAtModuleServer([out] ModuleServer.Action action) : bool
		/*******************************************/
		private bool RegisterPrintHandlerAtModuleServer(out ModuleServer.Action action)
		{
			// Hämta handling
			action = null;
			try 
			{
				moduleServer = new ModuleServer.ModuleServerClass();
				ModuleServer.Module module = null;
				// Registration counts as failed both when it throws and when no action is
				// returned.
				moduleServer.RegisterPrintHandler(QuestionnaireControl.ManufactureModuleId, out module, out action);
				if(action == null)
				{
					return false;
				}
			}
			catch(Exception) 
			{
				return false;
			}	
			return true;
		}

		/*******************************************/
		// PrintFromSB()
		// IN: pDispNoahPrint - send to noahPrint
		/*******************************************/
		public void PrintFromSB(object pDispNoahPrint)
		{
			int hdc = 0, left_ = 0, top_ = 0, right_ = 0, bottom_ = 0;

			try 
			{
				ModuleServer.Action action = null;
				// Throws InvalidCastException if the object is not an INoahPrint; the catch below
				// reports it.
				noahPrint = (OSPRINTPROXYLib.INoahPrint)pDispNoahPrint;
						                                                        
				// Create moduleserver and register print handler
				if(!RegisterPrintHandlerAtModuleServer(out action))
				{
					string message = m_ResourceManager.GetString("strUnregisteredClient");
					string caption = m_ResourceManager.GetString("strQModule");
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information); 
					return;
				}
                
				// Translate from action
				if(!GetLanguageFromAction(action))
				{
					QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintLanguage", 
						"strRestartNoah", ModuleErrorCode.RetrieveLanguage); 
					return;
				}

				// Translate already load xml 
				if(!GetQuestionnaireInfoAndContents(action))
				{
					QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintActionPublicData", 
						"strRestartNoah", ModuleErrorCode.ActionPublicData);
					return;
				}

				// Check the questionnaire installation
				QuestionnaireDefinition qd = QuestionnaireDefinitionFromID();

				Questionnaire.ErrorState errorState = Questionnaire.Availability(action, qd, typeId);
				// States not listed here fall through and printing goes on.
				switch(errorState)
				{
					// States not possible for the server module
					case Questionnaire.ErrorState.NotFound:
						QuestionnaireControl.ErrorMessage().ReportError("strErrorQuestionnaireNotInstalled", 
							"strInstallQuestionnaire", 
							ModuleErrorCode.QuestionnaireNotInstalled);
						return;

					case Questionnaire.ErrorState.WrongVersion:
						QuestionnaireControl.ErrorMessage().ReportError("strErrorQuestionnaireWrongVersion",
							"strInstallLatestVersionOfQuestionnaire", ModuleErrorCode.QuestionnaireNotInstalled);
						return;
				}
		   														
				// Load print handler
				if(!GetPrintInterface(typeId, true))
					return;
							
				SetupPrintModule(moduleServer);
                
				// False on the first pass, so no new page is started before the first page.
				bool loopPrint = false;

				// Get page infomation from Noah print object (OSPRINTPROXYLib.INoahPrint)
				do
				{
					if(loopPrint)
						noahPrint.NewPage();
						                                
					// The host gives a device context and page area for each page, so it is
					// fetched again after each NewPage.
					noahPrint.GetDCAndArea(ref hdc, ref left_, ref top_, ref right_, ref bottom_);

					// Get dc
					// Notera! IntPtr bytte namn på hdc
					System.IntPtr hdcPointer = (IntPtr)hdc;
					device = Graphics.FromHdc(hdcPointer);
					                                                                
					// Transform area in sidbuilder units to real units
					Point[] pt = new Point[2] {new Point(left_, top_) , new Point(right_ , bottom_)};

					// Converts the host's area into page units of this Graphics before giving it
					// to the add-in.
					device.TransformPoints(CoordinateSpace.Page, CoordinateSpace.Device, pt);
                        
					// Send Area to module
					printModule.AreaBounds(pt[0].X, pt[0].Y , pt[1].X , pt[1].Y );
					                                        
					PrintPageEventArgs e = new PrintPageEventArgs(device, 
						new Rectangle(0,0,0,0), 
						new Rectangle(0,0,0,0),
						new PageSettings());
                                        
					// The add-in sets HasMorePages to true to ask for another page; the loop stops
					// when it is false.
					e.HasMorePages = loopPrint;
					printModule.Print(e);
  
					// Hämta om det finns flere sidor att skriva ut och sätt flaggan för om vi sedan 
					// skall gå in i do - wile loopen eller ej
					loopPrint = e.HasMorePages;
					device.Dispose();
				} 
				while(loopPrint);
			}
			catch (Exception e) 
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintUnableToPrint", 
					"strRestartNoah", e);
			}
			finally
			{
				// Released on every path; if registration threw before the server was created,
				// moduleServer may still be null here.
				if(moduleServer != null && Marshal.IsComObject(moduleServer))
					Marshal.ReleaseComObject(moduleServer);
			}
		}

		/*******************************************/
		// GetTranslatedStrings()
		// Returns Sorted List
		/*******************************************/
		public SortedList GetTranslatedStrings()
		{
			// Get the translated strings
			QuestionnaireDefinition qd = QuestionnaireDefinitionFromID();

			// Returns null when the questionnaire is unknown or has no language file; the add-in
			// then gets a null dictionary.
			if(qd == null || qd.LanguageFile.Length <= 0)
				return null;

			// Set up the Language reader, to be able to load
			// the appropriate texts
			// Combine the dir where the Questionnaires is placed, with the
			// specific Questionnaire dir and the language file
			string filePath = String.Format(null, "{0}\\{1}\\{2}",
				new object[]{QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir, 
											qd.HomeDirectory, qd.LanguageFile});
			
			// Loads the appropriate text from the xml file
			languageReader = new LanguageReader();
			// The culture given here picks which texts are loaded from the language file.
			languageReader.Load(filePath, culture);

			// Retreive the stringtable
			return languageReader.TranslatedTexts;
		}

		/*******************************************/
		// SetupPrintModule(ModuleServer.ModuleServerClass thisModuleServer)
		// Sets up the printmodule class
		/*******************************************/
		private void SetupPrintModule(ModuleServer.ModuleServerClass thisModuleServer)
		{
			// Prepare print module
			printModule.Xml = xmlData;
			// Xml must be set before printing; an empty xmlData means the add-in gets no answers.
			printModule.PrintEngine = printEngine;
			printModule.NoahModuleServer = thisModuleServer;

			SortedList strTable = GetTranslatedStrings();
			// To runtime module
			printModule.SetDictionary(strTable);
		}


		/*******************************************/
		// GetPrintInterface(string typeId
		//						bool isPrintFromSB) : bool
		/*******************************************/
		private bool GetPrintInterface(string typeId, bool isPrintFromSB)
		{
			QuestionnaireDefinition qd;
			bool errorMessageShown;
			qd = QuestionnaireDefinitionFromID();
			errorMessageShown = false;

			// GetPrintModule reports whether it already showed a message, so the user never sees
			// two errors for one failure.
			if(!GetPrintModule(qd, ref printModule, 
				ref errorMessageShown, isPrintFromSB))
			{
				if(!errorMessageShown)
				{
					QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintLoadingAddIn", 
						"strReInstallQuestionnaire", 
						ModuleErrorCode.LoadingPrintAddIn);
				}
				return false;
			}

			return true;
		}

		/*******************************************/
		// PrintQuestionnaire(bool silent)
		// Prints the questionnaire
		/*******************************************/
		public void PrintQuestionnaire(bool silent)
		{
			// Prepare print module
			try 
			{
				// Uses the module server of QuestionnaireControl, unlike PrintFromSB which uses
				// its own registered one.
				SetupPrintModule(QuestionnaireControl.GetModuleServer);

				if(silent)
				{
					System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

					// Disabling then enabling the parent leaves it enabled while printing.
					ModalWrapper.EnableParent(false);
					ModalWrapper.EnableParent(true);
					pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
					
					pd.Print();
				}
				else
				{
					PrintDialog printDialog = new PrintDialog();
					printDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
					printDialog.Document = new System.Drawing.Printing.PrintDocument();
					DialogResult result;

					try
					{
						// The parent window is disabled while the dialog is open and re-enabled
						// even if the dialog throws.
						ModalWrapper.EnableParent(false);
						result = printDialog.ShowDialog();
					}
					finally
					{
						ModalWrapper.EnableParent(true);
					}

					if(result == DialogResult.OK)
					{
						printDialog.Document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
						
						// Margins are in hundredths of an inch, so 50 is half an inch on each
						// side.
						printDialog.Document.DefaultPageSettings.Margins.Right = 50;
						printDialog.Document.DefaultPageSettings.Margins.Left = 50;
						
						printDialog.Document.Print();				
					}
				}
			}
			catch(Exception e)
			{
				// The HRESULT is compared as lower-case hex text, so "80131501" matches only that
				// exact code.
				if(Marshal.GetHRForException(e).ToString("x") == "80131501")
				{
					QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintUnableToPrint", "strNoPrinterInstalled", e);
				}
				else
				{
					QuestionnaireControl.ErrorMessage().ReportError("strErrorPrintUnableToPrint", "strRestartNoah", e);
				}
			}
		}


		/*******************************************/
		// GetLanguageFromAction(ModuleServer.Action noahAction)
		// 
		// Culture-info is retrieved from
		// the private data in the action
		/*******************************************/
		private bool GetLanguageFromAction(ModuleServer.Action noahAction)
		{
			XmlTextReader xtr = null;
			try
			{
				byte[] privateData = NoahDataHandler.BinaryArray(noahAction.PrivateData);
				
				NoahDataHandler ndh = new NoahDataHandler();
				string privateDataString = ndh.GetString(privateData);
				
				xtr = new XmlTextReader(new StringReader(privateDataString));
				// No external entities or DTDs are resolved from host-supplied data.
				xtr.XmlResolver = null;
				xtr.WhitespaceHandling = WhitespaceHandling.None;
				
				while(xtr.Read()) 
				{
					if(xtr.Name == "Action")
					{
						// If the Action element has no Culture attribute the reader stays on the
						// element and culture gets its empty value.
						xtr.MoveToAttribute("Culture");
						
						culture = xtr.Value;
						return true;
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if(xtr != null)
					xtr.Close();
			}

			// Reached when no Action element exists; culture is left as before.
			return false;
		}

		/*******************************************/
		// GetQuestionnaireInfoAndContents(ModuleServer.Action noahAction) : bool 
		// 
		// Is retrieved from the public part
		// of the action
		/*******************************************/
		private bool GetQuestionnaireInfoAndContents(ModuleServer.Action noahAction)
		{
			XmlTextReader reader = null;
			try 
			{
				// Retrieve public part from action object
				byte[] publicData = 
					NoahDataHandler.BinaryArray(noahAction.PublicData);

				// Turn byte array into string
				NoahDataHandler ndh = new NoahDataHandler();

				// The public data is read a second time here; the publicData array above is not
				// used.
				this.xmlData = ndh.GetString(NoahDataHandler.BinaryArray(noahAction.PublicData));
				
				reader = new XmlTextReader(new StringReader(xmlData));
				reader.XmlResolver = null;
				reader.WhitespaceHandling = WhitespaceHandling.None;

				// Turn string into a proper xml doc
				XmlSerializer xs = new XmlSerializer(typeof(Schemas.Questionnaire));	
				// Only data whose root matches Schemas.Questionnaire is accepted; otherwise false
				// is returned.
				if(xs.CanDeserialize(reader))
				{
					Schemas.Questionnaire q = (Schemas.Questionnaire)xs.Deserialize(reader);

					typeId = q.HeaderInformation.TypeId;

					return true;
				}

			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}

			return false;
		}


		/*******************************************/
		// GetPrintModule()
		// See if the print module handler could be found and loaded.
		// OUT: errorMessageShown
		/*******************************************/
		private bool GetPrintModule(QuestionnaireDefinition questionnaireDefinition, 
						ref IQuestionnairePrintAddIn printHandler, ref bool errorMessageShown, bool isPrintFromSB)
		{
			errorMessageShown = false;																

			try
			{
				// First try to Get the Parameters for the current questionnaire
				// Uses class ModulePreferences to be able to fetch all the properties
				// The "QuestionnaireControl"-class contains an instance of the class

				String assemblyName;
				if(isPrintFromSB)
				{
					// If we should print from SB
					String strFormat = "{0}\\{1}\\{2}";
					// The SB path uses the NOAH print handler; the normal path uses PrintHandler;
					// both sit in the questionnaire home directory.
					assemblyName = String.Format(null, strFormat, 
						new Object[] {QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir,
										questionnaireDefinition.HomeDirectory,
										questionnaireDefinition.NOAHPrintHandler});
				}
				else
				{
					// Normal printing (No SB)
					String strFormat = "{0}\\{1}\\{2}";
					assemblyName = String.Format(null, strFormat, 
						new Object[] {QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir,
										questionnaireDefinition.HomeDirectory,
										questionnaireDefinition.PrintHandler});
				}

				if(!System.IO.File.Exists(assemblyName))
				{
					MessageBox.Show(m_ResourceManager.GetString("strPrintNotAvailable"), m_ResourceManager.GetString("strQModule"),
						MessageBoxButtons.OK, MessageBoxIcon.Information);					
					errorMessageShown = true;
					return false;
				}

				Assembly assembly = Assembly.LoadFrom(assemblyName);
				Type[] types = assembly.GetTypes();
				
				foreach(Type NoahType in types) 
				{
					// Types are matched by interface full name, so only classes implementing
					// IQuestionnairePrintAddIn are created.
					if(NoahType.GetInterface(typeof(IQuestionnairePrintAddIn).FullName) != null) 
					{
						if(!isPrintFromSB)
						{
							printHandler = (IQuestionnairePrintAddIn) System.Activator.CreateInstance(
											NoahType, new object[] {System.Convert.ToInt32(culture)});	
							// In normal printing the first matching class is used.
							break;
						}
						else
						{
							// update the application base
							AppDomainUpdater appDomainUpdater = new AppDomainUpdater(AppDomain.CurrentDomain);

							// backup old application base
							string oldBaseDirectory = appDomainUpdater.BaseDirectory;

							// Make the install directory the application base
							appDomainUpdater.BaseDirectory = QuestionnaireControl.GetModulePreferences.InstallDir;
							
							// Create an instance the interface
							printHandler = 
                                (IQuestionnairePrintAddIn) System.Activator.CreateInstance(
								NoahType, 
								new object[]{System.Convert.ToInt32(culture)});

							// restore old application base
							appDomainUpdater.BaseDirectory = oldBaseDirectory;

							//find the right class for NOAH print (if defined)
							if(questionnaireDefinition.SpecificClasForNoahPrint == NoahType.FullName)
								break;
						}
						
					}
				}
				// This tests the field, not the ref parameter; they are the same only because
				// callers pass printModule.
				if(printModule == null)
				{
					MessageBox.Show(m_ResourceManager.GetString("strPrintNotAvailable"), m_ResourceManager.GetString("strQModule"),
						MessageBoxButtons.OK, MessageBoxIcon.Information);						
					errorMessageShown = true;
					return false;

				}
			}
			catch(Exception e) 
			{
				e.ToString();
				// Load errors show no message here, so the caller reports a general loading error.
				return false;
			}

			return true;
		}

		/*******************************************/
		// QuestionnaireDefinitionFromID()
		// Returns the questionnairedefinition that
		// matches the typeId
		/*******************************************/
		private QuestionnaireDefinition QuestionnaireDefinitionFromID()
		{
			// Makes sure the questionnaire list is loaded before looking up typeId.
			if(QuestionnaireControl.theModulePreferences==null)
			{
				QuestionnaireControl.LoadQuestionnaireList();
			}

			return QuestionnaireControl.theQuestionnaireDictionary.GetValueFromKey(typeId);
		}

		/*******************************************/
		// PrintDocument_PrintPage()
		/*******************************************/
		private void printDocument_PrintPage(object sender, PrintPageEventArgs ev)
		{
			int left = ev.PageSettings.Margins.Left;
			int top = ev.PageSettings.Margins.Top;
			// Right and bottom are page size minus the margins, giving the printable area corners
			// in hundredths of an inch.
			int right = ev.PageSettings.Bounds.Width - ev.PageSettings.Margins.Right;
			int bottom = ev.PageSettings.Bounds.Height - ev.PageSettings.Margins.Bottom;;
			printModule.AreaBounds(left , top , right , bottom);
			printModule.Print(ev);
		
		}
	}
}
