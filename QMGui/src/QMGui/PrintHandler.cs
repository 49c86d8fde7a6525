/*
 * Fills in and scales a questionnaire form laid out as Windows Forms controls so it can be
 * printed. A caller supplies the print-area bounds, the XML answer data, a text dictionary and the
 * module server; ParseControl then walks the control tree. It replaces '~'-separated placeholder
 * text with values from the dictionary, the parsed XML or the module server, and enables picture
 * boxes according to the XML. ScaleForm fits the panel into the bounds and rescales fonts, which
 * scaling the control alone does not do. ParseControl loads the shared xmlDoc that the XML-based
 * parse methods read, so it must run before them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.IO;
using VerticaLbl;
using ModuleServer;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace QMGui
{
	public abstract class PrintHandler : IQuestionnairePrintAddIn
	{
		private const string typeLabel = "Label";
		private const string typeTextBox = "TextBox";
		private const string typePictureBox = "PictureBox";
		private const string typeVLabel = "VLbl";
		private const char seperator = '~';
		public abstract void Print(PrintPageEventArgs ev);

		protected SortedList dictionary = null;
		protected int left = 0;
		protected int top = 0;
		protected int right = 0;
		protected int bottom = 0;
		protected string xmlDataToPrint = "";
		/// <summary>
		/// Placeholder prefixes. The parse methods cut the prefix's length from the start of the
		/// text, so a placeholder only works when the prefix begins the text.
		/// </summary>
		private string replaceText = "replace" + seperator;
		private string replaceValueText = "replaceValue" + seperator;
		private string publicXmlText = "publicXml" + seperator;
		private string moduleServerText = "moduleServer" + seperator;
		private TextReader textReader = null;
		/// <summary>
		/// Set by ParseControl and left null when there is no XML data; the parse methods then
		/// leave XML placeholders empty.
		/// </summary>
		private XmlDocument xmlDoc = null;
		protected ModuleServerClass noahModuleServer = null;
		protected IPrintEngine printEngine = null;


		public PrintHandler()
		{ }

		public PrintHandler(int LocaleId)
		{ }

		public void AreaBounds(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		public string Xml
		{
			get { return xmlDataToPrint; }
			set { xmlDataToPrint = value; }
		}

		public ModuleServerClass NoahModuleServer
		{
			get { return noahModuleServer; }
			set { noahModuleServer = value; }
		}


		public IPrintEngine PrintEngine
		{
			get { return printEngine; }
			set { printEngine = value; }
		}

		public void SetDictionary(SortedList dictionary)
		{

			this.dictionary = dictionary;
		}


		private Font ScaleFont(Font oldFont, float scale)
		{
			FontFamily fontFamily = oldFont.FontFamily;
			float emSize = oldFont.Size * scale;
			FontStyle fst = oldFont.Style;
			return new Font(fontFamily, emSize, fst);
		}

		/// <summary>
		/// Controls are matched by a substring of their full type name, so
		/// "System.Windows.Forms.Label" matches typeLabel. Any control that matches none of the
		/// types is treated as a container and recursed into.
		/// </summary>
		protected void ScaleFormText(Control layoutPanel, float scale)
		{
			int numControls = layoutPanel.Controls.Count;

			if (numControls == 0) return;

			for (int i = 0; i < numControls; i++)
			{
				Control currentControl = layoutPanel.Controls[i];
				string controlType = currentControl.GetType().ToString();
				if (controlType.IndexOf(typeLabel) >= 0)
				{
					Label currentLabel = (Label)currentControl;
					currentLabel.Font = ScaleFont(currentLabel.Font, scale);
				}
				else
					if (controlType.IndexOf(typeTextBox) >= 0)
				{
					TextBox currentTextBox = (TextBox)currentControl;
					currentTextBox.Font = ScaleFont(currentTextBox.Font, scale);
				}
				else
					if (controlType.IndexOf(typeVLabel) >= 0)
				{
					VLbl currentVLbl = (VLbl)currentControl;
					currentVLbl.Font = ScaleFont(currentVLbl.Font, scale);
				}
				else
				{
					ScaleFormText(currentControl, scale);
				}
			}
		}

		/// <summary>
		/// Picks one uniform scale that keeps the whole panel inside the area. For example, an
		/// 800x600 area and a 400x400 panel give scaleWidth 2 and scaleHeight 1.5. Since 2*400 =
		/// 800 exceeds 600, the scale is 1.5 and the panel becomes 600x600.
		/// </summary>
		protected void ScaleForm(Control layoutPanel)
		{
			float newHeight = bottom - top;
			float newWidth = right - left;

			float scaleWidth = newWidth / layoutPanel.Size.Width;
			float scaleHeight = newHeight / layoutPanel.Size.Height;

			float scale = 0.0f;

			if ((scaleWidth * layoutPanel.Size.Height) > newHeight)
				scale = scaleHeight;
			else
				scale = scaleWidth;

			layoutPanel.Scale(scale);
			ScaleFormText(layoutPanel, scale);
		}

		protected void ParseLabel(Label label)
		{
			string labelText = label.Text;
			// "replace~Title" becomes dictionary["Title"].
			if (labelText.IndexOf(replaceText) >= 0)
			{
				string labelValue = labelText.Substring(replaceText.Length);
				label.Text = (string)dictionary[labelValue];
			}
			else
				if (labelText.IndexOf(replaceValueText) >= 0)
			{
				// The label is cleared first, so it stays blank when there is no XML or no
				// expression matches.
				label.Text = "";
				if (xmlDoc == null) return;

				// Tokens come in expression/text pairs, and the first expression that selects a
				// node under the document element supplies the text. For example,
				// "replaceValue~Left~L~Right~R" shows "L" if a Left node exists.
				string values = labelText.Substring(replaceValueText.Length);
				string[] tokens;
				tokens = values.Split(seperator);

				for (int i = 0; i < tokens.Length; i += 2)
				{
					string expression = tokens[i];
					XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(expression);

					if (node != null)
					{
						string text = tokens[i + 1];
						label.Text = text;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Vertical labels support only the dictionary form of placeholder.
		/// </summary>
		protected void ParseVlabel(VLbl label)
		{
			string labelText = label.Text;
			int indexOf = labelText.IndexOf(replaceText);
			if (indexOf >= 0)
			{
				string labelValue = labelText.Substring(replaceText.Length);
				label.Text = (string)dictionary[labelValue];
			}
		}

		protected void ParseTextBox(TextBox textBox)
		{
			string textBoxText = textBox.Text;
			// The box is cleared first, so any unresolved placeholder prints as empty.
			textBox.Text = "";
			if (textBoxText.IndexOf(publicXmlText) >= 0)
			{
				// Expects exactly "expression~attributeName", and the box shows that attribute's
				// value from the selected node.
				string values = textBoxText.Substring(publicXmlText.Length);
				string[] tokens;

				tokens = values.Split(seperator);
				if (tokens.Length != 2) return;

				string expression = tokens[0];
				if (xmlDoc == null) return;

				XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(expression);
				if (node == null) return;

				XmlAttribute attribute = node.Attributes[tokens[1]];
				if (attribute == null) return;
				string value = attribute.Value;

				textBox.Text = value;
			}
			else
				if (textBoxText.IndexOf(moduleServerText) >= 0)
			{
				// The module-server query is still skipped when no XML data was loaded.
				if (xmlDoc == null) return;

				string query = textBoxText.Substring(moduleServerText.Length);
				textBox.Text = LoadNoahValue(query);
			}
		}

		/// <summary>
		/// Only "Name", "DateOfBirth", "User" and "ClientNumber" are recognised; any other query,
		/// or a missing client, yields an empty string.
		/// </summary>
		private string LoadNoahValue(string query)
		{
			string retVal = "";
			switch (query)
			{
				case "Name":
					{
						if (noahModuleServer.CurrentClient == null)
							return retVal;
						// A name is shown only when both first and last names are non-empty.
						if (noahModuleServer.CurrentClient.FirstName.Length > 0 && noahModuleServer.CurrentClient.LastName.Length > 0)
						{
							retVal = noahModuleServer.CurrentClient.FirstName + " ";
							retVal += noahModuleServer.CurrentClient.LastName;
						}
						break;
					}
				case "DateOfBirth":
					{
						if (noahModuleServer.CurrentClient == null)
							return retVal;
						System.DateTime date = noahModuleServer.CurrentClient.BirthDate;

						// A birth date of 30 December 1899 is printed as empty; other dates are
						// formatted through QuestionnaireDate using the dictionary.
						if (date.Day == 30 && date.Month == 12 && date.Year == 1899)
						{
							retVal = "";
						}
						else
						{
							QuestionnaireDate questnaireDate = new QuestionnaireDate(dictionary);
							retVal = questnaireDate.ConstructDate(date.Day, date.Month, date.Year);
						}
						break;
					}
				case "User":
					{
						retVal = noahModuleServer.CurrentUser.Name;
						break;
					}
				case "ClientNumber":
					{
						if (noahModuleServer.CurrentClient == null)
							return retVal;
						retVal = noahModuleServer.CurrentClient.Number;
						break;
					}
			}
			return retVal;
		}

		/// <summary>
		/// A picture box with no tag stays enabled. With a tag it is disabled unless the tag is
		/// "publicXml~expression~attribute" and that attribute exists on the selected node, which
		/// lets the XML choose which pictures show.
		/// </summary>
		protected void ParsePictureBox(PictureBox pictureBox)
		{
			if (pictureBox.Tag == null)
			{
				pictureBox.Enabled = true;
			}
			else
			{
				string pictureBoxTag = (string)pictureBox.Tag;

				int indexOf = pictureBoxTag.IndexOf(publicXmlText);
				pictureBox.Enabled = false;
				if (indexOf >= 0)
				{
					string values = pictureBoxTag.Substring(publicXmlText.Length);
					string[] tokens;

					tokens = values.Split(seperator);
					if (tokens.Length != 2) return;

					string expression = tokens[0];
					if (xmlDoc == null) return;

					XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(expression);
					if (node == null) return;

					XmlAttribute attribute = node.Attributes[tokens[1]];
					if (attribute == null) return;

					pictureBox.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The XML is reparsed on every call, including each recursive call for a nested container.
		/// XmlResolver is set to null so loading does not fetch external resources.
		/// </summary>
		protected void ParseControl(Control mainControl)
		{
			int numControls = mainControl.Controls.Count;

			if (numControls == 0) return;

			if (xmlDataToPrint.Length == 0)
			{
				xmlDoc = null;
			}
			else
			{
				textReader = new StringReader(xmlDataToPrint);
				xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(textReader);
			}

			for (int i = 0; i < numControls; i++)
			{
				Control currentControl = mainControl.Controls[i];
				string controlType = currentControl.GetType().ToString();
				// Checks run in this order, so a type name that contains more than one keyword is
				// handled by the first match.
				if (controlType.IndexOf(typeLabel) >= 0)
				{
					ParseLabel((Label)currentControl);
				}
				else
					if (controlType.IndexOf(typeTextBox) >= 0)
				{
					ParseTextBox((TextBox)currentControl);
				}
				else
					if (controlType.IndexOf(typeVLabel) >= 0)
				{
					ParseVlabel((VLbl)currentControl);
				}
				else
					if (controlType.IndexOf(typePictureBox) >= 0)
				{
					ParsePictureBox((PictureBox)currentControl);
				}
				else
				{
					ParseControl(currentControl);
				}
			}
		}
	}
}
