/*
 * Builds a fixed 750 by 1110 page of labels and borderless text boxes whose texts are markers such
 * as replace~TextString90, moduleServer~Name or publicXml~//Information[@Id='G1.I3']~Value, and
 * hands that page out through LayoutPanel. The designer part lays out the heading and the detail
 * rows. The constructor then adds the answer part in code, and it must do so after
 * InitializeComponent, because AddLabel puts every label into layoutPanel, which
 * InitializeComponent creates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PrintHandlerAddIn
{
	/// <summary>
	/// The print layout of a questionnaire record: a heading, the client's and the user's details
	/// from the module server, general fields of the answers, the answer scale and one row per
	/// question with the letter chosen in each condition. Its texts are PrintHandler markers,
	/// filled in before the layout is printed; without a record the answer cells stay blank.
	/// </summary>
	public class TelnoraForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel layoutPanel;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.Label labelBirthDate;
		private System.Windows.Forms.TextBox textBirthDate;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.TextBox textNumber;
		private System.Windows.Forms.Label labelAudiologist;
		private System.Windows.Forms.TextBox textAudiologist;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.TextBox textDate;
		private System.Windows.Forms.Label labelNotes;
		private System.Windows.Forms.TextBox textNotes;

		// The questions of the sample definition, each answered without (1) and with (2) a hearing aid.
		private const int QuestionCount = 24;
		/// <summary>
		/// Both the scale labels and the letters tried in each answer cell come from this string,
		/// so adding a letter adds a scale label and a marker alternative.
		/// </summary>
		private const string Letters = "ABCDEFG";

		public TelnoraForm()
		{
			InitializeComponent();
			AddAnswerRows();
		}

		public Panel LayoutPanel
		{
			get { return layoutPanel; }
		}

		/// <summary>
		/// Adds the answer scale, the column heads and a row per question: its number, its text and
		/// a cell per condition showing the letter of the answer given.
		/// </summary>
		private void AddAnswerRows()
		{
			Font font = new Font("Arial", 10F);
			Font bold = new Font("Arial", 10F, FontStyle.Bold);
			Font small = new Font("Arial", 9F);
			this.layoutPanel.SuspendLayout();
			AddLabel("replace~TextString47", 0, 256, 750, 20, bold);
			for (int i = 0; i < Letters.Length; i++)
			{
				// Four scale labels go on a row, each 188 wide: letter index 5 lands at x 188, y
				// 300.
				AddLabel("replace~TextString" + (40 + i), (i % 4) * 188, 280 + (i / 4) * 20, 188, 20, font);
			}
			AddLabel("replace~TextString30", 560, 320, 95, 65, bold);
			AddLabel("replace~TextString31", 655, 320, 95, 65, bold);
			for (int question = 1; question <= QuestionCount; question++)
			{
				// Rows are 30 high from y 385, so question 24 starts at 1075 and ends at 1105,
				// inside the 1110 panel.
				int y = 385 + (question - 1) * 30;
				AddLabel(question + ".", 0, y, 30, 30, font);
				AddLabel("replace~TextString" + question, 30, y, 530, 30, small);
				for (int condition = 1; condition <= 2; condition++)
				{
					string marker = "replaceValue";
					foreach (char letter in Letters)
					{
						// For question 3, condition 1, the marker grows to
						// replaceValue~//Answer[@Id='Q3.A1.A']~A~//Answer[@Id='Q3.A1.B']~B and so
						// on to G.
						marker += "~//Answer[@Id='Q" + question + ".A" + condition + "." + letter + "']~" + letter;
					}
					// Condition 1 sits at x 560 and condition 2 at 655, under the heads
					// TextString30 and TextString31.
					AddLabel(marker, 465 + condition * 95, y, 95, 30, bold).TextAlign = ContentAlignment.TopCenter;
				}
			}
			this.layoutPanel.ResumeLayout(false);
		}

		private Label AddLabel(string text, int x, int y, int width, int height, Font font)
		{
			Label label = new Label();
			label.Font = font;
			label.Location = new Point(x, y);
			label.Size = new Size(width, height);
			label.Text = text;
			this.layoutPanel.Controls.Add(label);
			return label;
		}

		private void InitializeComponent()
		{
			this.layoutPanel = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.labelBirthDate = new System.Windows.Forms.Label();
			this.textBirthDate = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.textNumber = new System.Windows.Forms.TextBox();
			this.labelAudiologist = new System.Windows.Forms.Label();
			this.textAudiologist = new System.Windows.Forms.TextBox();
			this.labelDate = new System.Windows.Forms.Label();
			this.textDate = new System.Windows.Forms.TextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.textNotes = new System.Windows.Forms.TextBox();
			this.layoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(750, 40);
			this.labelTitle.Text = "replace~TextString90";
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Arial", 10F);
			this.labelName.Location = new System.Drawing.Point(0, 60);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(200, 24);
			this.labelName.Text = "replace~TextString77";
			// 
			// textName
			// 
			this.textName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textName.Font = new System.Drawing.Font("Arial", 10F);
			this.textName.Location = new System.Drawing.Point(210, 60);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(540, 24);
			this.textName.Text = "moduleServer~Name";
			// 
			// labelBirthDate
			// 
			this.labelBirthDate.Font = new System.Drawing.Font("Arial", 10F);
			this.labelBirthDate.Location = new System.Drawing.Point(0, 92);
			this.labelBirthDate.Name = "labelBirthDate";
			this.labelBirthDate.Size = new System.Drawing.Size(200, 24);
			this.labelBirthDate.Text = "replace~TextString78";
			// 
			// textBirthDate
			// 
			this.textBirthDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBirthDate.Font = new System.Drawing.Font("Arial", 10F);
			this.textBirthDate.Location = new System.Drawing.Point(210, 92);
			this.textBirthDate.Name = "textBirthDate";
			this.textBirthDate.Size = new System.Drawing.Size(540, 24);
			this.textBirthDate.Text = "moduleServer~DateOfBirth";
			// 
			// labelNumber
			// 
			this.labelNumber.Font = new System.Drawing.Font("Arial", 10F);
			this.labelNumber.Location = new System.Drawing.Point(0, 124);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(200, 24);
			this.labelNumber.Text = "replace~TextString81";
			// 
			// textNumber
			// 
			this.textNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textNumber.Font = new System.Drawing.Font("Arial", 10F);
			this.textNumber.Location = new System.Drawing.Point(210, 124);
			this.textNumber.Name = "textNumber";
			this.textNumber.Size = new System.Drawing.Size(540, 24);
			this.textNumber.Text = "moduleServer~ClientNumber";
			// 
			// labelAudiologist
			// 
			this.labelAudiologist.Font = new System.Drawing.Font("Arial", 10F);
			this.labelAudiologist.Location = new System.Drawing.Point(0, 156);
			this.labelAudiologist.Name = "labelAudiologist";
			this.labelAudiologist.Size = new System.Drawing.Size(200, 24);
			this.labelAudiologist.Text = "replace~TextString70";
			// 
			// textAudiologist
			// 
			this.textAudiologist.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textAudiologist.Font = new System.Drawing.Font("Arial", 10F);
			this.textAudiologist.Location = new System.Drawing.Point(210, 156);
			this.textAudiologist.Name = "textAudiologist";
			this.textAudiologist.Size = new System.Drawing.Size(540, 24);
			this.textAudiologist.Text = "moduleServer~User";
			// 
			// labelDate
			// 
			this.labelDate.Font = new System.Drawing.Font("Arial", 10F);
			this.labelDate.Location = new System.Drawing.Point(0, 188);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(200, 24);
			this.labelDate.Text = "replace~TextString72";
			// 
			// textDate
			// 
			this.textDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textDate.Font = new System.Drawing.Font("Arial", 10F);
			this.textDate.Location = new System.Drawing.Point(210, 188);
			this.textDate.Name = "textDate";
			this.textDate.Size = new System.Drawing.Size(540, 24);
			this.textDate.Text = "publicXml~//Information[@Id='G1.I3']~Value";
			// 
			// labelNotes
			// 
			this.labelNotes.Font = new System.Drawing.Font("Arial", 10F);
			this.labelNotes.Location = new System.Drawing.Point(0, 220);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.Size = new System.Drawing.Size(200, 24);
			this.labelNotes.Text = "replace~TextString71";
			// 
			// textNotes
			// 
			this.textNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textNotes.Font = new System.Drawing.Font("Arial", 10F);
			this.textNotes.Location = new System.Drawing.Point(210, 220);
			this.textNotes.Name = "textNotes";
			this.textNotes.Size = new System.Drawing.Size(540, 24);
			this.textNotes.Text = "publicXml~//Information[@Id='G1.I2']~Value";
			// 
			// layoutPanel
			// 
			this.layoutPanel.Controls.Add(this.labelTitle);
			this.layoutPanel.Controls.Add(this.labelName);
			this.layoutPanel.Controls.Add(this.textName);
			this.layoutPanel.Controls.Add(this.labelBirthDate);
			this.layoutPanel.Controls.Add(this.textBirthDate);
			this.layoutPanel.Controls.Add(this.labelNumber);
			this.layoutPanel.Controls.Add(this.textNumber);
			this.layoutPanel.Controls.Add(this.labelAudiologist);
			this.layoutPanel.Controls.Add(this.textAudiologist);
			this.layoutPanel.Controls.Add(this.labelDate);
			this.layoutPanel.Controls.Add(this.textDate);
			this.layoutPanel.Controls.Add(this.labelNotes);
			this.layoutPanel.Controls.Add(this.textNotes);
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.Size = new System.Drawing.Size(750, 1110);
			// 
			// TelnoraForm
			// 
			this.ClientSize = new System.Drawing.Size(750, 1110);
			this.Controls.Add(this.layoutPanel);
			this.Name = "TelnoraForm";
			this.layoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
