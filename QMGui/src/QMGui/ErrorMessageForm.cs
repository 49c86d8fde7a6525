/*
 * Shows an error dialog whose message and description texts are looked up by name in the
 * QMGui.StringTable resources, and appends one comma-separated line per error to a log file. Each
 * ReportError overload fills the three content labels, then calls LogError, which builds the line
 * from those label texts through FormatErrorLine and writes it to the path from LogFileLocation.
 * The dialog is opened through a ModalWrapper, unless the exception overload is called with
 * enableSilent set to true. The labels are the state shared between reporting and logging, so they
 * have to be set before anything is logged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

namespace QMGui
{
	public class ErrorMessageForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label m_labelErrorMessage;
		private System.Windows.Forms.Label m_labelErrorDescription;
		private System.Windows.Forms.Label m_labelErrorMessageContents;
		private System.Windows.Forms.Label m_labelErrorDescriptionContents;
		private System.Windows.Forms.Label m_labelErrorCodeContents;
		private System.Windows.Forms.Label m_labelErrorCode;
		/// <summary>
		/// Looks up the message and description names passed to ReportError; the designer's own
		/// ResourceManager in InitializeComponent only supplies layout and captions.
		/// </summary>
		private ResourceManager m_ResourceManager = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ErrorMessageForm()
		{
			// Created before InitializeComponent so that the string table is ready as soon as the
			// form exists.
			m_ResourceManager = new ResourceManager
				("QMGui.StringTable", this.GetType().Assembly);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorMessageForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.m_labelErrorMessage = new System.Windows.Forms.Label();
			this.m_labelErrorDescription = new System.Windows.Forms.Label();
			this.m_labelErrorCode = new System.Windows.Forms.Label();
			this.m_labelErrorMessageContents = new System.Windows.Forms.Label();
			this.m_labelErrorDescriptionContents = new System.Windows.Forms.Label();
			this.m_labelErrorCodeContents = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
			this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
			this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
			this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
			this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
			this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
			this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
			this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
			this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
			this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
			this.btnClose.Name = "btnClose";
			this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
			this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
			this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
			this.btnClose.Text = resources.GetString("btnClose.Text");
			this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
			this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// m_labelErrorMessage
			// 
			this.m_labelErrorMessage.AccessibleDescription = resources.GetString("m_labelErrorMessage.AccessibleDescription");
			this.m_labelErrorMessage.AccessibleName = resources.GetString("m_labelErrorMessage.AccessibleName");
			this.m_labelErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorMessage.Anchor")));
			this.m_labelErrorMessage.AutoSize = ((bool)(resources.GetObject("m_labelErrorMessage.AutoSize")));
			this.m_labelErrorMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorMessage.Dock")));
			this.m_labelErrorMessage.Enabled = ((bool)(resources.GetObject("m_labelErrorMessage.Enabled")));
			this.m_labelErrorMessage.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorMessage.Font")));
			this.m_labelErrorMessage.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorMessage.Image")));
			this.m_labelErrorMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorMessage.ImageAlign")));
			this.m_labelErrorMessage.ImageIndex = ((int)(resources.GetObject("m_labelErrorMessage.ImageIndex")));
			this.m_labelErrorMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorMessage.ImeMode")));
			this.m_labelErrorMessage.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorMessage.Location")));
			this.m_labelErrorMessage.Name = "m_labelErrorMessage";
			this.m_labelErrorMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorMessage.RightToLeft")));
			this.m_labelErrorMessage.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorMessage.Size")));
			this.m_labelErrorMessage.TabIndex = ((int)(resources.GetObject("m_labelErrorMessage.TabIndex")));
			this.m_labelErrorMessage.Text = resources.GetString("m_labelErrorMessage.Text");
			this.m_labelErrorMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorMessage.TextAlign")));
			this.m_labelErrorMessage.Visible = ((bool)(resources.GetObject("m_labelErrorMessage.Visible")));
			// 
			// m_labelErrorDescription
			// 
			this.m_labelErrorDescription.AccessibleDescription = resources.GetString("m_labelErrorDescription.AccessibleDescription");
			this.m_labelErrorDescription.AccessibleName = resources.GetString("m_labelErrorDescription.AccessibleName");
			this.m_labelErrorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorDescription.Anchor")));
			this.m_labelErrorDescription.AutoSize = ((bool)(resources.GetObject("m_labelErrorDescription.AutoSize")));
			this.m_labelErrorDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorDescription.Dock")));
			this.m_labelErrorDescription.Enabled = ((bool)(resources.GetObject("m_labelErrorDescription.Enabled")));
			this.m_labelErrorDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorDescription.Font")));
			this.m_labelErrorDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorDescription.Image")));
			this.m_labelErrorDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorDescription.ImageAlign")));
			this.m_labelErrorDescription.ImageIndex = ((int)(resources.GetObject("m_labelErrorDescription.ImageIndex")));
			this.m_labelErrorDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorDescription.ImeMode")));
			this.m_labelErrorDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorDescription.Location")));
			this.m_labelErrorDescription.Name = "m_labelErrorDescription";
			this.m_labelErrorDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorDescription.RightToLeft")));
			this.m_labelErrorDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorDescription.Size")));
			this.m_labelErrorDescription.TabIndex = ((int)(resources.GetObject("m_labelErrorDescription.TabIndex")));
			this.m_labelErrorDescription.Text = resources.GetString("m_labelErrorDescription.Text");
			this.m_labelErrorDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorDescription.TextAlign")));
			this.m_labelErrorDescription.Visible = ((bool)(resources.GetObject("m_labelErrorDescription.Visible")));
			// 
			// m_labelErrorCode
			// 
			this.m_labelErrorCode.AccessibleDescription = resources.GetString("m_labelErrorCode.AccessibleDescription");
			this.m_labelErrorCode.AccessibleName = resources.GetString("m_labelErrorCode.AccessibleName");
			this.m_labelErrorCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorCode.Anchor")));
			this.m_labelErrorCode.AutoSize = ((bool)(resources.GetObject("m_labelErrorCode.AutoSize")));
			this.m_labelErrorCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorCode.Dock")));
			this.m_labelErrorCode.Enabled = ((bool)(resources.GetObject("m_labelErrorCode.Enabled")));
			this.m_labelErrorCode.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorCode.Font")));
			this.m_labelErrorCode.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorCode.Image")));
			this.m_labelErrorCode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorCode.ImageAlign")));
			this.m_labelErrorCode.ImageIndex = ((int)(resources.GetObject("m_labelErrorCode.ImageIndex")));
			this.m_labelErrorCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorCode.ImeMode")));
			this.m_labelErrorCode.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorCode.Location")));
			this.m_labelErrorCode.Name = "m_labelErrorCode";
			this.m_labelErrorCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorCode.RightToLeft")));
			this.m_labelErrorCode.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorCode.Size")));
			this.m_labelErrorCode.TabIndex = ((int)(resources.GetObject("m_labelErrorCode.TabIndex")));
			this.m_labelErrorCode.Text = resources.GetString("m_labelErrorCode.Text");
			this.m_labelErrorCode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorCode.TextAlign")));
			this.m_labelErrorCode.Visible = ((bool)(resources.GetObject("m_labelErrorCode.Visible")));
			// 
			// m_labelErrorMessageContents
			// 
			this.m_labelErrorMessageContents.AccessibleDescription = resources.GetString("m_labelErrorMessageContents.AccessibleDescription");
			this.m_labelErrorMessageContents.AccessibleName = resources.GetString("m_labelErrorMessageContents.AccessibleName");
			this.m_labelErrorMessageContents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorMessageContents.Anchor")));
			this.m_labelErrorMessageContents.AutoSize = ((bool)(resources.GetObject("m_labelErrorMessageContents.AutoSize")));
			this.m_labelErrorMessageContents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorMessageContents.Dock")));
			this.m_labelErrorMessageContents.Enabled = ((bool)(resources.GetObject("m_labelErrorMessageContents.Enabled")));
			this.m_labelErrorMessageContents.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorMessageContents.Font")));
			this.m_labelErrorMessageContents.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorMessageContents.Image")));
			this.m_labelErrorMessageContents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorMessageContents.ImageAlign")));
			this.m_labelErrorMessageContents.ImageIndex = ((int)(resources.GetObject("m_labelErrorMessageContents.ImageIndex")));
			this.m_labelErrorMessageContents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorMessageContents.ImeMode")));
			this.m_labelErrorMessageContents.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorMessageContents.Location")));
			this.m_labelErrorMessageContents.Name = "m_labelErrorMessageContents";
			this.m_labelErrorMessageContents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorMessageContents.RightToLeft")));
			this.m_labelErrorMessageContents.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorMessageContents.Size")));
			this.m_labelErrorMessageContents.TabIndex = ((int)(resources.GetObject("m_labelErrorMessageContents.TabIndex")));
			this.m_labelErrorMessageContents.Text = resources.GetString("m_labelErrorMessageContents.Text");
			this.m_labelErrorMessageContents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorMessageContents.TextAlign")));
			this.m_labelErrorMessageContents.Visible = ((bool)(resources.GetObject("m_labelErrorMessageContents.Visible")));
			// 
			// m_labelErrorDescriptionContents
			// 
			this.m_labelErrorDescriptionContents.AccessibleDescription = resources.GetString("m_labelErrorDescriptionContents.AccessibleDescription");
			this.m_labelErrorDescriptionContents.AccessibleName = resources.GetString("m_labelErrorDescriptionContents.AccessibleName");
			this.m_labelErrorDescriptionContents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorDescriptionContents.Anchor")));
			this.m_labelErrorDescriptionContents.AutoSize = ((bool)(resources.GetObject("m_labelErrorDescriptionContents.AutoSize")));
			this.m_labelErrorDescriptionContents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorDescriptionContents.Dock")));
			this.m_labelErrorDescriptionContents.Enabled = ((bool)(resources.GetObject("m_labelErrorDescriptionContents.Enabled")));
			this.m_labelErrorDescriptionContents.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorDescriptionContents.Font")));
			this.m_labelErrorDescriptionContents.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorDescriptionContents.Image")));
			this.m_labelErrorDescriptionContents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorDescriptionContents.ImageAlign")));
			this.m_labelErrorDescriptionContents.ImageIndex = ((int)(resources.GetObject("m_labelErrorDescriptionContents.ImageIndex")));
			this.m_labelErrorDescriptionContents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorDescriptionContents.ImeMode")));
			this.m_labelErrorDescriptionContents.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorDescriptionContents.Location")));
			this.m_labelErrorDescriptionContents.Name = "m_labelErrorDescriptionContents";
			this.m_labelErrorDescriptionContents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorDescriptionContents.RightToLeft")));
			this.m_labelErrorDescriptionContents.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorDescriptionContents.Size")));
			this.m_labelErrorDescriptionContents.TabIndex = ((int)(resources.GetObject("m_labelErrorDescriptionContents.TabIndex")));
			this.m_labelErrorDescriptionContents.Text = resources.GetString("m_labelErrorDescriptionContents.Text");
			this.m_labelErrorDescriptionContents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorDescriptionContents.TextAlign")));
			this.m_labelErrorDescriptionContents.Visible = ((bool)(resources.GetObject("m_labelErrorDescriptionContents.Visible")));
			// 
			// m_labelErrorCodeContents
			// 
			this.m_labelErrorCodeContents.AccessibleDescription = resources.GetString("m_labelErrorCodeContents.AccessibleDescription");
			this.m_labelErrorCodeContents.AccessibleName = resources.GetString("m_labelErrorCodeContents.AccessibleName");
			this.m_labelErrorCodeContents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_labelErrorCodeContents.Anchor")));
			this.m_labelErrorCodeContents.AutoSize = ((bool)(resources.GetObject("m_labelErrorCodeContents.AutoSize")));
			this.m_labelErrorCodeContents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_labelErrorCodeContents.Dock")));
			this.m_labelErrorCodeContents.Enabled = ((bool)(resources.GetObject("m_labelErrorCodeContents.Enabled")));
			this.m_labelErrorCodeContents.Font = ((System.Drawing.Font)(resources.GetObject("m_labelErrorCodeContents.Font")));
			this.m_labelErrorCodeContents.Image = ((System.Drawing.Image)(resources.GetObject("m_labelErrorCodeContents.Image")));
			this.m_labelErrorCodeContents.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorCodeContents.ImageAlign")));
			this.m_labelErrorCodeContents.ImageIndex = ((int)(resources.GetObject("m_labelErrorCodeContents.ImageIndex")));
			this.m_labelErrorCodeContents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_labelErrorCodeContents.ImeMode")));
			this.m_labelErrorCodeContents.Location = ((System.Drawing.Point)(resources.GetObject("m_labelErrorCodeContents.Location")));
			this.m_labelErrorCodeContents.Name = "m_labelErrorCodeContents";
			this.m_labelErrorCodeContents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_labelErrorCodeContents.RightToLeft")));
			this.m_labelErrorCodeContents.Size = ((System.Drawing.Size)(resources.GetObject("m_labelErrorCodeContents.Size")));
			this.m_labelErrorCodeContents.TabIndex = ((int)(resources.GetObject("m_labelErrorCodeContents.TabIndex")));
			this.m_labelErrorCodeContents.Text = resources.GetString("m_labelErrorCodeContents.Text");
			this.m_labelErrorCodeContents.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_labelErrorCodeContents.TextAlign")));
			this.m_labelErrorCodeContents.Visible = ((bool)(resources.GetObject("m_labelErrorCodeContents.Visible")));
			// 
			// ErrorMessageForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_labelErrorCodeContents);
			this.Controls.Add(this.m_labelErrorDescriptionContents);
			this.Controls.Add(this.m_labelErrorMessageContents);
			this.Controls.Add(this.m_labelErrorCode);
			this.Controls.Add(this.m_labelErrorDescription);
			this.Controls.Add(this.m_labelErrorMessage);
			this.Controls.Add(this.btnClose);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ErrorMessageForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		// Sets the texts, logs the error and shows the form.
		// The 2 args are the names as defined in the resource strings table.
		// Lookup the strings from QMGui.StringTable
		public void ReportError(string errorMessage, string errorDescription, 
			ModuleErrorCode errorCode)
		{
			// Set the texts to show on the form
			errorMessage = m_ResourceManager.GetString(errorMessage);
			// A name missing from the table makes GetString return null, which leaves the label
			// empty.
			m_labelErrorMessageContents.Text = errorMessage;

			errorDescription = m_ResourceManager.GetString(errorDescription);
			m_labelErrorDescriptionContents.Text = errorDescription;

			// Enum "X" formatting gives uppercase hex padded to the width of the underlying type,
			// so an int-based value of 26 is shown as "0000001A".
			m_labelErrorCodeContents.Text = errorCode.ToString("X");

			// Log the error
			LogError("");

			// The entry is logged from the label texts before the dialog opens, so the labels must
			// be set first.
			ModalWrapper modalWrapper = new ModalWrapper(this);
			modalWrapper.ShowDialog();
		}

		/// <summary>
		/// Passes enableSilent as false, so this overload always opens the dialog.
		/// </summary>
		public void ReportError(string errorMessage, string errorDescription, 
			Exception exception)
		{
			ReportError(errorMessage, errorDescription, exception, 
				false /* for enableSilent */);
		}

		// Sets the texts, logs the error and, unless silent, shows the form.
		// The 2 args are the names as defined in the resource strings table.
		// Lookup the strings from QMGui.StringTable
		public void ReportError(string errorMessage, string errorDescription, 
			Exception exception, bool enableSilent)
		{
			// Set the texts to show on the form
			errorMessage = m_ResourceManager.GetString(errorMessage);
			m_labelErrorMessageContents.Text = errorMessage;

			errorDescription = m_ResourceManager.GetString(errorDescription);
			m_labelErrorDescriptionContents.Text = errorDescription;

			// The exception must not be null, since its type, message and stack trace are read
			// below. The HRESULT is shown in lowercase hex, so -2147467259 gives "80004005"; the
			// ModuleErrorCode path uses uppercase.
			m_labelErrorCodeContents.Text = System.Runtime.InteropServices.Marshal.
				GetHRForException(exception).ToString("x");

			// Log the error
			string errorType = exception.GetType().ToString();
            // StackTrace is null for an exception that was never thrown; the concatenation then
            // adds nothing.
            string stackTrace = exception.StackTrace;
            LogError(errorType + "," + exception.Message + "," + stackTrace);

			// Silent mode skips only the dialog; the labels are still set and the error is still
			// logged.
			if (enableSilent == false)
			{
				ModalWrapper modalWrapper = new ModalWrapper(this);
				modalWrapper.ShowDialog();
			}
		}

		// Close the form
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The caller's text becomes the last field. The ModuleErrorCode overload passes an empty
		/// string, so its line ends in a trailing comma, as in
		/// "&lt;time&gt;,&lt;message&gt;,&lt;description&gt;,0000001A,".
		/// </summary>
		public void LogError(string additional)
		{
			// Opens in append mode, creating the file if absent.
			StreamWriter sw = new StreamWriter(LogFileLocation(), true);
			sw.WriteLine(FormatErrorLine(additional));
			// Closing flushes the line to disk and releases the file, so the next call can open it
			// again.
			sw.Close();
		}
		
		/// <summary>
		/// Writes to the same file as LogError, so entries from both methods are interleaved in
		/// call order.
		/// </summary>
		public void LogErrorText(string errorText)
		{
			StreamWriter sw = new StreamWriter(LogFileLocation(), true);
			// Writes the text as given, without a timestamp or label fields.
			sw.WriteLine(errorText);
		    sw.Close();
		    
		}

		/// <summary>
		/// The label texts are read at call time, so each line reflects whatever the last
		/// ReportError call put on the form.
		/// </summary>
		private string FormatErrorLine(string strAdditional)
		{			
			// Invariant culture keeps the timestamp format the same on every locale. Fields are
			// joined by commas without quoting, so commas or newlines in the texts or stack trace
			// add fields or lines.
			string formatted = DateTime.Now.ToString(CultureInfo.InvariantCulture) + "," +
				m_labelErrorMessageContents.Text + "," +
				m_labelErrorDescriptionContents.Text + "," +
				m_labelErrorCodeContents.Text + "," +
				strAdditional;

			return (formatted);
		}

		// Log file in the install dir from the module preferences.
		// If the install dir is unknown use "c:".
		private string LogFileLocation()
		{
			// When no preferences are available, a newly constructed ModulePreferences supplies
			// InstallDir instead.
			ModulePreferences mp = QuestionnaireControl.GetModulePreferences;
			string logFile = "";

			if (mp == null)
			{
				mp = new ModulePreferences();
			}

			if (mp != null)
			{
				logFile = mp.InstallDir;
			} 

			if (logFile.Length > 0)
			{
				// An InstallDir of "D:\Quest" gives "D:\Quest\QuestionnairModule.log".
				logFile += "\\QuestionnairModule.log";
			}
			else
			{
				// Used when InstallDir is empty.
				logFile = "c:\\QuestionnairModule.log";
			}

			return (logFile);
		}
	}
}
