namespace QMGui
{
	using System;
	using ModuleServer;

	public partial class QuestionnaireControl
	{
		/// <summary>
		/// Connects to the module server: registers this module and gets the action it is started
		/// with (null for a new questionnaire). A failure is kept in m_StartupException and reported
		/// when the module initializes.
		/// </summary>
		private void InitializeNOAH()
		{
			try
			{
				theModuleServer = new ModuleServerClass();
				Module module = null;
				theModuleServer.RegisterModule(ManufactureModuleId, out module, out m_CurrentAction);
				theModuleServer.add_SafeToClose(new DModuleServerEvents_SafeToCloseEventHandler(theModuleServer_SafeToClose));
			}
			catch (Exception e)
			{
				m_StartupException = e;
			}
		}
	}
}
