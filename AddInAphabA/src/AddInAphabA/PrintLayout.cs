/*
 * Builds a fixed-position page layout for APHAB results inside one panel: a title, caption and
 * value labels, a benefit table, four ZedGraph graph controls and footer labels. The constructor
 * picks a culture, builds the controls, and then, for any culture other than English (US), swaps
 * only the six caption labels for localized strings. The value labels get no text here. The
 * read-only accessors expose the value labels, graphs, table and panel to outside code.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AddInAphabA
{
	/// <summary>
	/// Summary description for PrintLayout.
	/// </summary>
	public class PrintLayout : System.Windows.Forms.Form
	{
		#region Private member variable
		/// <summary>
		/// The left column stacks response (y 272), unaided (y 464) and aided (y 688), each 304
		/// wide. The benefit graph at x 296 spans the right column from y 272 to 912.
		/// </summary>
		private ZedGraph.ZedGraphControl zedResponse;
        private ZedGraph.ZedGraphControl zedBenefit;

        private ZedGraph.ZedGraphControl zedUnaided;
        private ZedGraph.ZedGraphControl zedAided;
        private Label label1;
        /// <summary>
        /// Placed at (8,168), below the note label and above the graphs.
        /// </summary>
        private Table.Table tableBenefit;
        private Label labelName;
        private Label textName;
        private Label labelForm;
        private Label labelExperience;
        private Label labelUse;
        private Label textExperience;
        private Label textUse;
        private Label textForm;
        private Label labelPrinted;
        private Label textPrinted;
        private Label labelBirthOfDate;
        private Label textBirthOfDate;
        private Label textCopyright;
        private Label textNote;
        private Label textNormDisclaimer;
        private Label textNorms;

        private Panel layoutPanel;

        /// <summary>
        /// Set once in the constructor and never null after it. InitializeText reads it for every
        /// lookup.
        /// </summary>
        private System.Globalization.CultureInfo cultureInfo = null;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created before InitializeComponent, so it is ready when InitializeText runs.
        /// </summary>
        private System.Resources.ResourceManager resourceManager = null;
		#endregion

        #region Constructor, Destructor, Initialization
        public PrintLayout(int localeId)
		{
            // A locale id of 0 falls back to English (US, 1033). Any other id is passed to
            // CultureInfo as is, and an unknown id throws there.
            if (localeId == 0)
                cultureInfo = new System.Globalization.CultureInfo(1033); // eng-US
            else 
                cultureInfo = new System.Globalization.CultureInfo(localeId);

            // The base name must match the embedded resource name in this assembly. GetString then
            // falls back through parent cultures to the neutral strings.
            resourceManager = new System.Resources.ResourceManager("AddInAphabA.StringTable", this.GetType().Assembly); // Get ResourceManager

			InitializeComponent();

            // English text is already set by InitializeComponent, so only other cultures load
            // strings. This must run after InitializeComponent, because the labels do not exist
            // before it.
            if (cultureInfo.LCID != 1033) // eng-US
                InitializeText(); // Initialize PrintLayout.cs with Unicode text string for all other languages

		}

		/// <summary>
		/// The child controls are not disposed one by one here. base.Dispose disposes the panel
		/// and, through it, every control added to it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                    components.Dispose();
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
            this.zedResponse = new ZedGraph.ZedGraphControl();
            this.zedBenefit = new ZedGraph.ZedGraphControl();
            this.zedUnaided = new ZedGraph.ZedGraphControl();
            this.zedAided = new ZedGraph.ZedGraphControl();
            this.labelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableBenefit = new Table.Table();
            this.labelPrinted = new System.Windows.Forms.Label();
            this.labelForm = new System.Windows.Forms.Label();
            this.labelExperience = new System.Windows.Forms.Label();
            this.labelUse = new System.Windows.Forms.Label();
            this.labelBirthOfDate = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.Label();
            this.textExperience = new System.Windows.Forms.Label();
            this.textUse = new System.Windows.Forms.Label();
            this.textBirthOfDate = new System.Windows.Forms.Label();
            this.textForm = new System.Windows.Forms.Label();
            this.textPrinted = new System.Windows.Forms.Label();
            this.textCopyright = new System.Windows.Forms.Label();
            this.textNote = new System.Windows.Forms.Label();
            this.textNormDisclaimer = new System.Windows.Forms.Label();
            this.textNorms = new System.Windows.Forms.Label();
            this.layoutPanel = new System.Windows.Forms.Panel();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedResponse
            // 
            this.zedResponse.Location = new System.Drawing.Point(0, 272);
            this.zedResponse.Name = "zedResponse";
            this.zedResponse.Size = new System.Drawing.Size(304, 200);
            this.zedResponse.TabIndex = 0;
            // 
            // zedBenefit
            // 
            this.zedBenefit.Location = new System.Drawing.Point(296, 272);
            this.zedBenefit.Name = "zedBenefit";
            this.zedBenefit.Size = new System.Drawing.Size(304, 640);
            this.zedBenefit.TabIndex = 1;
            // 
            // zedUnaided
            // 
            this.zedUnaided.Location = new System.Drawing.Point(0, 464);
            this.zedUnaided.Name = "zedUnaided";
            this.zedUnaided.Size = new System.Drawing.Size(304, 224);
            this.zedUnaided.TabIndex = 1;
            // 
            // zedAided
            // 
            this.zedAided.Location = new System.Drawing.Point(0, 688);
            this.zedAided.Name = "zedAided";
            this.zedAided.Size = new System.Drawing.Size(304, 224);
            this.zedAided.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(8, 64);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(136, 16);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "Name:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(592, 32);
            this.label1.TabIndex = 6;
            this.label1.Text = "Abbreviated Profile of Hearing Aid Benefit (APHAB)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableBenefit
            // 
            this.tableBenefit.DrawBoxedColoumns = false;
            this.tableBenefit.DrawBoxedFirstColoumn = false;
            this.tableBenefit.DrawBoxedFirstRow = false;
            this.tableBenefit.DrawBoxedRows = false;
            this.tableBenefit.DrawLines = true;
            this.tableBenefit.Location = new System.Drawing.Point(8, 168);
            this.tableBenefit.Name = "tableBenefit";
            this.tableBenefit.Size = new System.Drawing.Size(576, 96);
            this.tableBenefit.TabIndex = 7;
            // 
            // labelPrinted
            // 
            this.labelPrinted.Location = new System.Drawing.Point(176, 32);
            this.labelPrinted.Name = "labelPrinted";
            this.labelPrinted.Size = new System.Drawing.Size(64, 16);
            this.labelPrinted.TabIndex = 8;
            this.labelPrinted.Text = "Printed:";
            // 
            // labelForm
            // 
            this.labelForm.Location = new System.Drawing.Point(496, 64);
            this.labelForm.Name = "labelForm";
            this.labelForm.Size = new System.Drawing.Size(48, 16);
            this.labelForm.TabIndex = 9;
            this.labelForm.Text = "Form:";
            // 
            // labelExperience
            // 
            this.labelExperience.Location = new System.Drawing.Point(8, 96);
            this.labelExperience.Name = "labelExperience";
            this.labelExperience.Size = new System.Drawing.Size(136, 16);
            this.labelExperience.TabIndex = 10;
            this.labelExperience.Text = "Hearing Aid Experience:";
            // 
            // labelUse
            // 
            this.labelUse.Location = new System.Drawing.Point(8, 112);
            this.labelUse.Name = "labelUse";
            this.labelUse.Size = new System.Drawing.Size(136, 16);
            this.labelUse.TabIndex = 11;
            this.labelUse.Text = "Daily Hearing Aid Use:";
            // 
            // labelBirthOfDate
            // 
            this.labelBirthOfDate.Location = new System.Drawing.Point(8, 80);
            this.labelBirthOfDate.Name = "labelBirthOfDate";
            this.labelBirthOfDate.Size = new System.Drawing.Size(136, 16);
            this.labelBirthOfDate.TabIndex = 12;
            this.labelBirthOfDate.Text = "Date of Birth:";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(144, 64);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(192, 16);
            this.textName.TabIndex = 13;
            // 
            // textExperience
            // 
            this.textExperience.Location = new System.Drawing.Point(144, 96);
            this.textExperience.Name = "textExperience";
            this.textExperience.Size = new System.Drawing.Size(192, 16);
            this.textExperience.TabIndex = 15;
            // 
            // textUse
            // 
            this.textUse.Location = new System.Drawing.Point(144, 112);
            this.textUse.Name = "textUse";
            this.textUse.Size = new System.Drawing.Size(192, 16);
            this.textUse.TabIndex = 16;
            // 
            // textBirthOfDate
            // 
            this.textBirthOfDate.Location = new System.Drawing.Point(144, 80);
            this.textBirthOfDate.Name = "textBirthOfDate";
            this.textBirthOfDate.Size = new System.Drawing.Size(192, 16);
            this.textBirthOfDate.TabIndex = 17;
            // 
            // textForm
            // 
            this.textForm.Location = new System.Drawing.Point(544, 64);
            this.textForm.Name = "textForm";
            this.textForm.Size = new System.Drawing.Size(40, 16);
            this.textForm.TabIndex = 18;
            // 
            // textPrinted
            // 
            this.textPrinted.Location = new System.Drawing.Point(240, 32);
            this.textPrinted.Name = "textPrinted";
            this.textPrinted.Size = new System.Drawing.Size(200, 16);
            this.textPrinted.TabIndex = 19;
            // 
            // textCopyright
            // 
            this.textCopyright.Location = new System.Drawing.Point(0, 912);
            this.textCopyright.Name = "textCopyright";
            this.textCopyright.Size = new System.Drawing.Size(592, 16);
            this.textCopyright.TabIndex = 20;
            this.textCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textNote
            // 
            this.textNote.Location = new System.Drawing.Point(8, 128);
            this.textNote.Name = "textNote";
            this.textNote.Size = new System.Drawing.Size(576, 32);
            this.textNote.TabIndex = 21;
            // 
            // textNormDisclaimer
            // 
            this.textNormDisclaimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textNormDisclaimer.Location = new System.Drawing.Point(8, 944);
            this.textNormDisclaimer.Name = "textNormDisclaimer";
            this.textNormDisclaimer.Size = new System.Drawing.Size(576, 40);
            this.textNormDisclaimer.TabIndex = 36;
            // 
            // textNorms
            // 
            this.textNorms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textNorms.Location = new System.Drawing.Point(8, 928);
            this.textNorms.Name = "textNorms";
            this.textNorms.Size = new System.Drawing.Size(336, 16);
            this.textNorms.TabIndex = 35;
            // 
            // layoutPanel
            // 
            this.layoutPanel.Controls.Add(this.textName);
            this.layoutPanel.Controls.Add(this.textUse);
            this.layoutPanel.Controls.Add(this.textBirthOfDate);
            this.layoutPanel.Controls.Add(this.textForm);
            this.layoutPanel.Controls.Add(this.textPrinted);
            this.layoutPanel.Controls.Add(this.textExperience);
            this.layoutPanel.Controls.Add(this.labelForm);
            this.layoutPanel.Controls.Add(this.zedAided);
            this.layoutPanel.Controls.Add(this.textNorms);
            this.layoutPanel.Controls.Add(this.textCopyright);
            this.layoutPanel.Controls.Add(this.zedBenefit);
            this.layoutPanel.Controls.Add(this.zedResponse);
            this.layoutPanel.Controls.Add(this.textNote);
            this.layoutPanel.Controls.Add(this.zedUnaided);
            this.layoutPanel.Controls.Add(this.labelName);
            this.layoutPanel.Controls.Add(this.label1);
            this.layoutPanel.Controls.Add(this.tableBenefit);
            this.layoutPanel.Controls.Add(this.labelPrinted);
            this.layoutPanel.Controls.Add(this.textNormDisclaimer);
            this.layoutPanel.Controls.Add(this.labelExperience);
            this.layoutPanel.Controls.Add(this.labelUse);
            this.layoutPanel.Controls.Add(this.labelBirthOfDate);
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(600, 1012);
            this.layoutPanel.TabIndex = 37;
            // 
            // PrintLayout
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 978);
            this.Controls.Add(this.layoutPanel);
            this.MaximumSize = new System.Drawing.Size(600, 1012);
            this.Name = "PrintLayout";
            this.Text = "PrintLayout";
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Initialize Text asssignments in PrintLayout.cs with locale specific Text
        /// </summary>
        private void InitializeText()
        {

            this.labelName.Text         = resourceManager.GetString("strName", cultureInfo);
            this.labelPrinted.Text      = resourceManager.GetString("strPrinted", cultureInfo);            
            this.labelExperience.Text   = resourceManager.GetString("strHearingAidExperience", cultureInfo);
            this.labelUse.Text          = resourceManager.GetString("strDailyHearingAidUse", cultureInfo);
            this.labelBirthOfDate.Text  = resourceManager.GetString("strDateOfBirth", cultureInfo);
            this.labelForm.Text         = resourceManager.GetString("strForm", cultureInfo);
            
        }
        #endregion

        #region Get accessors for PrintLayout (needed for printing)

        /// <summary>
        /// There are ten labels. Index 0 is textPrinted, index 5 is textForm, index 6 is
        /// textCopyright, and index 9 is textNormDisclaimer.
        /// </summary>
        public System.Windows.Forms.Label [] Header
        {
            // Each call returns a new array in this fixed order. Callers that pick labels by index
            // depend on it.
            get { return new Label [] {this.textPrinted, this.textName, this.textBirthOfDate,  
                             this.textExperience,this.textUse,   
                             this.textForm, this.textCopyright, this.textNote,
                             this.textNorms, this.textNormDisclaimer}; }
        }

        /// <summary>
        /// Each call builds a new four-element array over the same control instances.
        /// </summary>
        public ZedGraph.ZedGraphControl [] Graphs
        {
            // The order is response, unaided, aided, benefit, not the order of the fields.
            get { return new ZedGraph.ZedGraphControl [] {this.zedResponse, this.zedUnaided, this.zedAided,
                                                        this.zedBenefit}; }
        }

        /// <summary>
        /// Always a one-element array holding the single benefit table.
        /// </summary>
        public Table.Table [] Tables
        {
            get { return new Table.Table [] {this.tableBenefit}; }
        }
      
         /// <summary>
         /// The panel is 600 by 1012, the same as the form's MaximumSize.
         /// </summary>
         public System.Windows.Forms.Control LayoutPanel
        {
            // Unlike the array accessors, this returns the same panel instance on every call. It
            // is typed as Control, so callers do not depend on it being a Panel.
            get { return this.layoutPanel; }
        }
        #endregion
    }
}
