/*
 * Fills its texts from QMGui.StringTable after InitializeComponent and returns the choice only
 * through DialogResult. Each button carries Yes, No or Cancel, so a modal show closes on any click
 * without handler code.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// Asks what to do with a read-only questionnaire: Yes edits a copy as a new questionnaire,
	/// No starts a new blank questionnaire, Cancel keeps it read-only.
	/// </summary>
	public class ReadOnlyModeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelText;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnCancel;
		private ResourceManager m_ResourceManager = null;

		public ReadOnlyModeForm()
		{
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
			InitializeComponent();
			this.Text = m_ResourceManager.GetString("strQModule");
			m_labelText.Text = m_ResourceManager.GetString("strReadOnlyModeText");
			btnCopy.Text = m_ResourceManager.GetString("strReadOnlyModeCopy");
			btnNew.Text = m_ResourceManager.GetString("strReadOnlyModeNew");
			btnCancel.Text = m_ResourceManager.GetString("strCancel");
		}

		/// <summary>
		/// AcceptButton makes Enter pick Yes, the copy choice, and CancelButton makes Escape give
		/// Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelText = new System.Windows.Forms.Label();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_labelText
			// 
			this.m_labelText.Location = new System.Drawing.Point(16, 16);
			this.m_labelText.Name = "m_labelText";
			this.m_labelText.Size = new System.Drawing.Size(392, 64);
			// 
			// btnCopy
			// 
			this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnCopy.Location = new System.Drawing.Point(16, 92);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(124, 23);
			// 
			// btnNew
			// 
			this.btnNew.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNew.Location = new System.Drawing.Point(150, 92);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(124, 23);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(284, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(124, 23);
			// 
			// ReadOnlyModeForm
			// 
			this.AcceptButton = this.btnCopy;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 130);
			this.Controls.Add(this.m_labelText);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReadOnlyModeForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
	}
}
