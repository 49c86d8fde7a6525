/*
 * Shows a fixed dialog whose title and first line both come from strQModule in the
 * QMGui.StringTable resources and whose second line is the assembly's version; OK closes it with
 * DialogResult.OK.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace QMGui
{
	/// <summary>
	/// The about box: the module's name and version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelName;
		private System.Windows.Forms.Label m_labelVersion;
		private System.Windows.Forms.Button btnOK;
		private ResourceManager m_ResourceManager = null;

		public About()
		{
			m_ResourceManager = new ResourceManager("QMGui.StringTable", GetType().Assembly);
			InitializeComponent();
			this.Text = m_ResourceManager.GetString("strQModule");
			m_labelName.Text = m_ResourceManager.GetString("strQModule");
			// The version comes from the assembly that defines About and prints as four parts,
			// such as 1.2.0.0.
			m_labelVersion.Text = GetType().Assembly.GetName().Version.ToString();
			btnOK.Text = m_ResourceManager.GetString("strOK");
		}

		private void InitializeComponent()
		{
			this.m_labelName = new System.Windows.Forms.Label();
			this.m_labelVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_labelName
			// 
			this.m_labelName.Location = new System.Drawing.Point(16, 16);
			this.m_labelName.Name = "m_labelName";
			this.m_labelName.Size = new System.Drawing.Size(264, 20);
			// 
			// m_labelVersion
			// 
			this.m_labelVersion.Location = new System.Drawing.Point(16, 40);
			this.m_labelVersion.Name = "m_labelVersion";
			this.m_labelVersion.Size = new System.Drawing.Size(264, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(205, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			// 
			// About
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(296, 108);
			this.Controls.Add(this.m_labelName);
			this.Controls.Add(this.m_labelVersion);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
	}
}
