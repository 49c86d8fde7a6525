using Microsoft.Win32;

namespace QMGui
{
	/// <summary>
	/// The user's default questionnaire type and culture, kept in the registry per user under the
	/// module's key. SelectQuestionnaireTypeForm stores them; a new questionnaire is made from them.
	/// </summary>
	public class UserSetupHandler
	{
		private const string DefaultQTypeValue = "DefaultQuestionnaireType";
		private const string DefaultQCultureValue = "DefaultQuestionnaireCulture";

		private string m_DefaultQType = "";
		private string m_DefaultQCulture = "";

		/// <summary>
		/// Reads the stored defaults. False when none are stored or the stored type is not
		/// installed.
		/// </summary>
		public bool Load()
		{
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(ModulePreferences.APP_REG_KEY);
			if (regKey == null)
				return false;
			try
			{
				m_DefaultQType = (string)regKey.GetValue(DefaultQTypeValue, "");
				m_DefaultQCulture = (string)regKey.GetValue(DefaultQCultureValue, "");
			}
			finally
			{
				regKey.Close();
			}
			return m_DefaultQType.Length > 0 && m_DefaultQCulture.Length > 0 &&
				QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(m_DefaultQType) != null;
		}

		/// <summary>
		/// Stores the given type and culture as the user's defaults.
		/// </summary>
		public void Save(string qType, string qCulture)
		{
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey(ModulePreferences.APP_REG_KEY);
			try
			{
				regKey.SetValue(DefaultQTypeValue, qType);
				regKey.SetValue(DefaultQCultureValue, qCulture);
			}
			finally
			{
				regKey.Close();
			}
			m_DefaultQType = qType;
			m_DefaultQCulture = qCulture;
		}

		public string GetDefaultQType
		{
			get { return m_DefaultQType; }
		}

		public string GetDefaultQCulture
		{
			get { return m_DefaultQCulture; }
		}
	}
}
