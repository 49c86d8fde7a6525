namespace QMGui
{
	/// <summary>
	/// Error codes shown (in hex) and logged by ErrorMessageForm.
	/// </summary>
	public enum ModuleErrorCode
	{
		QuestionnaireActionNotRecognized = 0x1001,
		QuestionnaireNotInstalled = 0x1002,
		RetrieveLanguage = 0x1003,
		ActionPublicData = 0x1004,
		LoadingPrintAddIn = 0x1005,
		Analysis = 0x1006,
	}
}
