using System.Collections;

namespace QMGui
{
	/// <summary>
	/// Holds the path of one add-in as stored in a questionnaire definition's add-in dictionary.
	/// </summary>
	public class AddInDefinition
	{
		public AddInDefinition()
		{
		}

		/// <summary>
		/// Starts empty rather than null, so readers of Path never get null unless it is set to
		/// null.
		/// </summary>
		private string path = "";

		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
			}
		}
	}

	
	/// <summary>
	/// Plain holder for one installed questionnaire's settings as read from its Configuration.xml.
	/// </summary>
	public class QuestionnaireDefinition
	{
		// A list of all languages that the given questionnaire supports
		private System.Collections.ArrayList arrSupportedLanguages;
		// A list of all addins that the given questionnaire defines
		private System.Collections.SortedList arrAddInDictionary;

		// One of the fields that defines the questionnaire
		private string definitionVersion = "";
		/// <summary>
		/// All string fields start empty so unset values read as "" rather than null.
		/// </summary>
		private string xmlVersion = "";
		private string typeId = "";
		private string typeName = "";
		private string startPage = "";
		private string defaultLanguage = "";
		private string languageFile = "";
		private string homeDirectory = "";
		private string printHandler = "";
		private string noahPrintHandler = "";
		private string specificClasForNoahPrint = "";
		private string helpFilename = "";

		/*******************************************/
		// QuestionnaireDefinition()
		// Constructor
		/*******************************************/
		public QuestionnaireDefinition()
		{
		}

		/*******************************************/
		// LoadQuestionnaireDefinition(ConfigurationReader configReader)
		// Loads the Questionnaire definition, by using the Configurationreader class.
		// IN: configReader
		/*******************************************/
		public void LoadQuestionnaireDefinition(ConfigurationReader configReader)
		{
			// Every field is overwritten from the reader, so calling this twice replaces earlier
			// values.
			definitionVersion = configReader.DefinitionVersion;
			xmlVersion = configReader.XmlVersion;
			typeId = configReader.TypeId;
			typeName = configReader.TypeName;
			startPage = configReader.StartPage;
			defaultLanguage = configReader.DefaultLanguage;
			languageFile = configReader.LanguageFile;
			homeDirectory = configReader.HomeDirectory;
			printHandler = configReader.Printhandler;
			noahPrintHandler = configReader.NOAHPrinthandler;
			// The lists are taken over by reference, so changes through the reader's lists show up
			// here as well.
			arrSupportedLanguages = configReader.SupportedLanguages;
			arrAddInDictionary = configReader.AddInDictionary;
			helpFilename = configReader.HelpFilename;
			// This goes through the property setter; all other values are set directly on the
			// fields.
			SpecificClasForNoahPrint = configReader.SpecificClasForNoahPrint;
		}

		/*******************************************/
		// GetAddInPath(string addInName) : string
		// Returns the path of the given addin
		/*******************************************/
		public string GetAddInPath(string addInName)
		{
			// An unknown name yields null from the SortedList, so aid.Path then throws
			// NullReferenceException; the same happens if no definition was loaded.
			AddInDefinition aid = (AddInDefinition)arrAddInDictionary[addInName];
			return aid.Path;
		}

		/*******************************************/
		// AddInDictionary (ReadOnly prop): SortedList
		// Returns a list of the AddInDictionary list 
		/*******************************************/
		public System.Collections.SortedList AddInDictionary
		{
			get
			{
				// Returns the stored list itself, so callers can change the definition's add-ins
				// through it.
				return arrAddInDictionary;
			}
		}

		/*******************************************/
		// SupportedLanguages (ReadOnly prop): ArrayList
		// Returns a list of all the supported languages 
		/*******************************************/
		public System.Collections.ArrayList SupportedLanguages
		{
			get
			{
				// Null until LoadQuestionnaireDefinition has run.
				return arrSupportedLanguages;
			}
		}

		/*******************************************/
		// StartPage (prop): string
		// Access to StartPage
		/*******************************************/
		public string StartPage
		{
			get
			{
				return startPage;
			}
			set
			{
				startPage = value;
			}
		}

		/*******************************************/
		// HomeDirectory (prop): string
		// Access to homeDirectory
		/*******************************************/
		public string HomeDirectory
		{
			get
			{
				return homeDirectory;
			}
			set
			{
				homeDirectory = value;
			}
		}

		/*******************************************/
		// LanguageFile (prop): string
		// Access to languageFile
		/*******************************************/
		public string LanguageFile
		{
			get
			{
				return languageFile;
			}
			set
			{
				languageFile = value;
			}
		}

		/*******************************************/
		// DefinitionVersion (prop): string
		// Access to definitionVersion
		/*******************************************/
		public string DefinitionVersion
		{
			get
			{
				return definitionVersion;
			}
			set
			{
				definitionVersion = value;
			}
		}

		/*******************************************/
		// XmlVersion (prop): string
		// Access to XmlVersion
		/*******************************************/
		public string XmlVersion
		{
			get
			{
				return xmlVersion;
			}
			set
			{
				xmlVersion = value;
			}
		}

		/*******************************************/
		// DefaultLanguage (prop): string
		// Access to DefaultLanguage
		/*******************************************/
		public string DefaultLanguage
		{
			get
			{
				return defaultLanguage;
			}
			set
			{
				defaultLanguage = value;
			}
		}
		
		/*******************************************/
		// TypeName (Prop): string
		// Access to TypeName of the Questionnaire
		/*******************************************/
		public string TypeName
		{
			get
			{
				return typeName;
			}
			set
			{
				typeName = value;
			}
		}
		
		/*******************************************/
		// TypeId (prop): string
		// Access to TypeId of the Questionnaire
		/*******************************************/
		public string TypeId
		{
			get
			{
				return typeId;
			}
			set
			{
				typeId = value;
			}
		}

		/*******************************************/
		// PrintHandler (Prop): string
		// Access to the current printhandler
		/*******************************************/
		public string PrintHandler
		{
			get
			{
				return printHandler;
			}
			set
			{
				printHandler = value;
			}
		}
		/*******************************************/
		// NOAHPrintHandler (Prop): string
		// Access to the current NOAH printhandler
		/*******************************************/
		public string NOAHPrintHandler
		{
			get
			{
				return noahPrintHandler;
			}
			set
			{
				noahPrintHandler = value;
			}
		}


		/*******************************************/
		// SpecificClasForNoahPrint (Prop): string
		// The spesific clas used for NOAH print
		// Only looked at if there are more than one print class in the handler
		/*******************************************/
		public string SpecificClasForNoahPrint
		{
			get
			{
				// Compared against the full type name of each print class when loading the NOAH
				// print handler.
				return specificClasForNoahPrint;
			}
			set
			{
				specificClasForNoahPrint = value;
			}
		}

		/*******************************************/
		// HelpFilename (Prop): string
		// Access to the help file
		/*******************************************/
		public string HelpFilename
		{
			get
			{
				return helpFilename;
			}
			set
			{
				helpFilename = value;
			}
		}

	}
}
