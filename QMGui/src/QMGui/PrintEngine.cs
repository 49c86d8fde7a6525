using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VerticaLbl;

namespace QMGui
{
	/// <summary>
	/// Draws a print layout onto a page: every visible control of the layout panel at its place
	/// inside the page area. Labels and text boxes are drawn as their text, in their font, colour
	/// and alignment, VLbl text turned vertical, picture boxes with their image when Enabled, and
	/// any other control (graphs, tables) as it paints itself.
	/// </summary>
	public class PrintEngine : IPrintEngine
	{
		private Control m_LayoutPanel = null;
		private bool m_InPoints = false;

		public void Initialize(Control layoutPanel)
		{
			// The layout's form is never shown, so its controls report Visible only once the
			// panel stands on its own.
			if (layoutPanel.Parent != null)
			{
				layoutPanel.Parent.Controls.Remove(layoutPanel);
			}
			m_LayoutPanel = layoutPanel;
		}

		public void Print(ref Graphics graphics, int left, int top, int right, int bottom)
		{
			// The layout is in 1/100 inch. A device whose pixels are that unit (the host's print
			// object's page) takes it as it is; a printer is drawn on in points, with fonts sized
			// in them, the unit in which its text, images and shapes meet (under Mono a printer's
			// Graphics places and sizes text in points whatever its page unit).
			GraphicsState pageState = graphics.Save();
			float scale = 1;
			m_InPoints = graphics.DpiX != 100;
			if (m_InPoints)
			{
				graphics.PageUnit = GraphicsUnit.Point;
				scale = 72f / 100f;
			}
			// The first control of the collection is the top-most, so it is drawn last.
			for (int i = m_LayoutPanel.Controls.Count - 1; i >= 0; i--)
			{
				Control control = m_LayoutPanel.Controls[i];
				if (!control.Visible)
				{
					continue;
				}
				RectangleF bounds = new RectangleF((left + control.Left) * scale, (top + control.Top) * scale,
					control.Width * scale, control.Height * scale);
				if (control is VLbl)
				{
					GraphicsState state = graphics.Save();
					graphics.TranslateTransform(bounds.Left, bounds.Bottom);
					graphics.RotateTransform(-90);
					DrawText(graphics, control.Text, control.Font, control.ForeColor,
						new RectangleF(0, 0, bounds.Height, bounds.Width), new StringFormat());
					graphics.Restore(state);
				}
				else if (control is Label)
				{
					DrawText(graphics, control.Text, control.Font, control.ForeColor, bounds,
						AlignmentFormat(((Label)control).TextAlign));
				}
				else if (control is TextBox)
				{
					StringFormat format = new StringFormat();
					HorizontalAlignment alignment = ((TextBox)control).TextAlign;
					format.Alignment = alignment == HorizontalAlignment.Center ? StringAlignment.Center
						: alignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
					DrawText(graphics, control.Text, control.Font, control.ForeColor, bounds, format);
				}
				else if (control is PictureBox)
				{
					Image image = ((PictureBox)control).Image;
					if (control.Enabled && image != null)
					{
						graphics.DrawImage(image, bounds);
					}
				}
				else if (control.Width > 0 && control.Height > 0)
				{
					using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
					{
						control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
						graphics.DrawImage(bitmap, bounds);
					}
				}
			}
			graphics.Restore(pageState);
		}

		private void DrawText(Graphics graphics, string text, Font font, Color color, RectangleF bounds, StringFormat format)
		{
			if (text == null || text.Length == 0)
			{
				return;
			}
			// A text larger than its box is drawn whole, not cut at the box's edge.
			format.FormatFlags |= StringFormatFlags.NoClip;
			using (Font pageFont = m_InPoints ? new Font(font.FontFamily, font.SizeInPoints, font.Style, GraphicsUnit.World) : (Font)font.Clone())
			using (Brush brush = new SolidBrush(color))
			{
				graphics.DrawString(text, pageFont, brush, bounds, format);
			}
		}

		private static StringFormat AlignmentFormat(ContentAlignment alignment)
		{
			StringFormat format = new StringFormat();
			int value = (int)alignment;
			// ContentAlignment holds one bit per cell of a 3x3 grid, row by row.
			format.Alignment = (value & 0x444) != 0 ? StringAlignment.Far
				: (value & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
			format.LineAlignment = (value & 0x700) != 0 ? StringAlignment.Far
				: (value & 0x070) != 0 ? StringAlignment.Center : StringAlignment.Near;
			return format;
		}
	}
}
