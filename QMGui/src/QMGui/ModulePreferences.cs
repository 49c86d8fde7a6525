/*
 * Stores two folder paths under one HKLM registry key. If the key is missing when the object is
 * constructed, defaults built from the startup folder are written there; otherwise the stored
 * values are read. The property setters change only the in-memory fields, because saving happens
 * only in the constructor.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// Module preferences stored in the registry.
	/// </summary>
	public class ModulePreferences
	{
		// Registry key of the module.
		internal const string APP_REG_KEY = "SOFTWARE\\PRIVEVEX\\NOAH Questionnaire";

		private string	m_strInstallDir;
		private string	m_strQuestionnaireDefDir;

        // Constructor
		public ModulePreferences() {
			m_strInstallDir			= "";
			m_strQuestionnaireDefDir= "";

			if (!Exists())
			{
				LoadDefaultPreferences();
				SavePreferences();
			}
			else
			{
				LoadPreferences();
			}
		}

		private bool Exists()
		{
			RegistryKey regKey = Registry.LocalMachine;
			regKey = regKey.OpenSubKey(APP_REG_KEY);
			if (regKey == null)
				return false;
			regKey.Close();
			return true;
		}

		private void LoadDefaultPreferences()
		{
			m_strInstallDir = Application.StartupPath;
			// The relative segments are appended as text and not resolved. A startup folder ending
			// in bin\Release yields bin\Release\..\..\QuestionnaireDefinitions, which points at a
			// QuestionnaireDefinitions folder two levels above bin\Release.
			m_strQuestionnaireDefDir = m_strInstallDir + @"\..\..\QuestionnaireDefinitions";
		}

		private void LoadPreferences()
		{
			RegistryKey regKey = Registry.LocalMachine;
			try
			{
				regKey = regKey.OpenSubKey(APP_REG_KEY);
				if (regKey == null)
					return;

			    // GetValue returns null for a missing value, so either field can end up null.
			    m_strInstallDir			= (string)regKey.GetValue("InstallDir");
				m_strQuestionnaireDefDir= (string)regKey.GetValue("QuestionnaireDefDir");
			}
			finally
			{
				regKey.Close();
			}
		}

		private void SavePreferences()
		{
			RegistryKey regKey = Registry.LocalMachine;
			try
			{
				regKey = regKey.CreateSubKey(APP_REG_KEY);
				if (regKey == null)
					return;

			    regKey.SetValue("InstallDir", m_strInstallDir);
				regKey.SetValue("QuestionnaireDefDir", m_strQuestionnaireDefDir);
			}
			finally
			{
				regKey.Close();
			}
		}
		
		public string QuestionnaireDefDir
		{
			get
			{
				return m_strQuestionnaireDefDir;
			}
			set
			{
				m_strQuestionnaireDefDir = value;
			}
		}
		
		public string InstallDir
		{
			get
			{
				return m_strInstallDir;
			}
			set
			{
				m_strInstallDir = value;
			}
		}
	}
}
