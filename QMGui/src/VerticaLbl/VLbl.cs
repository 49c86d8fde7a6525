using System.Drawing;
using System.Windows.Forms;

namespace VerticaLbl
{
	/// <summary>
	/// A label whose text is drawn vertically, reading from bottom to top.
	/// </summary>
	public class VLbl : Label
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			using (Brush brush = new SolidBrush(ForeColor))
			{
				e.Graphics.TranslateTransform(0, Height);
				e.Graphics.RotateTransform(-90);
				e.Graphics.DrawString(Text, Font, brush, 0, 0);
				e.Graphics.ResetTransform();
			}
		}
	}
}
