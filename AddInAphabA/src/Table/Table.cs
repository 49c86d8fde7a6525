using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Table
{
	/// <summary>
	/// A table of text columns drawn side by side, each as wide as its share of the relative
	/// widths; every row has the same height and its text is drawn in the row's colour (the
	/// control's ForeColor for rows without one). The flags choose the lines: a line under each
	/// row, and boxes around every column, every row, the first column or the first row.
	/// </summary>
	public class Table : System.Windows.Forms.UserControl
	{
		public enum Alignment
		{
			LEFT, CENTER, RIGHT
		}

		private bool drawBoxedColoumns = false;
		private bool drawBoxedFirstColoumn = false;
		private bool drawBoxedFirstRow = false;
		private bool drawBoxedRows = false;
		private bool drawLines = false;

		private ArrayList coloumns = new ArrayList();
		private ArrayList widths = new ArrayList();
		private ArrayList alignments = new ArrayList();
		private ArrayList rowColors = new ArrayList();

		public Table()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public bool DrawBoxedColoumns
		{
			get { return drawBoxedColoumns; }
			set { drawBoxedColoumns = value; Invalidate(); }
		}

		public bool DrawBoxedFirstColoumn
		{
			get { return drawBoxedFirstColoumn; }
			set { drawBoxedFirstColoumn = value; Invalidate(); }
		}

		public bool DrawBoxedFirstRow
		{
			get { return drawBoxedFirstRow; }
			set { drawBoxedFirstRow = value; Invalidate(); }
		}

		public bool DrawBoxedRows
		{
			get { return drawBoxedRows; }
			set { drawBoxedRows = value; Invalidate(); }
		}

		public bool DrawLines
		{
			get { return drawLines; }
			set { drawLines = value; Invalidate(); }
		}

		/// <summary>
		/// Removes the columns and the row colours.
		/// </summary>
		public void Clear()
		{
			coloumns.Clear();
			widths.Clear();
			alignments.Clear();
			rowColors.Clear();
			Invalidate();
		}

		public void AddColoumn(float relativeWidth, string[] cells, Alignment alignment)
		{
			coloumns.Add(cells);
			widths.Add(relativeWidth);
			alignments.Add(alignment);
			Invalidate();
		}

		/// <summary>
		/// The colours are taken by the rows in the order they are added.
		/// </summary>
		public void AddRowColor(Color color)
		{
			rowColors.Add(color);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			int rows = 0;
			float totalWidth = 0;
			for (int c = 0; c < coloumns.Count; c++)
			{
				rows = System.Math.Max(rows, ((string[])coloumns[c]).Length);
				totalWidth += (float)widths[c];
			}
			if (rows == 0 || totalWidth <= 0)
				return;

			Graphics g = e.Graphics;
			float width = this.ClientSize.Width - 1;
			float rowHeight = (float)(this.ClientSize.Height - 1) / rows;

			using (Pen pen = new Pen(this.ForeColor))
			{
				float x = 0;
				for (int c = 0; c < coloumns.Count; c++)
				{
					string[] cells = (string[])coloumns[c];
					float coloumnWidth = width * (float)widths[c] / totalWidth;

					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = ((Alignment)alignments[c] == Alignment.CENTER) ? StringAlignment.Center
						: ((Alignment)alignments[c] == Alignment.RIGHT) ? StringAlignment.Far : StringAlignment.Near;

					for (int r = 0; r < cells.Length; r++)
					{
						Color color = (r < rowColors.Count) ? (Color)rowColors[r] : this.ForeColor;
						using (Brush brush = new SolidBrush(color))
						{
							g.DrawString(cells[r], this.Font, brush, new RectangleF(x + 2, r * rowHeight, coloumnWidth - 4, rowHeight), format);
						}
					}

					if (drawBoxedColoumns || (drawBoxedFirstColoumn && c == 0))
						g.DrawRectangle(pen, x, 0, coloumnWidth, rows * rowHeight);

					x += coloumnWidth;
				}

				for (int r = 0; r < rows; r++)
				{
					if (drawBoxedRows || (drawBoxedFirstRow && r == 0))
						g.DrawRectangle(pen, 0, r * rowHeight, width, rowHeight);
					if (drawLines)
						g.DrawLine(pen, 0, (r + 1) * rowHeight, width, (r + 1) * rowHeight);
				}
			}
		}
	}
}
