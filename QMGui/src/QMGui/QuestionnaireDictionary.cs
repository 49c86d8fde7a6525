using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;


namespace QMGui
{
	// The QuestionnaireDictionary is a sorted list of QuestionnaireDefinitions
	public class QuestionnaireDictionary : System.Collections.SortedList
	{
		private ResourceManager m_ResourceManager;
		
		public QuestionnaireDictionary() : base()
		{
			// The resource manager must exist before Initialize, which uses it for warning texts.
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
			Initialize();
		}
		
		/*******************************************************/
		// Initialize()
		//
		// Initializes the object by adding available
		// questionnaires to the dictionary
		/*******************************************************/
		private void Initialize()
		{
			ModulePreferences mp = QuestionnaireControl.GetModulePreferences;
			
			String strDir = mp.QuestionnaireDefDir;
			string[]arr = Directory.GetDirectories(strDir);
			
			for(int i = 0; i < arr.Length; i++)
			{		
				// Junction and symbolic-link folders are skipped, so only real sub-folders are
				// loaded as questionnaires.
				if((File.GetAttributes(arr[i]) & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint)
				{
					// Each sub-folder is expected to contain a Configuration.xml.
					string fileurl = arr[i] + "\\Configuration.xml";
					ConfigurationReader reader = new ConfigurationReader(fileurl);
					
					QuestionnaireDefinition qd = new QuestionnaireDefinition();
					qd.LoadQuestionnaireDefinition(reader);
				
					// Make a check to see if the questionnaire files have been modified
					if(IsMD5Correct(qd))
					{
						// A TypeId that another folder (a copied one, say) declared first keeps that
						// folder's definition.
						if(!ContainsKey(qd.TypeId))
							Add(qd.TypeId, qd);
					}
					else
					{
						// A questionnaire failing the check is left out and the user is warned
						// once per folder.
						string message = m_ResourceManager.GetString("strErrorQuestionnaireFilesModified") + "\n\n";
						string reinstallHint = m_ResourceManager.GetString("strReInstallQuestionnaire") + " (" + qd.TypeName + ")";
						string caption = m_ResourceManager.GetString("strWarning");
						MessageBox.Show(message + reinstallHint, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}	
				}
			}
		}

		/*******************************************************/
		// IsMD5Correct(QuestionnaireDefinition qd) : bool
		// Checks that the files of a specific questionnaire, 
		// given by its definition qd, have not been modified.
		// IN: qd
		/*******************************************************/
		public static bool IsMD5Correct(QuestionnaireDefinition qd)
		{
			// HomeDirectory is relative to the questionnaire definition directory, not to the
			// folder that was scanned.
			string questionnaireDir = String.Format(null, "{0}\\{1}", 
				new object[]{QuestionnaireControl.GetModulePreferences.QuestionnaireDefDir, qd.HomeDirectory});

			try			
			{
				// Fetch the md5 code from file
				FileStream fs = new FileStream(questionnaireDir + "\\questionnaire.info", FileMode.Open, FileAccess.Read);
				StreamReader sr = new StreamReader(fs);
				// Only the first line of the info file holds the stored code.
				string md5FromFile = sr.ReadLine();
				sr.Close();
			
				// Calc MD5 code for questionnaire
				MD5Questionnaire md5 = new MD5Questionnaire();
				md5.CalcMD5(questionnaireDir);
				
				// Compare the two codes with each other
				string md5CalcCode = md5.GetCode;

				// The comparison is ordinal and case sensitive, so a code stored in different
				// letter case counts as modified.
				if(String.Compare(md5CalcCode, md5FromFile) == 0)
					return true;
				else
					return false;
			}
			catch
			{
				// Any failure while reading the stored code (no info file, say) or calculating
				// the code counts as a modified questionnaire.
				return false;
			}
		}

		/*******************************************************/
		// GetValueFromKey(string key) 
		//
		/*******************************************************/
		public QuestionnaireDefinition GetValueFromKey(string key)
		{
			try
			{
				// A missing key gives -1, which returns null instead of throwing.
				int index = IndexOfKey(key);
				if(index < 0)
					return null;
				
				QuestionnaireDefinition qd = (QuestionnaireDefinition) GetByIndex(index);
				return qd;
			}
			catch(ArgumentOutOfRangeException e)
			{
				throw e;
			}
		}
		
		/*******************************************************/
		// GetElementFromName(string strName) : object
		// Returns the specific object with strName as TypeName
		// If non found, a null value is returned
		/*******************************************************/
		private object GetElementFromName(string strName)
		{
			// Linear search, as the list is keyed by TypeId and not by TypeName; the first match
			// in key order wins.
			System.Collections.IDictionaryEnumerator myEnumerator = GetEnumerator();
			
			while(myEnumerator.MoveNext())
			{
				System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)myEnumerator.Current;
				QuestionnaireDefinition qd = (QuestionnaireDefinition)de.Value;

				if(qd.TypeName == strName)
				{
					// The whole DictionaryEntry is returned so callers can take either the key or
					// the value.
					return de;
				}
			}

			return null;
		}


		/*******************************************************/
		// GetDefinitionFromName(string name) : QuestionnaireDefinition
		// Returns a questionnaire that has type-name as 'name'
		// If none found, a null value is returned
		/*******************************************************/
		public QuestionnaireDefinition GetDefinitionFromName(string name)
		{
			object o = GetElementFromName(name);

			if(o == null)
			{
				return null;
			}
			else
			{
				return (QuestionnaireDefinition)((System.Collections.DictionaryEntry)o).Value;
			}
		}


		/*******************************************************/
		// GetKeyFromName(string name) : string
		// Returns the key of the questionnaire that has type-name as 'name'
		// If none found, a null value is returned
		/*******************************************************/
		public string GetKeyFromName(string name)
		{
			object o = GetElementFromName(name);

			if(o == null)
			{
				return null;
			}
			else
			{
				return (string)((System.Collections.DictionaryEntry)o).Key;
			}
		}

	}

}
