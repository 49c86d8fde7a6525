/*
 * Prints a localized layout through the host's print pipeline. The constructor builds a
 * PrintLayout for the given locale, and each Print call sends its panel through ScaleForm,
 * ParseControl, PrintEngine.Initialize and PrintEngine.Print, in that order.
 */
using System.Collections;
using System.Resources;
using AphabSchema;

namespace AddInAphabA
{
	public class AddInPrintHandler : QMGui.PrintHandler 
	{
		private System.Drawing.Graphics paper;
		private PrintLayout form;

		public AddInPrintHandler(int LocaleId) : base()
		{
			form = new PrintLayout(LocaleId);
		}

		public PrintLayout PrintLayout
		{
			get
			{
				return form;
			}
		}

		public override void Print(System.Drawing.Printing.PrintPageEventArgs ev) 
		{
			// The Graphics is kept in a field because PrintEngine.Print takes it by ref, and C#
			// cannot pass the ev.Graphics property by ref.
			paper = ev.Graphics;
			PrintPage(form.LayoutPanel);
		}

		private void  PrintPage(System.Windows.Forms.Control layoutPanel) 
		{
			ScaleForm(layoutPanel);
			ParseControl(layoutPanel);
			PrintEngine.Initialize(layoutPanel);
			PrintEngine.Print(ref paper, left, top, right, bottom);
		}

		public System.Collections.SortedList TranslatedTexts
		{
			get
			{
				return dictionary;
			}
		}
	}
}
