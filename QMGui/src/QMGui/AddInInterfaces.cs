using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// An add-in tab of a questionnaire. The module hands it the answers (QuestionnaireData), the
	/// module server and the language texts, then asks it to UpdateData; an add-in that
	/// CanGenerateData gives its own XML (GeneratedData) to be saved with the answers.
	/// </summary>
	public interface IQuestionnaireAddIn
	{
		string AddInName { get; }
		bool NeedQuestionnaireData { get; }
		bool CanGenerateData { get; }
		string QuestionnaireData { get; set; }
		void UpdateData();
		string GeneratedData { get; }
		ModuleServer.ModuleServerClass NoahModuleServer { get; set; }
		void SetDictionary(SortedList dictionary);
	}

	/// <summary>
	/// A print handler: it is given the page area, the answers (Xml), the print engine, the module
	/// server and the language texts, and prints one page at a time.
	/// </summary>
	public interface IQuestionnairePrintAddIn
	{
		void AreaBounds(int left, int top, int right, int bottom);
		void Print(PrintPageEventArgs ev);
		string Xml { get; set; }
		IPrintEngine PrintEngine { get; set; }
		ModuleServer.ModuleServerClass NoahModuleServer { get; set; }
		void SetDictionary(SortedList dictionary);
	}

	/// <summary>
	/// Draws a layout panel, already scaled and filled in, onto a page.
	/// </summary>
	public interface IPrintEngine
	{
		void Initialize(Control layoutPanel);
		void Print(ref Graphics graphics, int left, int top, int right, int bottom);
	}
}
