using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using QMGui;

namespace PrintHandlerAddIn
{
    public class TelnoraPrintHandler : PrintHandler
    {
        Graphics paper;

        public TelnoraPrintHandler(int LocaleId)
        {
        }

        public override void Print(PrintPageEventArgs ev)
        {

            // Kept in a field so PrintPage can pass it by ref to PrintEngine.Print.
            paper = ev.Graphics;

            // A fresh form is built for every printed page, and disposed once it is printed.
            using (TelnoraForm zpeForm = new TelnoraForm())
                PrintPage(zpeForm.LayoutPanel);
        }

        /// <summary>
        /// The layout is scaled before its controls are parsed, and both happen before PrintEngine
        /// is initialized.
        /// </summary>
        private void PrintPage(Control layoutPanel)
        {
            //Scale Form

            ScaleForm(layoutPanel);

            //parse the LayoutPanel
            ParseControl(layoutPanel);

            PrintEngine.Initialize(layoutPanel);
            PrintEngine.Print(ref paper, left, top, right, bottom);
        }

    }
}
