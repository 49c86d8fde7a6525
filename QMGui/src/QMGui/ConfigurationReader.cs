using System;
using System.Collections;
using System.Xml;

namespace QMGui
{
  /// <summary>
  /// Reads the specified config-file.
  /// </summary>
  public class ConfigurationReader
  {
    private XmlDocument m_XmlDoc = null;

    /// <summary>
    /// Initiates the config-XML reader and loads the config-XML file.
    /// </summary>
    /// <param name="fileName">Config-file</param>
    public ConfigurationReader(string fileName)
    {
      m_XmlDoc = new XmlDocument();
      // With no resolver, external DTDs and entities in the config file are never fetched.
      m_XmlDoc.XmlResolver = null;
      m_XmlDoc.Load( fileName );
    }

    /// <summary>
    /// Returns a SortedList containing the names of the AddIns 
    /// available and thir paths.
    /// </summary>
    public SortedList AddInDictionary
    {
      get
      {
        // Retrieve ordered string list from config file
        string addInList = GetConfigValue("AddInList","List");
        // A missing List setting gives an empty string, and Split then yields one empty name, so
        // the result holds one entry keyed "" (the tabs skip it). Names are not trimmed, so "A, B"
        // yields the key " B". A name listed twice is kept once.
        string[] listArray = addInList.Split(',');
        
        SortedList addInDictionary = new SortedList();

        // Loop through list of AddIns to get path.
        for(short index = 0; index < listArray.Length; index++)
        {
          AddInDefinition addInDefinition = new AddInDefinition();
          addInDefinition.Path = GetConfigValue(listArray[index],"Path");

          // Add to SortedList
          addInDictionary[listArray[index]] = addInDefinition;
        }

        return addInDictionary;
      }
    }
    
    /// <summary>
    /// Returns the default installation language.
    /// </summary>
    public string DefaultLanguage
    {
      get
      {
        return GetConfigValue("Language", "DefaultLanguage");
      }
    }

    /// <summary>
    /// Returns an Array containing the supported languages.
    /// </summary>
    public ArrayList SupportedLanguages
    {
      get
      {
        // Retrieve list from config file
        string supportedLanguages = GetConfigValue("Language", "SupportedLanguages");
        // An empty or missing setting gives a list with one empty string. Items are not trimmed.
        string[] supportedLanguageArray = supportedLanguages.Split(',');

        ArrayList supportedLanguageCollection = new ArrayList();

        // Loop through list of languages
        for (short index = 0; index < supportedLanguageArray.Length; index++)
        {
          supportedLanguageCollection.Add(supportedLanguageArray[index]);
        }

        return supportedLanguageCollection;
      }
    }

    /// <summary>
    /// Retrieves the definition version the application was last installed with.
    /// </summary>
    public string DefinitionVersion
    {
      get { return GetConfigValue("Main", "DefinitionVersion"); }
    }

    /// <summary>
    /// Retrieves the XML version the application supports.
    /// </summary>
    public string XmlVersion
    {
      get { return GetConfigValue("Main", "XmlVersion"); }
    }

    /// <summary>
    /// Retrieves the home directory.
    /// </summary>
    public string HomeDirectory
    {
      get { return GetConfigValue("Main", "HomeDirectory"); }
    }

    /// <summary>
    /// Retrieves the type ID of the questionnaire.
    /// </summary>
    public string TypeId
    {
      get { return GetConfigValue("Main", "TypeId"); }
    }
    
    /// <summary>
    /// Retrieves the name of the questionnaire.
    /// </summary>
    public string TypeName
    {
      get { return GetConfigValue("Main", "TypeName"); }
    }

    /// <summary>
    /// Retrieves the startpage of the GUI.
    /// </summary>
    public string StartPage
    {
      get { return GetConfigValue("Layout", "StartPage"); }
    }
    
    /// <summary>
    /// Retrieves the path to the language file.
    /// </summary>
    public string LanguageFile
    {
      get { return GetConfigValue("Language", "LanguageFile"); }
    }

    /// <summary>
    /// Retrieves the path to the Printhandler
    /// </summary>
    public string Printhandler
    {
      get { return GetConfigValue("QuestionnairePrintHandler", "module"); }
    }

    /// <summary>
    /// Retrieves the path to the Help_file
    /// </summary>
    public string HelpFilename
    {
      get { return GetConfigValue("Help", "Filename"); }
    }

    /// <summary>
    /// Retrieves the path to the Printhandler for Noah
    /// </summary>
    public string NOAHPrinthandler
    {
      get { return GetConfigValue("QuestionnairePrintHandler", "noah"); }
    }

    /// <summary>
    /// Retrieves the specific class for noah prints
    /// </summary>
    public string SpecificClasForNoahPrint
    {
      get { return GetConfigValue("QuestionnairePrintHandler", "specificClasForNoahPrint"); }
    }

    /// <summary>
    /// Retrieves the value a named setting as string within the specified section
    /// </summary>
    private string GetConfigValue(string sectionName, string settingName)
    {
      // The double slash matches a section at any depth. Only the first match is used.
      const string XMLPATH = "//section[@name='{0}']/setting[@name='{1}']";
      string value;

      // Retrieve value from util-file
      string xmlRelativePath = string.Format(null, XMLPATH, sectionName, settingName);
      XmlNode xmlBase = m_XmlDoc.DocumentElement.SelectSingleNode( xmlRelativePath );

      // A missing setting is reported as "", so callers cannot tell it apart from an empty value.
      if( xmlBase == null)
      {
        return "";
      }
      else
      {
        // A setting node with no value attribute gives null here, and reading its Value throws
        // NullReferenceException.
        XmlAttribute valueAttribute = xmlBase.Attributes["value"];
        value = valueAttribute.Value;
      }

      return value;
    }
  }
}
