/*
 * Fills a type combo from QuestionnaireControl.GetQuestionnaireTypes and a culture combo from the
 * chosen definition, and keeps m_Cultures in step with the culture items so that a selected index
 * maps back to an LCID string. The type combo's SelectedIndexChanged handler rebuilds the culture
 * list, so any change of type, the preselection in the constructor included, resets it to the
 * first culture before a stored culture is applied. OK writes the type key and culture through
 * UserSetupHandler and only then closes the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// Lets the user pick the type and the culture of a new questionnaire among the installed
	/// ones; the stored default is preselected, and OK stores the choice as the new default.
	/// </summary>
	public class SelectQuestionnaireTypeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelType;
		private System.Windows.Forms.ComboBox m_comboType;
		private System.Windows.Forms.Label m_labelCulture;
		private System.Windows.Forms.ComboBox m_comboCulture;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private ResourceManager m_ResourceManager = null;
		// The culture ids (LCID strings) in the order of m_comboCulture's items
		private ArrayList m_Cultures = new ArrayList();

		public SelectQuestionnaireTypeForm()
		{
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
			InitializeComponent();
			this.Text = m_ResourceManager.GetString("strQModule");
			m_labelType.Text = m_ResourceManager.GetString("strSelectQuestionnaireType");
			m_labelCulture.Text = m_ResourceManager.GetString("strSelectQuestionnaireCulture");
			btnOK.Text = m_ResourceManager.GetString("strOK");
			btnCancel.Text = m_ResourceManager.GetString("strCancel");

			try
			{
				foreach (DictionaryEntry entry in QuestionnaireControl.GetQuestionnaireTypes)
				{
					m_comboType.Items.Add(((QuestionnaireDefinition)entry.Value).TypeName);
				}
			}
			catch (Exception e)
			{
				// With no types loaded, both combos stay empty, and btnOK_Click then returns
				// without saving.
				QuestionnaireControl.ErrorMessage().ReportError("strErrorLoadQuestionnaireTypes", "strReOpenQuestionnaireModule", e);
				return;
			}

			// Preselect the stored default, else the first type in its default language
			string culture = null;
			try
			{
				UserSetupHandler userSetup = new UserSetupHandler();
				if (userSetup.Load())
				{
					// Setting SelectedItem fires m_comboType_SelectedIndexChanged, which fills the
					// cultures; a name that is not among the items leaves SelectedIndex at -1 for
					// the fallback below.
					m_comboType.SelectedItem = QuestionnaireControl.GetQuestionnaireTypes.GetValueFromKey(userSetup.GetDefaultQType).TypeName;
					culture = userSetup.GetDefaultQCulture;
				}
			}
			catch (Exception e)
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorReadNoahUserSetup", "strTryAgain", e);
			}
			if (m_comboType.SelectedIndex < 0 && m_comboType.Items.Count > 0)
			{
				m_comboType.SelectedIndex = 0;
			}
			if (culture == null && m_comboType.SelectedIndex >= 0)
			{
				culture = SelectedDefinition().DefaultLanguage;
			}
			// A culture the type doesn't support, or a null one, gives IndexOf -1 and leaves in
			// place the first culture chosen by the handler.
			if (m_Cultures.IndexOf(culture) >= 0)
			{
				m_comboCulture.SelectedIndex = m_Cultures.IndexOf(culture);
			}
		}

		private QuestionnaireDefinition SelectedDefinition()
		{
			return QuestionnaireControl.GetQuestionnaireTypes.GetDefinitionFromName((string)m_comboType.SelectedItem);
		}

		private void m_comboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cultures of the chosen type, shown by their names (str<LCID>)
			m_comboCulture.Items.Clear();
			m_Cultures.Clear();
			foreach (string culture in SelectedDefinition().SupportedLanguages)
			{
				// ResourceManager.GetString returns null for a missing name, so an LCID without a
				// str entry shows as its raw id.
				string name = m_ResourceManager.GetString("str" + culture);
				m_comboCulture.Items.Add(name != null ? name : culture);
				m_Cultures.Add(culture);
			}
			if (m_Cultures.Count > 0)
			{
				m_comboCulture.SelectedIndex = 0;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// btnOK has no DialogResult of its own, so returning here, or after a failed save,
			// keeps the dialog open.
			if (m_comboType.SelectedIndex < 0 || m_comboCulture.SelectedIndex < 0)
			{
				return;
			}
			try
			{
				string typeId = QuestionnaireControl.GetQuestionnaireTypes.GetKeyFromName((string)m_comboType.SelectedItem);
				new UserSetupHandler().Save(typeId, (string)m_Cultures[m_comboCulture.SelectedIndex]);
			}
			catch (Exception ex)
			{
				QuestionnaireControl.ErrorMessage().ReportError("strErrorWriteNoahUserSetup", "strTryAgain", ex);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.m_labelType = new System.Windows.Forms.Label();
			this.m_comboType = new System.Windows.Forms.ComboBox();
			this.m_labelCulture = new System.Windows.Forms.Label();
			this.m_comboCulture = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_labelType
			// 
			this.m_labelType.Location = new System.Drawing.Point(16, 16);
			this.m_labelType.Name = "m_labelType";
			this.m_labelType.Size = new System.Drawing.Size(280, 20);
			// 
			// m_comboType
			// 
			this.m_comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboType.Location = new System.Drawing.Point(16, 40);
			this.m_comboType.Name = "m_comboType";
			this.m_comboType.Size = new System.Drawing.Size(280, 21);
			this.m_comboType.SelectedIndexChanged += new System.EventHandler(this.m_comboType_SelectedIndexChanged);
			// 
			// m_labelCulture
			// 
			this.m_labelCulture.Location = new System.Drawing.Point(16, 72);
			this.m_labelCulture.Name = "m_labelCulture";
			this.m_labelCulture.Size = new System.Drawing.Size(280, 20);
			// 
			// m_comboCulture
			// 
			this.m_comboCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboCulture.Location = new System.Drawing.Point(16, 96);
			this.m_comboCulture.Name = "m_comboCulture";
			this.m_comboCulture.Size = new System.Drawing.Size(280, 21);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(140, 132);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(221, 132);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// SelectQuestionnaireTypeForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 170);
			this.Controls.Add(this.m_labelType);
			this.Controls.Add(this.m_comboType);
			this.Controls.Add(this.m_labelCulture);
			this.Controls.Add(this.m_comboCulture);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectQuestionnaireTypeForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
	}
}
