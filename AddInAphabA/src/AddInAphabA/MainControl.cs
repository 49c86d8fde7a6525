/*
 * Hosts a questionnaire add-in control that shows an analysis of questionnaire answers on screen
 * and fills the same analysis into a print layout. The host sets the XML, the text dictionary and
 * the module server. UpdateData then runs the AphabAnalyzer, refills the header fields and
 * captions, and rebuilds every ZedGraph chart and table. Print runs UpdateData first and then
 * fills the print handler's header labels, graphs and table. Header values are pulled from the
 * stored XML with regular expressions by element Id, while scores and percentiles come from the
 * analyzer. Every builder reads two pieces of shared state: the norm group chosen with four
 * buttons, and the hearing-aid flag in the XML, which switches between an unaided/aided comparison
 * and a comparison of two hearing aids.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Collections;
using System.Resources;

using System.Drawing.Printing;

using System.Windows.Forms;
using System.ComponentModel;

using System.Text.RegularExpressions;


using QMGui;

using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AddInAphabA
{



	public class MainControl : System.Windows.Forms.UserControl, IQuestionnaireAddIn, IQuestionnairePrintAddIn


	{
		/// <summary>
		/// Ids of Information elements in the questionnaire XML, read through QueryInformationXml.
		/// The hearing-aid flag, the two aid names, the notes, the audiologist and the two dates
		/// all come from these.
		/// </summary>
		private const string idAudiologist = "G1.I1";
		private const string idNotes = "G1.I2";
		private const string idDate1 = "G1.I3";
		private const string idDate2 = "G1.I4";
		private const string idAidedUnaided = "G1.I5";
		private const string idHearingAid = "G1.I6";
		private const string idConditionsToTest = "G1.I7";
		private const string idHearingAid1 = "G1.I14";
		private const string idHearingAid2 = "G1.I15";
		/// <summary>
		/// Question Ids that are matched as a prefix by GetAdditionalAnswerXml. The first answer Id
		/// found is mapped to a translated text for the printed header.
		/// </summary>
		private const string idExperience = "Q25";
		private const string idUse = "Q26";

		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.TextBox textBirthDate;
		private System.Windows.Forms.TextBox textAudiologist;
		private System.Windows.Forms.TextBox textDate1;
		private System.Windows.Forms.TextBox textDate2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton radioUnaidedAided;
		private System.Windows.Forms.RadioButton radioHearingAids;
		private ZedGraph.ZedGraphControl zedUnaidedScore;
		private ZedGraph.ZedGraphControl zedUnaidedResponses;
		private ZedGraph.ZedGraphControl zedAidedScore;
		private ZedGraph.ZedGraphControl zedAidedResponses;
		private ZedGraph.ZedGraphControl zedSubscaleScores;
		private ZedGraph.ZedGraphControl zedBenefit;

		private SortedList dictionary;

		private Table.Table tableUnaided;
		private Table.Table tableAided;
		private Table.Table tableBenefit;

		/// <summary>
		/// Holds the questionnaire XML and every computed result. All graphs and tables read from
		/// it, so Analyze must run after new XML is set and before anything is drawn.
		/// </summary>
		private AphabAnalyzer theAphabAnalyzer = new AphabAnalyzer();

		/// <summary>
		/// Form letter printed as-is in header slot 5.
		/// </summary>
		private string formId = "A";

		private CultureInfo cultureInfo;

		private ResourceManager m_ResourceManager = null;

		/// <summary>
		/// Mode names placed in the patient-score graph titles: the first is used for the unaided
		/// graph and the second for the aided one. They are filled by UpdateHeaderAndGraphText, so
		/// graphs built before it show an empty mode.
		/// </summary>
		private string strPatientScoreMode1 = "";
		private string strPatientScoreMode2 = "";
		/// <summary>
		/// Owns the print layout, the translated texts, and its own copies of the module server and
		/// XML that are used when printing.
		/// </summary>
		private AddInPrintHandler printHandler;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button buttonLinear;
		private System.Windows.Forms.Button buttonYoung;
		private System.Windows.Forms.Button buttonElderly;
		private System.Windows.Forms.Button buttonWDRC;
		private System.Windows.Forms.Label labelUnaidedTable;
		private System.Windows.Forms.Label labelAidedTable;

		private System.Windows.Forms.Label textCopyright;
		private System.Windows.Forms.Label textNormDisclaimer;

		/// <summary>
		/// Titles and point letter for the benefit graph. They are chosen by
		/// UpdateHeaderAndGraphText according to the hearing-aid flag and stay empty until that has
		/// run.
		/// </summary>
		private string benefitPaneTitle = "";
		private string benefitPaneXTitle = "";
		private string benefitPaneYTitle = "";
		private string benefitLetter = "";
		
		/// <summary>
		/// Module server for the on-screen fields. LoadNoahValue reads the current client from it,
		/// and the print interface's setter also writes it.
		/// </summary>
		private ModuleServer.ModuleServerClass noahModuleServer = null;
		private System.Windows.Forms.Label labelNormType;

		/// <summary>
		/// One color per normative curve on screen, indexed by curve number, so the first curve
		/// returned by the analyzer is always drawn in the first color.
		/// </summary>
		Color[] normColors = new Color[]{
											Color.FromArgb(0,128,128),
											Color.FromArgb(0,0,128),
											Color.FromArgb(128,0,0),
											Color.FromArgb(128,0,128),
											Color.FromArgb(0,128,0),
											Color.FromArgb(255,0,255),
											Color.FromArgb(0,0,255)};

		/// <summary>
		/// Norm group read by every graph, table and caption builder. Only the constructor and the
		/// four norm button handlers change it.
		/// </summary>
		private AphabAnalyzer.Norm currentSelectedNorm;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Chooses a culture from the host's locale ID, builds the controls, creates the
		/// string-table resource manager and the print handler, and starts with the WDRC norm
		/// selected.
		/// </summary>
		public MainControl(int localeID)
		{
			// A locale ID of 0 from the host falls back to the default locale.
			if(localeID == 0)
			{
				// The second argument lets the user's regional overrides apply to this culture.
				cultureInfo = new CultureInfo(1033, true);
			}
			else 
			{
				cultureInfo = new CultureInfo(localeID, true);
			}

			InitializeComponent();
			// The designer texts are replaced here with texts for the host's culture, not the
			// thread culture.
			InitializeText();

			// The string table is separate from the designer resources. Captions, graph texts and
			// table headings are all read from it with the host's culture.
			m_ResourceManager = new ResourceManager("AddInAphabA.StringTable",this.GetType().Assembly);
		
			// The print handler receives the same locale ID as the screen code, so printed texts
			// follow the host's language as well.
			printHandler = new AddInPrintHandler(cultureInfo.LCID); 

			// WDRC is the starting norm, so its button is highlighted and its captions overwrite
			// the ones set in InitializeText.
			SetButtonColor(buttonWDRC);
			currentSelectedNorm = AphabAnalyzer.Norm.WDRC;

			this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCUnaided",cultureInfo);
			this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCAided",cultureInfo);
			this.labelNormType.Text = m_ResourceManager.GetString("strNormStandardWDRC",cultureInfo);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainControl));
			this.zedUnaidedScore = new ZedGraph.ZedGraphControl();
			this.zedUnaidedResponses = new ZedGraph.ZedGraphControl();
			this.zedAidedScore = new ZedGraph.ZedGraphControl();
			this.zedAidedResponses = new ZedGraph.ZedGraphControl();
			this.zedSubscaleScores = new ZedGraph.ZedGraphControl();
			this.zedBenefit = new ZedGraph.ZedGraphControl();
			this.buttonLinear = new System.Windows.Forms.Button();
			this.buttonYoung = new System.Windows.Forms.Button();
			this.buttonElderly = new System.Windows.Forms.Button();
			this.tableUnaided = new Table.Table();
			this.tableAided = new Table.Table();
			this.tableBenefit = new Table.Table();
			this.textName = new System.Windows.Forms.TextBox();
			this.textBirthDate = new System.Windows.Forms.TextBox();
			this.textAudiologist = new System.Windows.Forms.TextBox();
			this.textDate1 = new System.Windows.Forms.TextBox();
			this.textDate2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.radioUnaidedAided = new System.Windows.Forms.RadioButton();
			this.radioHearingAids = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonWDRC = new System.Windows.Forms.Button();
			this.labelUnaidedTable = new System.Windows.Forms.Label();
			this.labelAidedTable = new System.Windows.Forms.Label();
			this.labelNormType = new System.Windows.Forms.Label();
			this.textCopyright = new System.Windows.Forms.Label();
			this.textNormDisclaimer = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// zedUnaidedScore
			// 
			this.zedUnaidedScore.AccessibleDescription = resources.GetString("zedUnaidedScore.AccessibleDescription");
			this.zedUnaidedScore.AccessibleName = resources.GetString("zedUnaidedScore.AccessibleName");
			this.zedUnaidedScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedUnaidedScore.Anchor")));
			this.zedUnaidedScore.AutoScroll = ((bool)(resources.GetObject("zedUnaidedScore.AutoScroll")));
			this.zedUnaidedScore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedUnaidedScore.AutoScrollMargin")));
			this.zedUnaidedScore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedUnaidedScore.AutoScrollMinSize")));
			this.zedUnaidedScore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedUnaidedScore.BackgroundImage")));
			this.zedUnaidedScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedUnaidedScore.Dock")));
			this.zedUnaidedScore.Enabled = ((bool)(resources.GetObject("zedUnaidedScore.Enabled")));
			this.zedUnaidedScore.Font = ((System.Drawing.Font)(resources.GetObject("zedUnaidedScore.Font")));
			this.zedUnaidedScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedUnaidedScore.ImeMode")));
			this.zedUnaidedScore.Location = ((System.Drawing.Point)(resources.GetObject("zedUnaidedScore.Location")));
			this.zedUnaidedScore.Name = "zedUnaidedScore";
			this.zedUnaidedScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedUnaidedScore.RightToLeft")));
			this.zedUnaidedScore.Size = ((System.Drawing.Size)(resources.GetObject("zedUnaidedScore.Size")));
			this.zedUnaidedScore.TabIndex = ((int)(resources.GetObject("zedUnaidedScore.TabIndex")));
			this.zedUnaidedScore.Visible = ((bool)(resources.GetObject("zedUnaidedScore.Visible")));
			// 
			// zedUnaidedResponses
			// 
			this.zedUnaidedResponses.AccessibleDescription = resources.GetString("zedUnaidedResponses.AccessibleDescription");
			this.zedUnaidedResponses.AccessibleName = resources.GetString("zedUnaidedResponses.AccessibleName");
			this.zedUnaidedResponses.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedUnaidedResponses.Anchor")));
			this.zedUnaidedResponses.AutoScroll = ((bool)(resources.GetObject("zedUnaidedResponses.AutoScroll")));
			this.zedUnaidedResponses.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedUnaidedResponses.AutoScrollMargin")));
			this.zedUnaidedResponses.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedUnaidedResponses.AutoScrollMinSize")));
			this.zedUnaidedResponses.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedUnaidedResponses.BackgroundImage")));
			this.zedUnaidedResponses.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedUnaidedResponses.Dock")));
			this.zedUnaidedResponses.Enabled = ((bool)(resources.GetObject("zedUnaidedResponses.Enabled")));
			this.zedUnaidedResponses.Font = ((System.Drawing.Font)(resources.GetObject("zedUnaidedResponses.Font")));
			this.zedUnaidedResponses.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedUnaidedResponses.ImeMode")));
			this.zedUnaidedResponses.Location = ((System.Drawing.Point)(resources.GetObject("zedUnaidedResponses.Location")));
			this.zedUnaidedResponses.Name = "zedUnaidedResponses";
			this.zedUnaidedResponses.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedUnaidedResponses.RightToLeft")));
			this.zedUnaidedResponses.Size = ((System.Drawing.Size)(resources.GetObject("zedUnaidedResponses.Size")));
			this.zedUnaidedResponses.TabIndex = ((int)(resources.GetObject("zedUnaidedResponses.TabIndex")));
			this.zedUnaidedResponses.Visible = ((bool)(resources.GetObject("zedUnaidedResponses.Visible")));
			// 
			// zedAidedScore
			// 
			this.zedAidedScore.AccessibleDescription = resources.GetString("zedAidedScore.AccessibleDescription");
			this.zedAidedScore.AccessibleName = resources.GetString("zedAidedScore.AccessibleName");
			this.zedAidedScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedAidedScore.Anchor")));
			this.zedAidedScore.AutoScroll = ((bool)(resources.GetObject("zedAidedScore.AutoScroll")));
			this.zedAidedScore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedAidedScore.AutoScrollMargin")));
			this.zedAidedScore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedAidedScore.AutoScrollMinSize")));
			this.zedAidedScore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedAidedScore.BackgroundImage")));
			this.zedAidedScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedAidedScore.Dock")));
			this.zedAidedScore.Enabled = ((bool)(resources.GetObject("zedAidedScore.Enabled")));
			this.zedAidedScore.Font = ((System.Drawing.Font)(resources.GetObject("zedAidedScore.Font")));
			this.zedAidedScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedAidedScore.ImeMode")));
			this.zedAidedScore.Location = ((System.Drawing.Point)(resources.GetObject("zedAidedScore.Location")));
			this.zedAidedScore.Name = "zedAidedScore";
			this.zedAidedScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedAidedScore.RightToLeft")));
			this.zedAidedScore.Size = ((System.Drawing.Size)(resources.GetObject("zedAidedScore.Size")));
			this.zedAidedScore.TabIndex = ((int)(resources.GetObject("zedAidedScore.TabIndex")));
			this.zedAidedScore.Visible = ((bool)(resources.GetObject("zedAidedScore.Visible")));
			// 
			// zedAidedResponses
			// 
			this.zedAidedResponses.AccessibleDescription = resources.GetString("zedAidedResponses.AccessibleDescription");
			this.zedAidedResponses.AccessibleName = resources.GetString("zedAidedResponses.AccessibleName");
			this.zedAidedResponses.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedAidedResponses.Anchor")));
			this.zedAidedResponses.AutoScroll = ((bool)(resources.GetObject("zedAidedResponses.AutoScroll")));
			this.zedAidedResponses.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedAidedResponses.AutoScrollMargin")));
			this.zedAidedResponses.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedAidedResponses.AutoScrollMinSize")));
			this.zedAidedResponses.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedAidedResponses.BackgroundImage")));
			this.zedAidedResponses.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedAidedResponses.Dock")));
			this.zedAidedResponses.Enabled = ((bool)(resources.GetObject("zedAidedResponses.Enabled")));
			this.zedAidedResponses.Font = ((System.Drawing.Font)(resources.GetObject("zedAidedResponses.Font")));
			this.zedAidedResponses.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedAidedResponses.ImeMode")));
			this.zedAidedResponses.Location = ((System.Drawing.Point)(resources.GetObject("zedAidedResponses.Location")));
			this.zedAidedResponses.Name = "zedAidedResponses";
			this.zedAidedResponses.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedAidedResponses.RightToLeft")));
			this.zedAidedResponses.Size = ((System.Drawing.Size)(resources.GetObject("zedAidedResponses.Size")));
			this.zedAidedResponses.TabIndex = ((int)(resources.GetObject("zedAidedResponses.TabIndex")));
			this.zedAidedResponses.Visible = ((bool)(resources.GetObject("zedAidedResponses.Visible")));
			// 
			// zedSubscaleScores
			// 
			this.zedSubscaleScores.AccessibleDescription = resources.GetString("zedSubscaleScores.AccessibleDescription");
			this.zedSubscaleScores.AccessibleName = resources.GetString("zedSubscaleScores.AccessibleName");
			this.zedSubscaleScores.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedSubscaleScores.Anchor")));
			this.zedSubscaleScores.AutoScroll = ((bool)(resources.GetObject("zedSubscaleScores.AutoScroll")));
			this.zedSubscaleScores.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedSubscaleScores.AutoScrollMargin")));
			this.zedSubscaleScores.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedSubscaleScores.AutoScrollMinSize")));
			this.zedSubscaleScores.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedSubscaleScores.BackgroundImage")));
			this.zedSubscaleScores.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedSubscaleScores.Dock")));
			this.zedSubscaleScores.Enabled = ((bool)(resources.GetObject("zedSubscaleScores.Enabled")));
			this.zedSubscaleScores.Font = ((System.Drawing.Font)(resources.GetObject("zedSubscaleScores.Font")));
			this.zedSubscaleScores.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedSubscaleScores.ImeMode")));
			this.zedSubscaleScores.Location = ((System.Drawing.Point)(resources.GetObject("zedSubscaleScores.Location")));
			this.zedSubscaleScores.Name = "zedSubscaleScores";
			this.zedSubscaleScores.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedSubscaleScores.RightToLeft")));
			this.zedSubscaleScores.Size = ((System.Drawing.Size)(resources.GetObject("zedSubscaleScores.Size")));
			this.zedSubscaleScores.TabIndex = ((int)(resources.GetObject("zedSubscaleScores.TabIndex")));
			this.zedSubscaleScores.Visible = ((bool)(resources.GetObject("zedSubscaleScores.Visible")));
			// 
			// zedBenefit
			// 
			this.zedBenefit.AccessibleDescription = resources.GetString("zedBenefit.AccessibleDescription");
			this.zedBenefit.AccessibleName = resources.GetString("zedBenefit.AccessibleName");
			this.zedBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zedBenefit.Anchor")));
			this.zedBenefit.AutoScroll = ((bool)(resources.GetObject("zedBenefit.AutoScroll")));
			this.zedBenefit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zedBenefit.AutoScrollMargin")));
			this.zedBenefit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zedBenefit.AutoScrollMinSize")));
			this.zedBenefit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zedBenefit.BackgroundImage")));
			this.zedBenefit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zedBenefit.Dock")));
			this.zedBenefit.Enabled = ((bool)(resources.GetObject("zedBenefit.Enabled")));
			this.zedBenefit.Font = ((System.Drawing.Font)(resources.GetObject("zedBenefit.Font")));
			this.zedBenefit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zedBenefit.ImeMode")));
			this.zedBenefit.Location = ((System.Drawing.Point)(resources.GetObject("zedBenefit.Location")));
			this.zedBenefit.Name = "zedBenefit";
			this.zedBenefit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zedBenefit.RightToLeft")));
			this.zedBenefit.Size = ((System.Drawing.Size)(resources.GetObject("zedBenefit.Size")));
			this.zedBenefit.TabIndex = ((int)(resources.GetObject("zedBenefit.TabIndex")));
			this.zedBenefit.Visible = ((bool)(resources.GetObject("zedBenefit.Visible")));
			// 
			// buttonLinear
			// 
			this.buttonLinear.AccessibleDescription = resources.GetString("buttonLinear.AccessibleDescription");
			this.buttonLinear.AccessibleName = resources.GetString("buttonLinear.AccessibleName");
			this.buttonLinear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLinear.Anchor")));
			this.buttonLinear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLinear.BackgroundImage")));
			this.buttonLinear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLinear.Dock")));
			this.buttonLinear.Enabled = ((bool)(resources.GetObject("buttonLinear.Enabled")));
			this.buttonLinear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLinear.FlatStyle")));
			this.buttonLinear.Font = ((System.Drawing.Font)(resources.GetObject("buttonLinear.Font")));
			this.buttonLinear.Image = ((System.Drawing.Image)(resources.GetObject("buttonLinear.Image")));
			this.buttonLinear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLinear.ImageAlign")));
			this.buttonLinear.ImageIndex = ((int)(resources.GetObject("buttonLinear.ImageIndex")));
			this.buttonLinear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLinear.ImeMode")));
			this.buttonLinear.Location = ((System.Drawing.Point)(resources.GetObject("buttonLinear.Location")));
			this.buttonLinear.Name = "buttonLinear";
			this.buttonLinear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLinear.RightToLeft")));
			this.buttonLinear.Size = ((System.Drawing.Size)(resources.GetObject("buttonLinear.Size")));
			this.buttonLinear.TabIndex = ((int)(resources.GetObject("buttonLinear.TabIndex")));
			this.buttonLinear.Text = resources.GetString("buttonLinear.Text");
			this.buttonLinear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLinear.TextAlign")));
			this.buttonLinear.Visible = ((bool)(resources.GetObject("buttonLinear.Visible")));
			this.buttonLinear.Click += new System.EventHandler(this.buttonLinear_Click);
			// 
			// buttonYoung
			// 
			this.buttonYoung.AccessibleDescription = resources.GetString("buttonYoung.AccessibleDescription");
			this.buttonYoung.AccessibleName = resources.GetString("buttonYoung.AccessibleName");
			this.buttonYoung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonYoung.Anchor")));
			this.buttonYoung.BackColor = System.Drawing.SystemColors.HighlightText;
			this.buttonYoung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonYoung.BackgroundImage")));
			this.buttonYoung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonYoung.Dock")));
			this.buttonYoung.Enabled = ((bool)(resources.GetObject("buttonYoung.Enabled")));
			this.buttonYoung.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonYoung.FlatStyle")));
			this.buttonYoung.Font = ((System.Drawing.Font)(resources.GetObject("buttonYoung.Font")));
			this.buttonYoung.Image = ((System.Drawing.Image)(resources.GetObject("buttonYoung.Image")));
			this.buttonYoung.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonYoung.ImageAlign")));
			this.buttonYoung.ImageIndex = ((int)(resources.GetObject("buttonYoung.ImageIndex")));
			this.buttonYoung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonYoung.ImeMode")));
			this.buttonYoung.Location = ((System.Drawing.Point)(resources.GetObject("buttonYoung.Location")));
			this.buttonYoung.Name = "buttonYoung";
			this.buttonYoung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonYoung.RightToLeft")));
			this.buttonYoung.Size = ((System.Drawing.Size)(resources.GetObject("buttonYoung.Size")));
			this.buttonYoung.TabIndex = ((int)(resources.GetObject("buttonYoung.TabIndex")));
			this.buttonYoung.Text = resources.GetString("buttonYoung.Text");
			this.buttonYoung.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonYoung.TextAlign")));
			this.buttonYoung.Visible = ((bool)(resources.GetObject("buttonYoung.Visible")));
			this.buttonYoung.Click += new System.EventHandler(this.buttonYoung_Click);
			// 
			// buttonElderly
			// 
			this.buttonElderly.AccessibleDescription = resources.GetString("buttonElderly.AccessibleDescription");
			this.buttonElderly.AccessibleName = resources.GetString("buttonElderly.AccessibleName");
			this.buttonElderly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonElderly.Anchor")));
			this.buttonElderly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonElderly.BackgroundImage")));
			this.buttonElderly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonElderly.Dock")));
			this.buttonElderly.Enabled = ((bool)(resources.GetObject("buttonElderly.Enabled")));
			this.buttonElderly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonElderly.FlatStyle")));
			this.buttonElderly.Font = ((System.Drawing.Font)(resources.GetObject("buttonElderly.Font")));
			this.buttonElderly.Image = ((System.Drawing.Image)(resources.GetObject("buttonElderly.Image")));
			this.buttonElderly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonElderly.ImageAlign")));
			this.buttonElderly.ImageIndex = ((int)(resources.GetObject("buttonElderly.ImageIndex")));
			this.buttonElderly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonElderly.ImeMode")));
			this.buttonElderly.Location = ((System.Drawing.Point)(resources.GetObject("buttonElderly.Location")));
			this.buttonElderly.Name = "buttonElderly";
			this.buttonElderly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonElderly.RightToLeft")));
			this.buttonElderly.Size = ((System.Drawing.Size)(resources.GetObject("buttonElderly.Size")));
			this.buttonElderly.TabIndex = ((int)(resources.GetObject("buttonElderly.TabIndex")));
			this.buttonElderly.Text = resources.GetString("buttonElderly.Text");
			this.buttonElderly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonElderly.TextAlign")));
			this.buttonElderly.Visible = ((bool)(resources.GetObject("buttonElderly.Visible")));
			this.buttonElderly.Click += new System.EventHandler(this.buttonElderly_Click);
			// 
			// tableUnaided
			// 
			this.tableUnaided.AccessibleDescription = resources.GetString("tableUnaided.AccessibleDescription");
			this.tableUnaided.AccessibleName = resources.GetString("tableUnaided.AccessibleName");
			this.tableUnaided.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tableUnaided.Anchor")));
			this.tableUnaided.AutoScroll = ((bool)(resources.GetObject("tableUnaided.AutoScroll")));
			this.tableUnaided.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tableUnaided.AutoScrollMargin")));
			this.tableUnaided.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tableUnaided.AutoScrollMinSize")));
			this.tableUnaided.BackColor = System.Drawing.SystemColors.Window;
			this.tableUnaided.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableUnaided.BackgroundImage")));
			this.tableUnaided.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tableUnaided.Dock")));
			this.tableUnaided.DrawBoxedColoumns = true;
			this.tableUnaided.DrawBoxedFirstColoumn = false;
			this.tableUnaided.DrawBoxedFirstRow = true;
			this.tableUnaided.DrawBoxedRows = false;
			this.tableUnaided.DrawLines = true;
			this.tableUnaided.Enabled = ((bool)(resources.GetObject("tableUnaided.Enabled")));
			this.tableUnaided.Font = ((System.Drawing.Font)(resources.GetObject("tableUnaided.Font")));
			this.tableUnaided.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tableUnaided.ImeMode")));
			this.tableUnaided.Location = ((System.Drawing.Point)(resources.GetObject("tableUnaided.Location")));
			this.tableUnaided.Name = "tableUnaided";
			this.tableUnaided.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tableUnaided.RightToLeft")));
			this.tableUnaided.Size = ((System.Drawing.Size)(resources.GetObject("tableUnaided.Size")));
			this.tableUnaided.TabIndex = ((int)(resources.GetObject("tableUnaided.TabIndex")));
			this.tableUnaided.Visible = ((bool)(resources.GetObject("tableUnaided.Visible")));
			// 
			// tableAided
			// 
			this.tableAided.AccessibleDescription = resources.GetString("tableAided.AccessibleDescription");
			this.tableAided.AccessibleName = resources.GetString("tableAided.AccessibleName");
			this.tableAided.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tableAided.Anchor")));
			this.tableAided.AutoScroll = ((bool)(resources.GetObject("tableAided.AutoScroll")));
			this.tableAided.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tableAided.AutoScrollMargin")));
			this.tableAided.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tableAided.AutoScrollMinSize")));
			this.tableAided.BackColor = System.Drawing.SystemColors.Window;
			this.tableAided.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableAided.BackgroundImage")));
			this.tableAided.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tableAided.Dock")));
			this.tableAided.DrawBoxedColoumns = true;
			this.tableAided.DrawBoxedFirstColoumn = false;
			this.tableAided.DrawBoxedFirstRow = true;
			this.tableAided.DrawBoxedRows = false;
			this.tableAided.DrawLines = true;
			this.tableAided.Enabled = ((bool)(resources.GetObject("tableAided.Enabled")));
			this.tableAided.Font = ((System.Drawing.Font)(resources.GetObject("tableAided.Font")));
			this.tableAided.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tableAided.ImeMode")));
			this.tableAided.Location = ((System.Drawing.Point)(resources.GetObject("tableAided.Location")));
			this.tableAided.Name = "tableAided";
			this.tableAided.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tableAided.RightToLeft")));
			this.tableAided.Size = ((System.Drawing.Size)(resources.GetObject("tableAided.Size")));
			this.tableAided.TabIndex = ((int)(resources.GetObject("tableAided.TabIndex")));
			this.tableAided.Visible = ((bool)(resources.GetObject("tableAided.Visible")));
			// 
			// tableBenefit
			// 
			this.tableBenefit.AccessibleDescription = resources.GetString("tableBenefit.AccessibleDescription");
			this.tableBenefit.AccessibleName = resources.GetString("tableBenefit.AccessibleName");
			this.tableBenefit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tableBenefit.Anchor")));
			this.tableBenefit.AutoScroll = ((bool)(resources.GetObject("tableBenefit.AutoScroll")));
			this.tableBenefit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tableBenefit.AutoScrollMargin")));
			this.tableBenefit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tableBenefit.AutoScrollMinSize")));
			this.tableBenefit.BackColor = System.Drawing.SystemColors.Window;
			this.tableBenefit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableBenefit.BackgroundImage")));
			this.tableBenefit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tableBenefit.Dock")));
			this.tableBenefit.DrawBoxedColoumns = true;
			this.tableBenefit.DrawBoxedFirstColoumn = false;
			this.tableBenefit.DrawBoxedFirstRow = false;
			this.tableBenefit.DrawBoxedRows = true;
			this.tableBenefit.DrawLines = true;
			this.tableBenefit.Enabled = ((bool)(resources.GetObject("tableBenefit.Enabled")));
			this.tableBenefit.Font = ((System.Drawing.Font)(resources.GetObject("tableBenefit.Font")));
			this.tableBenefit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tableBenefit.ImeMode")));
			this.tableBenefit.Location = ((System.Drawing.Point)(resources.GetObject("tableBenefit.Location")));
			this.tableBenefit.Name = "tableBenefit";
			this.tableBenefit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tableBenefit.RightToLeft")));
			this.tableBenefit.Size = ((System.Drawing.Size)(resources.GetObject("tableBenefit.Size")));
			this.tableBenefit.TabIndex = ((int)(resources.GetObject("tableBenefit.TabIndex")));
			this.tableBenefit.Visible = ((bool)(resources.GetObject("tableBenefit.Visible")));
			// 
			// textName
			// 
			this.textName.AccessibleDescription = resources.GetString("textName.AccessibleDescription");
			this.textName.AccessibleName = resources.GetString("textName.AccessibleName");
			this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textName.Anchor")));
			this.textName.AutoSize = ((bool)(resources.GetObject("textName.AutoSize")));
			this.textName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textName.BackgroundImage")));
			this.textName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textName.Dock")));
			this.textName.Enabled = ((bool)(resources.GetObject("textName.Enabled")));
			this.textName.Font = ((System.Drawing.Font)(resources.GetObject("textName.Font")));
			this.textName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textName.ImeMode")));
			this.textName.Location = ((System.Drawing.Point)(resources.GetObject("textName.Location")));
			this.textName.MaxLength = ((int)(resources.GetObject("textName.MaxLength")));
			this.textName.Multiline = ((bool)(resources.GetObject("textName.Multiline")));
			this.textName.Name = "textName";
			this.textName.PasswordChar = ((char)(resources.GetObject("textName.PasswordChar")));
			this.textName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textName.RightToLeft")));
			this.textName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textName.ScrollBars")));
			this.textName.Size = ((System.Drawing.Size)(resources.GetObject("textName.Size")));
			this.textName.TabIndex = ((int)(resources.GetObject("textName.TabIndex")));
			this.textName.Text = resources.GetString("textName.Text");
			this.textName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textName.TextAlign")));
			this.textName.Visible = ((bool)(resources.GetObject("textName.Visible")));
			this.textName.WordWrap = ((bool)(resources.GetObject("textName.WordWrap")));
			// 
			// textBirthDate
			// 
			this.textBirthDate.AccessibleDescription = resources.GetString("textBirthDate.AccessibleDescription");
			this.textBirthDate.AccessibleName = resources.GetString("textBirthDate.AccessibleName");
			this.textBirthDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBirthDate.Anchor")));
			this.textBirthDate.AutoSize = ((bool)(resources.GetObject("textBirthDate.AutoSize")));
			this.textBirthDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBirthDate.BackgroundImage")));
			this.textBirthDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBirthDate.Dock")));
			this.textBirthDate.Enabled = ((bool)(resources.GetObject("textBirthDate.Enabled")));
			this.textBirthDate.Font = ((System.Drawing.Font)(resources.GetObject("textBirthDate.Font")));
			this.textBirthDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBirthDate.ImeMode")));
			this.textBirthDate.Location = ((System.Drawing.Point)(resources.GetObject("textBirthDate.Location")));
			this.textBirthDate.MaxLength = ((int)(resources.GetObject("textBirthDate.MaxLength")));
			this.textBirthDate.Multiline = ((bool)(resources.GetObject("textBirthDate.Multiline")));
			this.textBirthDate.Name = "textBirthDate";
			this.textBirthDate.PasswordChar = ((char)(resources.GetObject("textBirthDate.PasswordChar")));
			this.textBirthDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBirthDate.RightToLeft")));
			this.textBirthDate.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBirthDate.ScrollBars")));
			this.textBirthDate.Size = ((System.Drawing.Size)(resources.GetObject("textBirthDate.Size")));
			this.textBirthDate.TabIndex = ((int)(resources.GetObject("textBirthDate.TabIndex")));
			this.textBirthDate.Text = resources.GetString("textBirthDate.Text");
			this.textBirthDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBirthDate.TextAlign")));
			this.textBirthDate.Visible = ((bool)(resources.GetObject("textBirthDate.Visible")));
			this.textBirthDate.WordWrap = ((bool)(resources.GetObject("textBirthDate.WordWrap")));
			// 
			// textAudiologist
			// 
			this.textAudiologist.AccessibleDescription = resources.GetString("textAudiologist.AccessibleDescription");
			this.textAudiologist.AccessibleName = resources.GetString("textAudiologist.AccessibleName");
			this.textAudiologist.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textAudiologist.Anchor")));
			this.textAudiologist.AutoSize = ((bool)(resources.GetObject("textAudiologist.AutoSize")));
			this.textAudiologist.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textAudiologist.BackgroundImage")));
			this.textAudiologist.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textAudiologist.Dock")));
			this.textAudiologist.Enabled = ((bool)(resources.GetObject("textAudiologist.Enabled")));
			this.textAudiologist.Font = ((System.Drawing.Font)(resources.GetObject("textAudiologist.Font")));
			this.textAudiologist.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textAudiologist.ImeMode")));
			this.textAudiologist.Location = ((System.Drawing.Point)(resources.GetObject("textAudiologist.Location")));
			this.textAudiologist.MaxLength = ((int)(resources.GetObject("textAudiologist.MaxLength")));
			this.textAudiologist.Multiline = ((bool)(resources.GetObject("textAudiologist.Multiline")));
			this.textAudiologist.Name = "textAudiologist";
			this.textAudiologist.PasswordChar = ((char)(resources.GetObject("textAudiologist.PasswordChar")));
			this.textAudiologist.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textAudiologist.RightToLeft")));
			this.textAudiologist.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textAudiologist.ScrollBars")));
			this.textAudiologist.Size = ((System.Drawing.Size)(resources.GetObject("textAudiologist.Size")));
			this.textAudiologist.TabIndex = ((int)(resources.GetObject("textAudiologist.TabIndex")));
			this.textAudiologist.Text = resources.GetString("textAudiologist.Text");
			this.textAudiologist.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textAudiologist.TextAlign")));
			this.textAudiologist.Visible = ((bool)(resources.GetObject("textAudiologist.Visible")));
			this.textAudiologist.WordWrap = ((bool)(resources.GetObject("textAudiologist.WordWrap")));
			// 
			// textDate1
			// 
			this.textDate1.AccessibleDescription = resources.GetString("textDate1.AccessibleDescription");
			this.textDate1.AccessibleName = resources.GetString("textDate1.AccessibleName");
			this.textDate1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textDate1.Anchor")));
			this.textDate1.AutoSize = ((bool)(resources.GetObject("textDate1.AutoSize")));
			this.textDate1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textDate1.BackgroundImage")));
			this.textDate1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textDate1.Dock")));
			this.textDate1.Enabled = ((bool)(resources.GetObject("textDate1.Enabled")));
			this.textDate1.Font = ((System.Drawing.Font)(resources.GetObject("textDate1.Font")));
			this.textDate1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textDate1.ImeMode")));
			this.textDate1.Location = ((System.Drawing.Point)(resources.GetObject("textDate1.Location")));
			this.textDate1.MaxLength = ((int)(resources.GetObject("textDate1.MaxLength")));
			this.textDate1.Multiline = ((bool)(resources.GetObject("textDate1.Multiline")));
			this.textDate1.Name = "textDate1";
			this.textDate1.PasswordChar = ((char)(resources.GetObject("textDate1.PasswordChar")));
			this.textDate1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textDate1.RightToLeft")));
			this.textDate1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textDate1.ScrollBars")));
			this.textDate1.Size = ((System.Drawing.Size)(resources.GetObject("textDate1.Size")));
			this.textDate1.TabIndex = ((int)(resources.GetObject("textDate1.TabIndex")));
			this.textDate1.Text = resources.GetString("textDate1.Text");
			this.textDate1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textDate1.TextAlign")));
			this.textDate1.Visible = ((bool)(resources.GetObject("textDate1.Visible")));
			this.textDate1.WordWrap = ((bool)(resources.GetObject("textDate1.WordWrap")));
			// 
			// textDate2
			// 
			this.textDate2.AccessibleDescription = resources.GetString("textDate2.AccessibleDescription");
			this.textDate2.AccessibleName = resources.GetString("textDate2.AccessibleName");
			this.textDate2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textDate2.Anchor")));
			this.textDate2.AutoSize = ((bool)(resources.GetObject("textDate2.AutoSize")));
			this.textDate2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textDate2.BackgroundImage")));
			this.textDate2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textDate2.Dock")));
			this.textDate2.Enabled = ((bool)(resources.GetObject("textDate2.Enabled")));
			this.textDate2.Font = ((System.Drawing.Font)(resources.GetObject("textDate2.Font")));
			this.textDate2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textDate2.ImeMode")));
			this.textDate2.Location = ((System.Drawing.Point)(resources.GetObject("textDate2.Location")));
			this.textDate2.MaxLength = ((int)(resources.GetObject("textDate2.MaxLength")));
			this.textDate2.Multiline = ((bool)(resources.GetObject("textDate2.Multiline")));
			this.textDate2.Name = "textDate2";
			this.textDate2.PasswordChar = ((char)(resources.GetObject("textDate2.PasswordChar")));
			this.textDate2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textDate2.RightToLeft")));
			this.textDate2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textDate2.ScrollBars")));
			this.textDate2.Size = ((System.Drawing.Size)(resources.GetObject("textDate2.Size")));
			this.textDate2.TabIndex = ((int)(resources.GetObject("textDate2.TabIndex")));
			this.textDate2.Text = resources.GetString("textDate2.Text");
			this.textDate2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textDate2.TextAlign")));
			this.textDate2.Visible = ((bool)(resources.GetObject("textDate2.Visible")));
			this.textDate2.WordWrap = ((bool)(resources.GetObject("textDate2.WordWrap")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
			this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// radioUnaidedAided
			// 
			this.radioUnaidedAided.AccessibleDescription = resources.GetString("radioUnaidedAided.AccessibleDescription");
			this.radioUnaidedAided.AccessibleName = resources.GetString("radioUnaidedAided.AccessibleName");
			this.radioUnaidedAided.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioUnaidedAided.Anchor")));
			this.radioUnaidedAided.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioUnaidedAided.Appearance")));
			this.radioUnaidedAided.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioUnaidedAided.BackgroundImage")));
			this.radioUnaidedAided.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioUnaidedAided.CheckAlign")));
			this.radioUnaidedAided.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioUnaidedAided.Dock")));
			this.radioUnaidedAided.Enabled = ((bool)(resources.GetObject("radioUnaidedAided.Enabled")));
			this.radioUnaidedAided.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioUnaidedAided.FlatStyle")));
			this.radioUnaidedAided.Font = ((System.Drawing.Font)(resources.GetObject("radioUnaidedAided.Font")));
			this.radioUnaidedAided.Image = ((System.Drawing.Image)(resources.GetObject("radioUnaidedAided.Image")));
			this.radioUnaidedAided.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioUnaidedAided.ImageAlign")));
			this.radioUnaidedAided.ImageIndex = ((int)(resources.GetObject("radioUnaidedAided.ImageIndex")));
			this.radioUnaidedAided.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioUnaidedAided.ImeMode")));
			this.radioUnaidedAided.Location = ((System.Drawing.Point)(resources.GetObject("radioUnaidedAided.Location")));
			this.radioUnaidedAided.Name = "radioUnaidedAided";
			this.radioUnaidedAided.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioUnaidedAided.RightToLeft")));
			this.radioUnaidedAided.Size = ((System.Drawing.Size)(resources.GetObject("radioUnaidedAided.Size")));
			this.radioUnaidedAided.TabIndex = ((int)(resources.GetObject("radioUnaidedAided.TabIndex")));
			this.radioUnaidedAided.Text = resources.GetString("radioUnaidedAided.Text");
			this.radioUnaidedAided.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioUnaidedAided.TextAlign")));
			this.radioUnaidedAided.Visible = ((bool)(resources.GetObject("radioUnaidedAided.Visible")));
			// 
			// radioHearingAids
			// 
			this.radioHearingAids.AccessibleDescription = resources.GetString("radioHearingAids.AccessibleDescription");
			this.radioHearingAids.AccessibleName = resources.GetString("radioHearingAids.AccessibleName");
			this.radioHearingAids.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioHearingAids.Anchor")));
			this.radioHearingAids.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioHearingAids.Appearance")));
			this.radioHearingAids.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioHearingAids.BackgroundImage")));
			this.radioHearingAids.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioHearingAids.CheckAlign")));
			this.radioHearingAids.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioHearingAids.Dock")));
			this.radioHearingAids.Enabled = ((bool)(resources.GetObject("radioHearingAids.Enabled")));
			this.radioHearingAids.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioHearingAids.FlatStyle")));
			this.radioHearingAids.Font = ((System.Drawing.Font)(resources.GetObject("radioHearingAids.Font")));
			this.radioHearingAids.Image = ((System.Drawing.Image)(resources.GetObject("radioHearingAids.Image")));
			this.radioHearingAids.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioHearingAids.ImageAlign")));
			this.radioHearingAids.ImageIndex = ((int)(resources.GetObject("radioHearingAids.ImageIndex")));
			this.radioHearingAids.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioHearingAids.ImeMode")));
			this.radioHearingAids.Location = ((System.Drawing.Point)(resources.GetObject("radioHearingAids.Location")));
			this.radioHearingAids.Name = "radioHearingAids";
			this.radioHearingAids.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioHearingAids.RightToLeft")));
			this.radioHearingAids.Size = ((System.Drawing.Size)(resources.GetObject("radioHearingAids.Size")));
			this.radioHearingAids.TabIndex = ((int)(resources.GetObject("radioHearingAids.TabIndex")));
			this.radioHearingAids.Text = resources.GetString("radioHearingAids.Text");
			this.radioHearingAids.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioHearingAids.TextAlign")));
			this.radioHearingAids.Visible = ((bool)(resources.GetObject("radioHearingAids.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.radioHearingAids);
			this.groupBox1.Controls.Add(this.radioUnaidedAided);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.buttonLinear);
			this.groupBox3.Controls.Add(this.buttonYoung);
			this.groupBox3.Controls.Add(this.buttonElderly);
			this.groupBox3.Controls.Add(this.buttonWDRC);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// buttonWDRC
			// 
			this.buttonWDRC.AccessibleDescription = resources.GetString("buttonWDRC.AccessibleDescription");
			this.buttonWDRC.AccessibleName = resources.GetString("buttonWDRC.AccessibleName");
			this.buttonWDRC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonWDRC.Anchor")));
			this.buttonWDRC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonWDRC.BackgroundImage")));
			this.buttonWDRC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonWDRC.Dock")));
			this.buttonWDRC.Enabled = ((bool)(resources.GetObject("buttonWDRC.Enabled")));
			this.buttonWDRC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonWDRC.FlatStyle")));
			this.buttonWDRC.Font = ((System.Drawing.Font)(resources.GetObject("buttonWDRC.Font")));
			this.buttonWDRC.Image = ((System.Drawing.Image)(resources.GetObject("buttonWDRC.Image")));
			this.buttonWDRC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonWDRC.ImageAlign")));
			this.buttonWDRC.ImageIndex = ((int)(resources.GetObject("buttonWDRC.ImageIndex")));
			this.buttonWDRC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonWDRC.ImeMode")));
			this.buttonWDRC.Location = ((System.Drawing.Point)(resources.GetObject("buttonWDRC.Location")));
			this.buttonWDRC.Name = "buttonWDRC";
			this.buttonWDRC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonWDRC.RightToLeft")));
			this.buttonWDRC.Size = ((System.Drawing.Size)(resources.GetObject("buttonWDRC.Size")));
			this.buttonWDRC.TabIndex = ((int)(resources.GetObject("buttonWDRC.TabIndex")));
			this.buttonWDRC.Text = resources.GetString("buttonWDRC.Text");
			this.buttonWDRC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonWDRC.TextAlign")));
			this.buttonWDRC.Visible = ((bool)(resources.GetObject("buttonWDRC.Visible")));
			this.buttonWDRC.Click += new System.EventHandler(this.buttonWDRC_Click);
			// 
			// labelUnaidedTable
			// 
			this.labelUnaidedTable.AccessibleDescription = resources.GetString("labelUnaidedTable.AccessibleDescription");
			this.labelUnaidedTable.AccessibleName = resources.GetString("labelUnaidedTable.AccessibleName");
			this.labelUnaidedTable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelUnaidedTable.Anchor")));
			this.labelUnaidedTable.AutoSize = ((bool)(resources.GetObject("labelUnaidedTable.AutoSize")));
			this.labelUnaidedTable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelUnaidedTable.Dock")));
			this.labelUnaidedTable.Enabled = ((bool)(resources.GetObject("labelUnaidedTable.Enabled")));
			this.labelUnaidedTable.Font = ((System.Drawing.Font)(resources.GetObject("labelUnaidedTable.Font")));
			this.labelUnaidedTable.Image = ((System.Drawing.Image)(resources.GetObject("labelUnaidedTable.Image")));
			this.labelUnaidedTable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUnaidedTable.ImageAlign")));
			this.labelUnaidedTable.ImageIndex = ((int)(resources.GetObject("labelUnaidedTable.ImageIndex")));
			this.labelUnaidedTable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelUnaidedTable.ImeMode")));
			this.labelUnaidedTable.Location = ((System.Drawing.Point)(resources.GetObject("labelUnaidedTable.Location")));
			this.labelUnaidedTable.Name = "labelUnaidedTable";
			this.labelUnaidedTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelUnaidedTable.RightToLeft")));
			this.labelUnaidedTable.Size = ((System.Drawing.Size)(resources.GetObject("labelUnaidedTable.Size")));
			this.labelUnaidedTable.TabIndex = ((int)(resources.GetObject("labelUnaidedTable.TabIndex")));
			this.labelUnaidedTable.Text = resources.GetString("labelUnaidedTable.Text");
			this.labelUnaidedTable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUnaidedTable.TextAlign")));
			this.labelUnaidedTable.Visible = ((bool)(resources.GetObject("labelUnaidedTable.Visible")));
			// 
			// labelAidedTable
			// 
			this.labelAidedTable.AccessibleDescription = resources.GetString("labelAidedTable.AccessibleDescription");
			this.labelAidedTable.AccessibleName = resources.GetString("labelAidedTable.AccessibleName");
			this.labelAidedTable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelAidedTable.Anchor")));
			this.labelAidedTable.AutoSize = ((bool)(resources.GetObject("labelAidedTable.AutoSize")));
			this.labelAidedTable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelAidedTable.Dock")));
			this.labelAidedTable.Enabled = ((bool)(resources.GetObject("labelAidedTable.Enabled")));
			this.labelAidedTable.Font = ((System.Drawing.Font)(resources.GetObject("labelAidedTable.Font")));
			this.labelAidedTable.Image = ((System.Drawing.Image)(resources.GetObject("labelAidedTable.Image")));
			this.labelAidedTable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAidedTable.ImageAlign")));
			this.labelAidedTable.ImageIndex = ((int)(resources.GetObject("labelAidedTable.ImageIndex")));
			this.labelAidedTable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelAidedTable.ImeMode")));
			this.labelAidedTable.Location = ((System.Drawing.Point)(resources.GetObject("labelAidedTable.Location")));
			this.labelAidedTable.Name = "labelAidedTable";
			this.labelAidedTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelAidedTable.RightToLeft")));
			this.labelAidedTable.Size = ((System.Drawing.Size)(resources.GetObject("labelAidedTable.Size")));
			this.labelAidedTable.TabIndex = ((int)(resources.GetObject("labelAidedTable.TabIndex")));
			this.labelAidedTable.Text = resources.GetString("labelAidedTable.Text");
			this.labelAidedTable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAidedTable.TextAlign")));
			this.labelAidedTable.Visible = ((bool)(resources.GetObject("labelAidedTable.Visible")));
			// 
			// labelNormType
			// 
			this.labelNormType.AccessibleDescription = resources.GetString("labelNormType.AccessibleDescription");
			this.labelNormType.AccessibleName = resources.GetString("labelNormType.AccessibleName");
			this.labelNormType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNormType.Anchor")));
			this.labelNormType.AutoSize = ((bool)(resources.GetObject("labelNormType.AutoSize")));
			this.labelNormType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNormType.Dock")));
			this.labelNormType.Enabled = ((bool)(resources.GetObject("labelNormType.Enabled")));
			this.labelNormType.Font = ((System.Drawing.Font)(resources.GetObject("labelNormType.Font")));
			this.labelNormType.Image = ((System.Drawing.Image)(resources.GetObject("labelNormType.Image")));
			this.labelNormType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNormType.ImageAlign")));
			this.labelNormType.ImageIndex = ((int)(resources.GetObject("labelNormType.ImageIndex")));
			this.labelNormType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNormType.ImeMode")));
			this.labelNormType.Location = ((System.Drawing.Point)(resources.GetObject("labelNormType.Location")));
			this.labelNormType.Name = "labelNormType";
			this.labelNormType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNormType.RightToLeft")));
			this.labelNormType.Size = ((System.Drawing.Size)(resources.GetObject("labelNormType.Size")));
			this.labelNormType.TabIndex = ((int)(resources.GetObject("labelNormType.TabIndex")));
			this.labelNormType.Text = resources.GetString("labelNormType.Text");
			this.labelNormType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNormType.TextAlign")));
			this.labelNormType.Visible = ((bool)(resources.GetObject("labelNormType.Visible")));
			// 
			// textCopyright
			// 
			this.textCopyright.AccessibleDescription = resources.GetString("textCopyright.AccessibleDescription");
			this.textCopyright.AccessibleName = resources.GetString("textCopyright.AccessibleName");
			this.textCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textCopyright.Anchor")));
			this.textCopyright.AutoSize = ((bool)(resources.GetObject("textCopyright.AutoSize")));
			this.textCopyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textCopyright.Dock")));
			this.textCopyright.Enabled = ((bool)(resources.GetObject("textCopyright.Enabled")));
			this.textCopyright.Font = ((System.Drawing.Font)(resources.GetObject("textCopyright.Font")));
			this.textCopyright.Image = ((System.Drawing.Image)(resources.GetObject("textCopyright.Image")));
			this.textCopyright.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("textCopyright.ImageAlign")));
			this.textCopyright.ImageIndex = ((int)(resources.GetObject("textCopyright.ImageIndex")));
			this.textCopyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textCopyright.ImeMode")));
			this.textCopyright.Location = ((System.Drawing.Point)(resources.GetObject("textCopyright.Location")));
			this.textCopyright.Name = "textCopyright";
			this.textCopyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textCopyright.RightToLeft")));
			this.textCopyright.Size = ((System.Drawing.Size)(resources.GetObject("textCopyright.Size")));
			this.textCopyright.TabIndex = ((int)(resources.GetObject("textCopyright.TabIndex")));
			this.textCopyright.Text = resources.GetString("textCopyright.Text");
			this.textCopyright.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("textCopyright.TextAlign")));
			this.textCopyright.Visible = ((bool)(resources.GetObject("textCopyright.Visible")));
			// 
			// textNormDisclaimer
			// 
			this.textNormDisclaimer.AccessibleDescription = resources.GetString("textNormDisclaimer.AccessibleDescription");
			this.textNormDisclaimer.AccessibleName = resources.GetString("textNormDisclaimer.AccessibleName");
			this.textNormDisclaimer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textNormDisclaimer.Anchor")));
			this.textNormDisclaimer.AutoSize = ((bool)(resources.GetObject("textNormDisclaimer.AutoSize")));
			this.textNormDisclaimer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textNormDisclaimer.Dock")));
			this.textNormDisclaimer.Enabled = ((bool)(resources.GetObject("textNormDisclaimer.Enabled")));
			this.textNormDisclaimer.Font = ((System.Drawing.Font)(resources.GetObject("textNormDisclaimer.Font")));
			this.textNormDisclaimer.Image = ((System.Drawing.Image)(resources.GetObject("textNormDisclaimer.Image")));
			this.textNormDisclaimer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("textNormDisclaimer.ImageAlign")));
			this.textNormDisclaimer.ImageIndex = ((int)(resources.GetObject("textNormDisclaimer.ImageIndex")));
			this.textNormDisclaimer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textNormDisclaimer.ImeMode")));
			this.textNormDisclaimer.Location = ((System.Drawing.Point)(resources.GetObject("textNormDisclaimer.Location")));
			this.textNormDisclaimer.Name = "textNormDisclaimer";
			this.textNormDisclaimer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textNormDisclaimer.RightToLeft")));
			this.textNormDisclaimer.Size = ((System.Drawing.Size)(resources.GetObject("textNormDisclaimer.Size")));
			this.textNormDisclaimer.TabIndex = ((int)(resources.GetObject("textNormDisclaimer.TabIndex")));
			this.textNormDisclaimer.Text = resources.GetString("textNormDisclaimer.Text");
			this.textNormDisclaimer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("textNormDisclaimer.TextAlign")));
			this.textNormDisclaimer.Visible = ((bool)(resources.GetObject("textNormDisclaimer.Visible")));
			// 
			// MainControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.textNormDisclaimer);
			this.Controls.Add(this.textCopyright);
			this.Controls.Add(this.labelNormType);
			this.Controls.Add(this.tableAided);
			this.Controls.Add(this.tableBenefit);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.textBirthDate);
			this.Controls.Add(this.textAudiologist);
			this.Controls.Add(this.textDate1);
			this.Controls.Add(this.textDate2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelUnaidedTable);
			this.Controls.Add(this.labelAidedTable);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.zedUnaidedScore);
			this.Controls.Add(this.zedUnaidedResponses);
			this.Controls.Add(this.zedAidedScore);
			this.Controls.Add(this.zedAidedResponses);
			this.Controls.Add(this.zedSubscaleScores);
			this.Controls.Add(this.zedBenefit);
			this.Controls.Add(this.tableUnaided);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MainControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Assigns text for the different Gui controls
		private void InitializeText()
		{
			// A separate manager over the designer resources is created here because cultureInfo
			// must be passed to every lookup.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainControl));
			this.buttonWDRC.Text = resources.GetString("buttonWDRC.Text", cultureInfo);
			this.buttonLinear.Text = resources.GetString("buttonLinear.Text", cultureInfo);
			this.buttonYoung.Text = resources.GetString("buttonYoung.Text", cultureInfo);
			this.buttonElderly.Text = resources.GetString("buttonElderly.Text", cultureInfo);
			this.textName.Text = resources.GetString("textName.Text", cultureInfo);
			this.textBirthDate.Text = resources.GetString("textBirthDate.Text", cultureInfo);
			this.textAudiologist.Text = resources.GetString("textAudiologist.Text", cultureInfo);
			this.textDate1.Text = resources.GetString("textDate1.Text", cultureInfo);
			this.textDate2.Text = resources.GetString("textDate2.Text", cultureInfo);
			this.label1.Text = resources.GetString("label1.Text", cultureInfo);
			this.label2.Text = resources.GetString("label2.Text", cultureInfo);
			this.label3.Text = resources.GetString("label3.Text", cultureInfo);
			this.label4.Text = resources.GetString("label4.Text", cultureInfo);
			this.label5.Text = resources.GetString("label5.Text", cultureInfo);
			this.radioUnaidedAided.Text = resources.GetString("radioUnaidedAided.Text", cultureInfo);
			this.radioHearingAids.Text = resources.GetString("radioHearingAids.Text", cultureInfo);
			this.groupBox1.Text = resources.GetString("groupBox1.Text", cultureInfo);
			this.groupBox3.Text = resources.GetString("groupBox3.Text", cultureInfo);
			this.labelUnaidedTable.Text = resources.GetString("labelUnaidedTable.Text", cultureInfo);
			this.labelAidedTable.Text = resources.GetString("labelAidedTable.Text", cultureInfo);
			// The norm label first gets the shared text for the non-WDRC norms; the constructor
			// then replaces it with the WDRC text.
			this.labelNormType.Text = resources.GetString("strNormStandardOthers", cultureInfo);
			this.textCopyright.Text =  resources.GetString("textCopyright.Text", cultureInfo);
			this.textNormDisclaimer.Text = resources.GetString("textNormDisclaimer.Text", cultureInfo);


		}
		public string AddInName
		{ 
			// The add-in name follows the thread culture, not the culture passed to the
			// constructor.
			get { return this.m_ResourceManager.GetString("strAddinName", Thread.CurrentThread.CurrentCulture); } 
		}
		
		/// <summary>
		/// Both flags are constant: the add-in always needs the questionnaire XML and can always
		/// produce analysis XML through GeneratedData.
		/// </summary>
		public bool NeedQuestionnaireData
		{
			get {return true;}
		}
		
		public bool CanGenerateData
		{
			get {return true; }
		}
		
		/// <summary>
		/// Setting the data only stores it in the analyzer. Nothing is recomputed until UpdateData
		/// or GeneratedData calls Analyze.
		/// </summary>
		public string QuestionnaireData
		{

			set 
			{
				this.theAphabAnalyzer.XmlData = value; 
			}
			get
			{
				return this.theAphabAnalyzer.XmlData;
			}
		}

		
		public void UpdateData()
		{
			// The analysis must run before the header and graphs read from the analyzer; otherwise
			// they would show results from the previous data.
			this.theAphabAnalyzer.Analyze();
			UpdateHeaderAndGraphText();
			// Graphs are built with a fresh Graphics object because AxisChange needs one to
			// measure text; it is disposed once they are built.
			using (Graphics g = CreateGraphics())
				UpdateGraphs(g);
			// Passing true repaints the child controls too, so the rebuilt graphs and tables are
			// drawn.
			this.Invalidate(true);
		}
		
		public string GeneratedData
		{
		    get
			{
				// The analysis is run again on every read so the XML always reflects the current
				// questionnaire data.
				theAphabAnalyzer.Analyze();
			    return theAphabAnalyzer.GetAnalysisXml();
			}	
		}
		
		/// <summary>
		/// This is the screen interface's copy. The print interface's setter writes here as well as
		/// into the print handler.
		/// </summary>
		ModuleServer.ModuleServerClass IQuestionnaireAddIn.NoahModuleServer
		{
			get
			{
				return this.noahModuleServer;
			}
			set 
			{
				this.noahModuleServer = value;
			}
		}
		/// <summary>
		/// Only the reference is stored. UpdateHeaderAndGraphText and LoadNoahValue read from it
		/// later.
		/// </summary>
		void IQuestionnaireAddIn.SetDictionary(SortedList dictionary)
		{
			this.dictionary = dictionary;
		}
		/// <summary>
		/// Fills the header fields from the client record and the XML. It then sets the mode names,
		/// benefit titles and table captions that the graph builders read, according to the
		/// hearing-aid flag and the selected norm.
		/// </summary>
		private void UpdateHeaderAndGraphText()
		{

			// The same key is read for print header slot 6, where it comes from the print
			// handler's translations instead.
			String textId = "TextString93";
         
			textCopyright.Text = (String)(dictionary[textId]);
			
			// The norm disclaimer is set only when the culture is not the default locale ID;
			// otherwise the designer text stays.
			if(this.cultureInfo.LCID != 1033)
			{
				textNormDisclaimer.Text = m_ResourceManager.GetString("strNormDisclaimer",cultureInfo);
			}

			// Name and birth date come from the module server's current client; the audiologist
			// and the two dates come from the XML.
			this.textName.Text = LoadNoahValue("Name");
			this.textAudiologist.Text = QueryInformationXml(idAudiologist);
			this.textBirthDate.Text = LoadNoahValue("DateOfBirth");

			this.textDate1.Text = QueryInformationXml(idDate1);
			this.textDate2.Text = QueryInformationXml(idDate2);

			// The hearing-aid flag is compared as text, ignoring case. Any value other than
			// "True", including a missing one, selects the unaided/aided comparison.
			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				this.radioHearingAids.Checked = true;

				// An absent element gives an empty string from QueryXml, so it is handled the same
				// as an empty name.
				string hearingAid1 = QueryInformationXml(idHearingAid1);
				string hearingAid2 = QueryInformationXml(idHearingAid2);

				// When neither aid has a name, the generic aid labels are used and the radio text
				// is not changed to an aid pair.
				if( (hearingAid1.Length == 0) &&
					(hearingAid2.Length == 0))
				{
					this.radioHearingAids.Text = m_ResourceManager.GetString("strHearingAids",cultureInfo);
					this.strPatientScoreMode1 = m_ResourceManager.GetString("strHearingAid1",cultureInfo);
					this.strPatientScoreMode2 = m_ResourceManager.GetString("strHearingAid2",cultureInfo);
				}
				else
				{
					// Each aid is handled separately, so a named first aid can appear beside the
					// generic label for the second, and the reverse.
					if(hearingAid1.Length == 0)
					{
						hearingAid1 = m_ResourceManager.GetString("strHearingAid1",cultureInfo);
						this.strPatientScoreMode1 = hearingAid1;
					}
					else
					{
						this.strPatientScoreMode1 = FormatString(hearingAid1);

					}
					if(hearingAid2.Length == 0)
					{
						hearingAid2 = m_ResourceManager.GetString("strHearingAid2",cultureInfo);
						this.strPatientScoreMode2 = hearingAid2;
					}
					else
					{
						this.strPatientScoreMode2 = FormatString(hearingAid2);
					}

					// The radio button shows full names, but the graph titles use the shortened
					// ones.
					this.radioHearingAids.Text = hearingAid1 + " / " + hearingAid2;

				}
				
				// In the two-aid mode the benefit graph shows a difference between the aids. Its
				// points are marked with the strTableD letter instead of the benefit letter.
				this.benefitLetter = m_ResourceManager.GetString("strTableD",cultureInfo);
				this.benefitPaneTitle = m_ResourceManager.GetString("strDifference",cultureInfo);
				// The X title has two lines: the subscale caption, then the letter and the
				// difference caption joined by " - ".
				this.benefitPaneXTitle = m_ResourceManager.GetString("strSubscales",cultureInfo) + "\n" + benefitLetter + " - " + m_ResourceManager.GetString("strDifference",cultureInfo);
				this.benefitPaneYTitle = m_ResourceManager.GetString("strDifferenceScores",cultureInfo);

				// The table captions depend on both the test mode and the norm, so they are set
				// here as well as in the norm button handlers.
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC) 
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCWearers",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCWearers",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Young)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToYoungHearingAid",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToYoungHearingAid",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Elderly)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyHearingAid",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyHearingAid",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Linear)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToRegularWearers",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToRegularWearers",cultureInfo);
				}
			}
			else 
			{
				// Without the flag the radio text is reset to the generic caption, so aid names
				// from earlier data do not remain on screen.
				this.radioUnaidedAided.Checked = true;
				this.radioHearingAids.Text = m_ResourceManager.GetString("strHearingAids",cultureInfo);
				this.strPatientScoreMode1 = m_ResourceManager.GetString("strModeUNAIDED",cultureInfo);
				this.strPatientScoreMode2 = m_ResourceManager.GetString("strModeAIDED",cultureInfo);
				// The benefit letter, titles and captions below are the unaided/aided versions of
				// those set in the branch above.
				this.benefitLetter = m_ResourceManager.GetString("strTableB",cultureInfo);
				this.benefitPaneTitle = m_ResourceManager.GetString("strBenefit",cultureInfo);
				this.benefitPaneXTitle = m_ResourceManager.GetString("strSubscales",cultureInfo) + "\n" + benefitLetter + " - " + m_ResourceManager.GetString("strBenefit",cultureInfo) ;
				this.benefitPaneYTitle = m_ResourceManager.GetString("strBenefitScores",cultureInfo);

				if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC) 
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCUnaided",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCAided",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Young)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToYoungUnAidedAided",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToYoungUnAidedAided",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Elderly)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyUnAidedAided",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyUnAidedAided",cultureInfo);
				}
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.Linear)
				{
					this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToLinearUnaided",cultureInfo);
					this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToLinearAided",cultureInfo);
				}
				
			}
		}

		private string FormatString(string strToFormat)
		{

			// Names longer than 14 characters are cut to 11 and followed by "..", so a
			// 15-character name becomes 13 characters.
			if (strToFormat.Length > 14)
			{
				return strToFormat.Substring(0,11)+"..";
			}
			else
			{
				return strToFormat;
			}
			

		}


		private string FormatBenefitTableString(string strToFormat)
		{

			// Benefit-table names longer than 10 characters are cut to 8 and followed by "..", to
			// fit the narrower column.
			if (strToFormat.Length > 10)
			{
				// For example, a 12-character name comes out as 10 characters: its first 8
				// followed by "..".
				return strToFormat.Substring(0,8)+"..";
			}
			else
			{
				return strToFormat;
			}
			

		}






		/// <summary>
		/// Returns a client field for a query key. Any key other than "Name" and "DateOfBirth"
		/// falls through to the empty result.
		/// </summary>
		string LoadNoahValue(string query)
		{

			string retVal = "";

			switch(query)
			{

				case "Name" :
					// noahModuleServer must be set before this runs, because only CurrentClient is
					// checked for null.
					if(noahModuleServer.CurrentClient != null)
					{
						// The name is shown only when both the first and the last name are
						// present; otherwise the field stays empty.
						if((noahModuleServer.CurrentClient.FirstName.Length > 0) && (noahModuleServer.CurrentClient.LastName.Length > 0))
						{
							retVal = noahModuleServer.CurrentClient.FirstName + " ";
							retVal += noahModuleServer.CurrentClient.LastName;
						}
					}

					return retVal;

				case "DateOfBirth" :
					if(noahModuleServer.CurrentClient != null)
					{
						DateTime birthDate = noahModuleServer.CurrentClient.BirthDate;

						// This particular birth date is treated as the client having no birth
						// date, so the field is left blank.
						if((birthDate.Day == 30)  && (birthDate.Month == 12) && (birthDate.Year == 1899))
						{
							retVal = "";
						}
						else
						{

							// The date text is built from the screen dictionary, so the dictionary
							// must be set before the header is filled.
							QuestionnaireDate questionnaireDate = new QuestionnaireDate(dictionary);

							retVal = questionnaireDate.ConstructDate(birthDate.Day,birthDate.Month,birthDate.Year);

						}
					}

					return retVal;


				
					
			}
			return retVal;
		}
		




		/// <summary>
		/// Reads the Value attribute of an Information element. Callers treat the empty result as
		/// not answered.
		/// </summary>
		private string QueryInformationXml(string id)
		{
			return QueryXml("Information", id);
		}



		private string QueryXml(string elementName, string id)
		{

			// The pattern returns the Value attribute of the first element with the given name and
			// Id, or an empty string when there is none. The lazy group stops at the first closing
			// quote.
			string queryString = elementName + "\\sId=\"" + id + "\"\\sValue=\"(.*?)\"";

			// The pattern requires Id before Value, with one whitespace character before each,
			// matching the attribute layout the analyzer's XML is searched for.
			Regex reg = new Regex(queryString);
			MatchCollection matches = reg.Matches(this.theAphabAnalyzer.XmlData);
			foreach (Match match in matches) 
			{

				// Group 1 is the captured value. The loop returns on the first match, so a later
				// element with the same Id is ignored.
				return match.Groups["1"].Value;

			}

			return "";

		}


		private string GetAdditionalAnswerXml(string strId)
		{

			// The Id is matched as a prefix, so this returns the full Id of the first answer under
			// that question, for example an Id starting with "Q25".
			string queryString = "Answer\\sId=\"(" + strId + ".*?)\"";

			// The search runs over the analyzer's stored XML, the same text that QuestionnaireData
			// returns.
			Regex reg = new Regex(queryString);
			MatchCollection matches = reg.Matches(this.theAphabAnalyzer.XmlData);
			foreach (Match match in matches) 
			{

				return match.Groups["1"].Value;

			}

			return "";


			
		}
		
		/// <summary>
		/// Exactly one norm button is highlighted at a time; the others are reset to the normal
		/// control color.
		/// </summary>
		private void SetButtonColor(System.Windows.Forms.Button button) 
		{ 

			// Every norm button is listed here. A new norm button must be added to this array, or
			// it keeps its highlight when another button is chosen.
			Button[] buttons = new Button[]{
											 this.buttonWDRC,
											 this.buttonElderly,
											 this.buttonLinear,
											 this.buttonYoung
										   };

			foreach(Button b in buttons)
			{
				if(b == button)
				{
					b.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HighlightText);
				}
				else
				{
					b.BackColor = Color.FromKnownColor(KnownColor.Control);

				}
			}
		}

		#region Event Handlers
		private void buttonLinear_Click(object sender, System.EventArgs e)
		{
			// The sender is cast to Button, so this handler must only be wired to a button.
			SetButtonColor((System.Windows.Forms.Button)sender);
			// The norm is stored before the graphs are rebuilt, because UpdateGraphs and the table
			// builders read currentSelectedNorm.
			this.currentSelectedNorm = AphabAnalyzer.Norm.Linear;
			
			// Graphs are rebuilt first, then the captions are updated for the current test mode.
			// The same steps are repeated in each norm handler.
			using (Graphics g = this.CreateGraphics())
				UpdateGraphs(g);

			// The flag is read again from the XML rather than from the radio button, matching how
			// UpdateHeaderAndGraphText decides.
			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToRegularWearers",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToRegularWearers",cultureInfo);
			}
			else
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToLinearUnaided",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToLinearAided",cultureInfo);
			}
			this.labelNormType.Text = m_ResourceManager.GetString("strNormStandardOthers",cultureInfo);
			this.Invalidate(true);
		}

		private void buttonYoung_Click(object sender, System.EventArgs e)
		{
			SetButtonColor((System.Windows.Forms.Button)sender);
			this.currentSelectedNorm = AphabAnalyzer.Norm.Young;
			
			using (Graphics g = this.CreateGraphics())
				UpdateGraphs(g);

			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToYoungHearingAid",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToYoungHearingAid",cultureInfo);
			}
			else
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToYoungUnAidedAided",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToYoungUnAidedAided",cultureInfo);
			}
			this.labelNormType.Text = m_ResourceManager.GetString("strNormStandardOthers",cultureInfo);
			this.Invalidate(true);
		}

		private void buttonElderly_Click(object sender, System.EventArgs e)
		{
			SetButtonColor((System.Windows.Forms.Button)sender);
			this.currentSelectedNorm = AphabAnalyzer.Norm.Elderly;
			
			using (Graphics g = this.CreateGraphics())
				UpdateGraphs(g);

			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyHearingAid",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyHearingAid",cultureInfo);
			}
			else
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyUnAidedAided",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToElderlyUnAidedAided",cultureInfo);
			}
			this.labelNormType.Text = m_ResourceManager.GetString("strNormStandardOthers",cultureInfo);
			this.Invalidate(true);
		}

		private void buttonWDRC_Click(object sender, System.EventArgs e)
		{
			SetButtonColor((System.Windows.Forms.Button)sender);
			this.currentSelectedNorm = AphabAnalyzer.Norm.WDRC;
			
			using (Graphics g = this.CreateGraphics())
				UpdateGraphs(g);

			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCWearers",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCWearers",cultureInfo);
			}
			else
			{
				this.labelUnaidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCUnaided",cultureInfo);
				this.labelAidedTable.Text = m_ResourceManager.GetString("strComparedToWDRCAided",cultureInfo);
			}
			// Only WDRC shows its own norm-standard text; the other three norms share one text.
			this.labelNormType.Text = m_ResourceManager.GetString("strNormStandardWDRC",cultureInfo);
			this.Invalidate(true);
		}
		#endregion

		/// <summary>
		/// Reads through the print handler's module server, which is filled by the print
		/// interface's setter.
		/// </summary>
		private string GetNameFromModuleServer()
		{
			string retVal = "";

			if(this.printHandler.NoahModuleServer.CurrentClient != null)
			{
				// Unlike the on-screen name, the printed name uses whichever parts are not null,
				// so a single name still prints.
				if(this.printHandler.NoahModuleServer.CurrentClient.FirstName != null) 
				{
					retVal = this.printHandler.NoahModuleServer.CurrentClient.FirstName + " ";
				}
				if(this.printHandler.NoahModuleServer.CurrentClient.LastName != null) 
				{
					retVal += this.printHandler.NoahModuleServer.CurrentClient.LastName;
				}

			}

			return retVal;
		}

		private string GetBirthDateFromModuleServer()
		{
			string retVal = "";

			if(this.printHandler.NoahModuleServer.CurrentClient != null)
			{
				DateTime birthDate = this.printHandler.NoahModuleServer.CurrentClient.BirthDate;

				// The same sentinel birth date as on screen is printed as blank. Here the date is
				// built from the print handler's texts, not the screen dictionary.
				if((birthDate.Day == 30)  && (birthDate.Month == 12) && (birthDate.Year == 1899))
				{
					retVal = "";
				}
				else
				{

					QuestionnaireDate questionnaireDate = new QuestionnaireDate(printHandler.TranslatedTexts);

					retVal = questionnaireDate.ConstructDate(birthDate.Day,birthDate.Month,birthDate.Year);

				}


			}

			return retVal;
		}

		/// <summary>
		/// The printed date is today's date, built with the print handler's texts, not a date taken
		/// from the questionnaire.
		/// </summary>
		private string GetDate()
		{
			DateTime todayTime= DateTime.Now;
			QuestionnaireDate questionnaireDate = new QuestionnaireDate(printHandler.TranslatedTexts);

			return questionnaireDate.ConstructDate(todayTime.Day,todayTime.Month,todayTime.Year);
		
		}

		#region Text Ids for XML to text conversion

		/// <summary>
		/// Maps the answer Id found for the experience question to a text key. An unknown or empty
		/// Id leaves the key empty, and GetTranslatedText turns that into an empty string.
		/// </summary>
		private string GetTextFromExperienceXml(string strExperienceXml)
		{
			string retVal = "";
			string textId = "";

			switch(strExperienceXml)
			{
					
				case "Q25.A1.A" :
					textId = "TextString60";
					break;
				case "Q25.A1.B" :
					textId = "TextString61";
					break;
				case "Q25.A1.C" :
					textId = "TextString62";
					break;
				case "Q25.A1.D" :
					textId = "TextString63";
					break;
				case "Q25.A1.E" :
					textId = "TextString64";
					break;


			}

			retVal = GetTranslatedText(textId);

			return retVal;

		}

		/// <summary>
		/// Works like the experience mapping, but for the five answers of the use question.
		/// </summary>
		private string GetTextFromUseXml(string strUseXml)
	
			{
			string retVal = "";
			string textId = "";

			switch(strUseXml)
			{
			
				case "Q26.A1.A" :
					textId = "TextString65";
					break;
				case "Q26.A1.B" :
					textId = "TextString66";
					break;
				case "Q26.A1.C" :
					textId = "TextString67";
					break;
				case "Q26.A1.D" :
					textId = "TextString68";
					break;
				case "Q26.A1.E" :
					textId = "TextString69";
					break;


			}

			retVal = GetTranslatedText(textId);

			return retVal;

		}

		#endregion



		// - Returns the translation for a particular translation id 
		private string GetTranslatedText(string id)
		{
			// An empty id means the answer did not match any known option, and it yields an empty
			// string. A non-empty id must be a key in the print handler's translations.
			if(id != "") 
			{
				SortedList translations = printHandler.TranslatedTexts;
				// IndexOfKey gives the key's position in the sorted list, and GetByIndex reads the
				// value at that position.
				int index = translations.IndexOfKey(id);
				return (string)translations.GetByIndex(index);
			}
			return "";
		}

		//  - Updates the printing Header
		public void UpdatePrintingHeader(Label[] header)
		{
			// 0 Datum
			// 1 Name
			// 2 Birthday
			// 3 Xperience
			// 4 Test Condition
			// 5 Form
			// 6 Heading
			// 7 Notes/Remarks
			// 8 Note about the norm used
			// 9 Disclaimer for other norm table used


			header[0].Text =   GetDate();            
			// Header slots follow the layout listed above; slot 9 is filled only for non-default
			// cultures.
			header[1].Text =   GetNameFromModuleServer();
			header[2].Text =   GetBirthDateFromModuleServer();
			// The answer Id is found first and then mapped to text, so a question with no answer
			// prints an empty slot.
			string strExperienceId = GetAdditionalAnswerXml(idExperience);
			header[3].Text =   GetTextFromExperienceXml(strExperienceId);
			string strUseId = GetAdditionalAnswerXml(idUse);
			header[4].Text =   GetTextFromUseXml(strUseId);
			header[5].Text =  formId;															 
			header[6].Text =   GetTranslatedText("TextString93");                            
			header[7].Text =   QueryInformationXml(idNotes);									
            // The norm text follows the thread culture through GetNormType, while slot 9 below
            // uses the host culture.
            header[8].Text =   GetNormType;

			// For the default locale ID, slot 9 keeps whatever text the layout already has.
			if(this.cultureInfo.LCID != 1033)
			{
				header[9].Text =   this.m_ResourceManager.GetString("strNormDisclaimer", cultureInfo);
			}
			
			
		}

		/// <summary>
		/// Read for print header slot 8. It changes with the selected norm, so it must be read
		/// after the norm buttons have set it.
		/// </summary>
		public string GetNormType
		{
			get
			{
				// WDRC uses a separate norms text from the other groups.
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC)
				{
					return this.m_ResourceManager.GetString("strNorms2005", Thread.CurrentThread.CurrentCulture);
				}
				else
				{
					return this.m_ResourceManager.GetString("strNorms", Thread.CurrentThread.CurrentCulture);
				}

			}
		}

		/// <summary>
		/// The layout must provide at least four graph slots and one table slot.
		/// </summary>
		public void UpdatePrintingGraphs(ZedGraphControl[] graphs, Table.Table[] tables, Graphics g)
		{
			// The printed graphs are drawn at their layout's size, and ZedGraph 5 scales fonts and
			// symbols by the pane's size alone, so printing uses the screen's base dimension.
			double dimension = 5;

			// Printed graph slots are used in this order: responses, unaided scores, aided scores,
			// benefit.
			ResponseGraph(g, graphs[0], true, true, dimension);                         
			PatientScoreGraph(g, graphs[1], false, true, dimension);
			PatientScoreGraph(g, graphs[2], true,true, dimension);
			BenefitGraph(g, graphs[3],true, dimension);
			// Only the print version of the benefit table is filled here. The patient-score tables
			// and the subscale bar graph are built only on screen.
			BenefitTableForPrint(tables[0]);
		}




		/// <summary>
		/// Rebuilds every on-screen graph and table for the current norm and test mode. It uses the
		/// titles and mode names set by UpdateHeaderAndGraphText, so on a data change that must run
		/// first, as UpdateData does.
		/// </summary>
		public void UpdateGraphs(Graphics g)
		{

			double dimension = 5;

			this.PatientScoreGraph(g, this.zedUnaidedScore, false, false, dimension);
			// Each score graph is followed by its table, so the graph and the table always show
			// the same norm.
			this.PatientScoreTable(false);

			this.PatientScoreGraph(g, this.zedAidedScore,  true, false, dimension);
			this.PatientScoreTable(true);

			this.ResponseGraph(g, this.zedUnaidedResponses , false, false, dimension);
			this.ResponseGraph(g, this.zedAidedResponses, true, false, dimension);

			this.SubscaleScoreGraph(g, this.zedSubscaleScores);

			this.BenefitGraph(g, this.zedBenefit, false, dimension);
			this.BenefitTable(this.tableBenefit);



			// This repaint also covers norm-button clicks, which call this method directly.
			this.Invalidate(true);

		}


		/// <summary>
		/// Builds the on-screen benefit table. The first inner array holds the headings; each of
		/// the other five holds a row name, an item count, the two condition scores and the benefit
		/// or difference.
		/// </summary>
		public void BenefitTable(Table.Table t)
		{
			string[][] tableContent = null;

			string hearingAid1 = QueryInformationXml(idHearingAid1);
			string hearingAid2 = QueryInformationXml(idHearingAid2);

			// An empty aid name falls back to a short table label; a given name is cut to fit the
			// narrow column.
			if(hearingAid1.Length == 0)
			{
				hearingAid1 = m_ResourceManager.GetString("strTableH1",cultureInfo);

			}
			else
			{
				hearingAid1 = FormatBenefitTableString(hearingAid1);

			}
			if(hearingAid2.Length == 0)
			{
				hearingAid2 = m_ResourceManager.GetString("strTableH2",cultureInfo);

			}
			else
			{
				hearingAid2 = FormatBenefitTableString(hearingAid2);

			}
			


			// Only the heading array differs between the two test modes. The five row-name arrays
			// are the same in both.
			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				tableContent = new string[][]{
												 new string[]{"", m_ResourceManager.GetString("strNoOfItems",cultureInfo), hearingAid1,hearingAid2, m_ResourceManager.GetString("strTableD",cultureInfo)},
												 new string[]{m_ResourceManager.GetString("strTableGBL",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableEC",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableRV",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableBN",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableAV",cultureInfo), "","","",""}												 
											 };
			}
			else 
			{
				tableContent = new string[][]{
												 new string[]{"", m_ResourceManager.GetString("strNoOfItems",cultureInfo), m_ResourceManager.GetString("strTableU",cultureInfo),m_ResourceManager.GetString("strTableA",cultureInfo),m_ResourceManager.GetString("strTableB",cultureInfo)},
												 new string[]{m_ResourceManager.GetString("strTableGBL",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableEC",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableRV",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableBN",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableAV",cultureInfo), "","","",""}												 
											 };

			}

			// Both arrays come from the last Analyze call, so UpdateData must have run before this
			// table is built.
			double[,] benefit = theAphabAnalyzer.GetBenefitMatrix();
			double[] items = theAphabAnalyzer.GetNumberOfItems();

			// items holds one count per subscale (EC, RV, BN, AV), so only the four subscale
			// entries receive a count and GBL keeps its blank.
			for(int i = 0; i < AphabAnalyzer.NumberOfSubscales; i++) 
			{
				// The item count is shown out of six per subscale; for example 5 gives "5/6". The
				// count is written into the second slot of each of the four subscale arrays.
				tableContent[i+2][1] = string.Format("{0}/6", items[i]);
			}

			// Row 0 of the benefit matrix is written to tableContent[1], the GBL entry, and rows 1
			// to 4 go to the four subscales. The print version starts at row 1 because its layout
			// has no GBL entry.
			for(int row = 0; row < 5; row++) 
			{
				int nComputed = 0;
				for(int coloumn = 0; coloumn < 3; coloumn++) 
				{
					string s = "-";
					// Matrix columns 0 and 1 hold the two condition scores. A score counts as
					// answered only when it is positive; 0 or less shows "-".
					if(coloumn < 2) 
					{
						if(benefit[coloumn, row] > 0) 
						{
							nComputed++;
							// Fractions are shown as percentages with one decimal; for example
							// 0.352 gives "35.2".
							s = string.Format("{0:0.0}", 100 * benefit[coloumn, row]);
						}					
					}
					else 
					{
						// The benefit or difference value in column 2 is shown only when both
						// condition scores on that row were shown. Otherwise it would be a
						// difference against a missing score.
						if(nComputed == 2) 
						{
							s = string.Format("{0:0.0}", 100 * benefit[coloumn, row]);
						}
					}
					tableContent[row+1][coloumn+2] = s;

				}
			}

			t.Clear();
			t.DrawBoxedColoumns = true;
			t.DrawBoxedRows = true;
			
			// Each inner array of tableContent is passed to AddColoumn whole, so the first array
			// is drawn as the wider (3.0) header column and the rest at width 2.0.
			t.AddColoumn(3.0f, tableContent[0], Table.Table.Alignment.LEFT);
			for(int i = 1; i < tableContent.Length; i++)
			{
				t.AddColoumn(2.0f, tableContent[i], Table.Table.Alignment.LEFT);
			}

			// Five row colors are added in row order, one for each drawn row.
			t.AddRowColor(Color.Black);
			t.AddRowColor(Color.Black);
			t.AddRowColor(Color.Green);
			t.AddRowColor(Color.Blue);
			t.AddRowColor(Color.Red);
		}

		/// <summary>
		/// Print counterpart of BenefitTable. It has only the four subscale entries and no GBL,
		/// cuts aid names at 14 characters instead of 10, and falls back to the longer aid labels.
		/// </summary>
		public void BenefitTableForPrint(Table.Table t)
		{
			string[][] tableContent;

			string hearingAid1 = QueryInformationXml(idHearingAid1);
			string hearingAid2 = QueryInformationXml(idHearingAid2);

			if(hearingAid1.Length == 0)
			{
				hearingAid1 = m_ResourceManager.GetString("strHearingAid1",cultureInfo);

			}
			else
			{
				hearingAid1 = FormatString(hearingAid1);
			}
			if(hearingAid2.Length == 0)
			{
				hearingAid2 = m_ResourceManager.GetString("strHearingAid2",cultureInfo);

			}
			else
			{
				hearingAid2 = FormatString(hearingAid2);
			}
			


			// In the unaided/aided mode the first array begins with the subscale caption, where
			// the two-aid mode begins with a blank.
			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				tableContent = new string[][]{
												 new string[]{"", m_ResourceManager.GetString("strNoOfItems",cultureInfo), hearingAid1,hearingAid2, m_ResourceManager.GetString("strTableD",cultureInfo)},
												 new string[]{m_ResourceManager.GetString("strTableEC",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableRV",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableBN",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableAV",cultureInfo), "","","",""}												 
											 };
			}
			else 
			{
				tableContent = new string[][]{
												 new string[]{m_ResourceManager.GetString("strSubscales",cultureInfo), m_ResourceManager.GetString("strNoOfItems",cultureInfo), m_ResourceManager.GetString("strUnaided",cultureInfo),m_ResourceManager.GetString("strAided",cultureInfo),m_ResourceManager.GetString("strBenefit",cultureInfo)},
												 new string[]{m_ResourceManager.GetString("strTableEC",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableRV",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableBN",cultureInfo), "","","",""},
												 new string[]{m_ResourceManager.GetString("strTableAV",cultureInfo), "","","",""}												 
											 };

			}

			double[,] benefit = theAphabAnalyzer.GetBenefitMatrix();
			double[] items = theAphabAnalyzer.GetNumberOfItems();

			// The print layout has no GBL entry, so the subscale counts go to tableContent[1] to
			// [4].
			for(int i = 0; i < AphabAnalyzer.NumberOfSubscales; i++) 
			{
				tableContent[i+1][1] = string.Format("{0}/6", items[i]);
			}

			// Matrix row 0 (GBL) is skipped here, and matrix row r maps directly to
			// tableContent[r].
			for(int row = 1; row < 5; row++) 
			{
				int nComputed = 0;
				for(int coloumn = 0; coloumn < 3; coloumn++) 
				{
					string s = "-";
					if(coloumn < 2) 
					{
						if(benefit[coloumn, row] > 0) 
						{
							nComputed++;
							s = string.Format("{0:0.0}", 100 * benefit[coloumn, row]);
						}					
					}
					else 
					{
						if(nComputed == 2) 
						{
							s = string.Format("{0:0.0}", 100 * benefit[coloumn, row]);
						}
					}
					tableContent[row][coloumn+2] = s;

				}
			}

			t.Clear();
			// Lines are turned off for the printed table, and every array gets the same width of
			// 1.0.
			t.DrawLines = false;
			
			t.AddColoumn(1.0f, tableContent[0], Table.Table.Alignment.CENTER);
			for(int i = 1; i < tableContent.Length; i++)
			{
				t.AddColoumn(1.0f, tableContent[i], Table.Table.Alignment.LEFT);
			}

		}

		public void PatientScoreTable(bool aided)
		{
			// The table follows the norm group currently selected, so it must be rebuilt whenever
			// currentSelectedNorm changes.
			double[] percentiles = theAphabAnalyzer.GetNormativePercentiles(currentSelectedNorm, aided);

			// The aided flag chooses which of the two screen tables is rebuilt; the other is left
			// unchanged.
			Table.Table t;
			if(aided) 
			{
				t = this.tableAided;
			} 
			else 
			{
				t = this.tableUnaided;
			}

			// Populate the table
			string[] column1 = new string[5];
			string[] column2 = new string[5];
			column1[0] = m_ResourceManager.GetString("strReportingFewerProblems",cultureInfo);
			column2[0] = m_ResourceManager.GetString("strReportingMoreProblems",cultureInfo);

			for(int n = 0; n < AphabAnalyzer.NumberOfSubscales; n++) 
			{
				// A percentile of exactly 0 or 100 is reported as an open bound (< 5 or > 95)
				// instead of a number, and the two columns mirror each other.
				if(percentiles[n] == 0) 
				{
					column1[n+1] = "< 5";
					column2[n+1] = "> 95";
				}
				else if(percentiles[n] == 100) 
				{
					column1[n+1] = "> 95";
					column2[n+1] = "< 5";
				}
				else 
				{
					// For values in between, the second column is the complement; for example 37.5
					// gives "37.5" and "62.5".
					column1[n+1] = string.Format("{0:0.0}\r\n", percentiles[n]);
					column2[n+1] = string.Format("{0:0.0}\r\n", 100 - percentiles[n]);
				}
			}

			t.Clear();
			t.AddColoumn(1.0f, new string[]{m_ResourceManager.GetString("strSubscale",cultureInfo),m_ResourceManager.GetString("strTableEC",cultureInfo), m_ResourceManager.GetString("strTableRV",cultureInfo),m_ResourceManager.GetString("strTableBN",cultureInfo), m_ResourceManager.GetString("strTableAV",cultureInfo)}, Table.Table.Alignment.LEFT);
			t.AddColoumn(1.0f, column1, Table.Table.Alignment.LEFT);
			t.AddColoumn(1.0f, column2, Table.Table.Alignment.LEFT);
		}


		/// <summary>
		/// Draws one patient-score graph: the norm curves for the selected norm and mode, then the
		/// patient's scores as a red line with S markers, on a 0 to 109 percent axis.
		/// </summary>
		public void PatientScoreGraph(Graphics g, ZedGraphControl control, bool aided, bool forPrinting, double dimension)
		{

			double[] scores = theAphabAnalyzer.GetScores(aided);
			
			// The title stays empty if the norm is none of the four groups checked below.
			string title = "";

			if(aided)
			{
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode2 + ") - " +  m_ResourceManager.GetString("strNormWDRC",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Linear) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode2 + ") - " +  m_ResourceManager.GetString("strNormLinear",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Elderly) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode2 + ") - " +  m_ResourceManager.GetString("strNormElderly",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Young) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode2 + ") - " +  m_ResourceManager.GetString("strNormYoung",cultureInfo);
				}
			}
			else
			{
				if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode1 + ") - " +  m_ResourceManager.GetString("strNormWDRC",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Linear) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode1 + ") - " +  m_ResourceManager.GetString("strNormLinear",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Elderly) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode1 + ") - " +  m_ResourceManager.GetString("strNormElderly",cultureInfo);
				}
				else if(this.currentSelectedNorm == AphabAnalyzer.Norm.Young) 
				{
					title = m_ResourceManager.GetString("strPatientScores",cultureInfo) + " (" + strPatientScoreMode1 + ") - " +  m_ResourceManager.GetString("strNormYoung",cultureInfo);
				}

			}
		
			// The pane is sized to the target control, so printed graphs take their size from the
			// print layout's controls.
			GraphPane myPane = new GraphPane(new System.Drawing.RectangleF (0, 0, control.Width, control.Height), title, 
				m_ResourceManager.GetString("strSubscales",cultureInfo), m_ResourceManager.GetString("strPctOfProblems",cultureInfo));			
			string[] subscales = new string[]{
												 m_ResourceManager.GetString("strTableEC",cultureInfo),
												 m_ResourceManager.GetString("strTableRV",cultureInfo),
												 m_ResourceManager.GetString("strTableBN",cultureInfo),
												 m_ResourceManager.GetString("strTableAV",cultureInfo)
											 };

			bool allZero = true;
			for(int i = 0; i < scores.Length; i++) 
			{
				if(scores[i] != 0) 
				{
					allZero = false;
				}
			}

			// With no scores at all, a flat row of 1s stands in so ZedGraph still has data to
			// scale the axis; the patient curve is then hidden below.
			if(allZero)	{
				scores = new double[]{1,1,1,1};
			}			

			int n = 0;
			AphabAnalyzer.Norm norm = this.currentSelectedNorm;

			// In the two-hearing-aid comparison both patient-score graphs use the aided norms;
			// only the unaided/aided comparison switches norms by the aided argument.
			bool aidedNorms;
			if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
			{
				aidedNorms = true;
			}
			else
			{
				aidedNorms = aided;
			}

			NormativeCurve curve;
			// Norm curves are fetched by increasing index n until the analyzer returns null, so
			// the number of curves comes from the analyzer. On screen, n also indexes normColors,
			// which has seven entries, so at most seven curves can be drawn there.
			while((curve = theAphabAnalyzer.GetNormativeCurve(norm, aidedNorms, n)) != null)
			{
				Color color;
				if(forPrinting)
				{
					color = Color.Gray;
				}
				else
				{
					color = this.normColors[n];
				}
				// Each curve is named by its percentile Id. The legend is hidden, so the name does
				// not appear on the graph.
				myPane.AddCurve(Convert.ToString(curve.Id),null, curve.Points, color, SymbolType.Diamond);
				// The percentile label sits at x = 4, the last subscale, at the height of the
				// curve's fourth point, so it lines up with the right-hand end of that curve.
				TextObj t = new TextObj(" " + Convert.ToString((int)curve.Id) + "%", 4,(float)curve.Points[3]);
				t.FontSpec.FontColor = color;
				t.Location.AlignH = AlignH.Left;
				t.Location.AlignV = AlignV.Center;
				t.FontSpec.Fill.IsVisible = false;
				t.FontSpec.Border.IsVisible = false;
				myPane.GraphObjList.Add(t);
				n++;

			}


			LineItem scoreCurve = myPane.AddCurve("PatientScore",null, scores, Color.Red, SymbolType.Diamond);
			scoreCurve.Line.Width = 2;
			if(allZero) {
				scoreCurve.Line.IsVisible = false;
				scoreCurve.Symbol.IsVisible = false;
			}
			else 
			{

				// Add some text for each point
				for(int i = 0; i < AphabAnalyzer.NumberOfSubscales; i++)
				{
					// Each subscale gets an "S" marker at x = i + 1, because text axes put the
					// first label at 1, not 0.
					TextObj t = new TextObj("S", i+1, (float)scores[i]);
					t.FontSpec.FontColor = Color.Red;
					t.FontSpec.Size = 20;
					t.Location.AlignH = AlignH.Center;
					t.Location.AlignV = AlignV.Center;
					t.FontSpec.Fill.IsVisible = false;
					t.FontSpec.Border.IsVisible = false;
					myPane.GraphObjList.Add(t);
				}
			}

			if(forPrinting)
			{
				myPane.Border.IsVisible = false;
			}			

			// The four subscale labels make a text axis, so the scores sit at x = 1 to 4.
			myPane.XAxis.Scale.TextLabels = subscales;
			myPane.XAxis.Type = AxisType.Text;
			myPane.XAxis.Scale.FontSpec.Angle = 0;
			
			myPane.BaseDimension = (float)dimension;
			// The top of 109 rather than 100 leaves room above a 100% score for the "S" marker and
			// the percentile labels.
			myPane.YAxis.Scale.Max = 109;
			myPane.YAxis.Scale.Min = 0;
			myPane.YAxis.Scale.MajorStep = 10;
			myPane.Legend.IsVisible = false;
			myPane.AxisChange( g ); // Update the scale
			// Assigning the new pane replaces whatever the control showed before.
			control.GraphPane = myPane;
		}

		/// <summary>
		/// Draws the 24 item responses with letter marks. On screen each control shows one
		/// condition; when printing, both conditions are drawn in one pane.
		/// </summary>
		public void ResponseGraph(Graphics g, ZedGraphControl control, bool aided, bool forPrinting, double dimension)
		{
			// Both response sets are always fetched, because the print path needs both no matter
			// what aided says.
			double[] aidedResponses = theAphabAnalyzer.Responses(true);
			double[] unaidedResponses = theAphabAnalyzer.Responses(false);

			GraphPane myPane = new GraphPane(new System.Drawing.RectangleF (0, 0, control.Width, control.Height),
				m_ResourceManager.GetString("strResponsesUsingFormA",cultureInfo), m_ResourceManager.GetString("strItems",cultureInfo), m_ResourceManager.GetString("strResponses",cultureInfo));
			// The Y labels map response levels to text: the first one is the "none" level,
			// followed by A to G.
			string[] myStrings = new string[]{m_ResourceManager.GetString("strShortForNone",cultureInfo), "A", "B", "C", "D", "E", "F", "G"};

			// On screen only the line for the requested condition is added; printing adds both.
			if(aided || forPrinting)
			{

				LineItem aidedCurve = myPane.AddCurve("Aided Curve", null, aidedResponses, Color.Black, SymbolType.HDash);
				aidedCurve.Symbol.IsVisible = false;
				aidedCurve.IsOverrideOrdinal = true; // ZedGraph 5 would place the points of a text axis at 1, 2, 3... instead of their values
			}

			if(!aided  || forPrinting)
			{
				LineItem unAidedCurve = myPane.AddCurve("Unaided Curve", null, unaidedResponses, Color.Black, SymbolType.HDash);
				unAidedCurve.Symbol.IsVisible = false;
				unAidedCurve.IsOverrideOrdinal = true;
			}



			// On screen the loop runs once with the caller's aided flag. When printing it runs
			// twice, flipping aided each time, so both response sets are drawn with their own mark
			// letters.
			for(int j = 0; j < 2; j++)
			{
				// On screen every mark is X. The condition-specific letters are used only when
				// printing.
				string mark = "X";
				if(forPrinting)
				{
					// The flag is flipped before it is used, so when printing the first pass draws
					// the opposite of the value passed in.
					aided = !aided;
					if(aided)
					{
						if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
						{
							mark = m_ResourceManager.GetString("strMarkHAid2",cultureInfo);
						}
						else
						{
							mark = m_ResourceManager.GetString("strTableA",cultureInfo);
						}
					}
					else
					{
						if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
						{
							mark = m_ResourceManager.GetString("strMarkHAid1",cultureInfo);
						}
						else
						{
							mark = m_ResourceManager.GetString("strTableU",cultureInfo);
						}
					}

				}
				else if(j == 1)
				{
					// Without printing, the second pass stops here, so the screen graph gets only
					// one set of marks.
					break;
				}
				double[] response;
				if(aided)
				{
					response = aidedResponses;
				}
				else
				{
					response = unaidedResponses;
				}

				// Responses are plotted for 24 items at x = 1 to 24, so both response arrays must
				// hold at least 24 entries.
				for(int i = 0; i < 24; i++)
				{

					TextObj t = new TextObj(mark, i+1, (float)response[i]);
					t.FontSpec.Angle = 0;
					// Items that the analyzer reports as reversed are marked in red so they can be
					// told apart from normally scored items.
					if(theAphabAnalyzer.IsReversed(i)) 
					{
						t.FontSpec.FontColor = Color.Red; 
					}
					else 
					{
						t.FontSpec.FontColor = Color.Black;
					}
					t.Location.AlignH = AlignH.Center;
					t.Location.AlignV = AlignV.Center;
					t.FontSpec.Fill.IsVisible = false;
					t.FontSpec.Border.IsVisible = false;
					myPane.GraphObjList.Add(t);
				}


			}
			if(forPrinting)
			{
				myPane.Border.IsVisible = false;

				if(string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0) 
				{
					string hearingAid1 = QueryInformationXml(idHearingAid1);
					string hearingAid2 = QueryInformationXml(idHearingAid2);

					if(hearingAid1.Length == 0)
					{
						hearingAid1 = m_ResourceManager.GetString("strModeHEARINGAID1",cultureInfo);

					}
					else
					{
						hearingAid1 = FormatString(hearingAid1);
					}
					if(hearingAid2.Length == 0)
					{
						hearingAid2 = m_ResourceManager.GetString("strModeHEARINGAID2",cultureInfo);

					}
					else
					{
						hearingAid2 = FormatString(hearingAid2);

					}
					

					// In the two-hearing-aid comparison the printed title is a legend that tells
					// the O marks from the X marks, using each aid's name shortened to 13
					// characters.
					myPane.Title.Text = string.Format("O - {0}  X - {1}", hearingAid1, hearingAid2);
				}
				else
				{
					
					myPane.Title.Text = m_ResourceManager.GetString("strUnaidedAided",cultureInfo);
				}
			}

			// The Y axis is a text axis of eight levels with one label per step, drawn vertically.
			myPane.YAxis.Scale.TextLabels = myStrings;
			myPane.YAxis.Type = AxisType.Text;
			myPane.YAxis.Scale.FontSpec.Angle = 90;


			// X runs from item 1 to 24 to match the marks placed at i + 1.
			myPane.XAxis.Scale.Max = 24;
			myPane.XAxis.Scale.Min = 1;
			myPane.YAxis.Scale.MajorStep = 1;
	        myPane.BaseDimension = (float)dimension;

	        myPane.Legend.IsVisible = false;
			myPane.AxisChange( g );
			control.GraphPane = myPane;
		}

		/// <summary>
		/// Draws the benefit or difference for each subscale on a -100 to 100 axis. Norm curves are
		/// added only for the Linear or WDRC group in the unaided/aided mode.
		/// </summary>
		public void BenefitGraph(Graphics g, ZedGraphControl control, bool forPrinting, double dimension)
		{
			// The values come from the last Analyze call; the titles come from the fields set in
			// UpdateHeaderAndGraphText.
			double[] benefit = theAphabAnalyzer.GetBenefit();

			GraphPane myPane = new GraphPane(new System.Drawing.RectangleF (0, 0, control.Width, control.Height),
				benefitPaneTitle, benefitPaneXTitle , benefitPaneYTitle);
			string[] myStrings = new string[4]{m_ResourceManager.GetString("strTableEC",cultureInfo), m_ResourceManager.GetString("strTableRV",cultureInfo), m_ResourceManager.GetString("strTableBN",cultureInfo), m_ResourceManager.GetString("strTableAV",cultureInfo)};
			
			bool allZero = true;
			for(int i = 0; i < benefit.Length; i++) 
			{
				if(benefit[i] != 0) 
				{
					allZero = false;
				}
			}

			if(allZero) {
				// An all-zero benefit is replaced by 0.1 so the axis has data; unlike the score
				// graphs, this curve is not hidden.
				benefit = new double[]{0.1,0.1,0.1,0.1};
			}


			int n = 0;
			NormativeCurve curve;
			// When two hearing aids are compared, no normative benefit curves are drawn. Benefit
			// norms exist here only for the Linear and WDRC groups.
			bool bothAudioMode = string.Compare(QueryInformationXml(idHearingAid), "True", true) == 0;

			if(this.currentSelectedNorm == AphabAnalyzer.Norm.Linear && !bothAudioMode)
			{
				while((curve = theAphabAnalyzer.GetNormativeCurve(AphabAnalyzer.Norm.Benefit, false, n)) != null)
				{
					Color color;
					if(forPrinting)
					{
						color = Color.Gray;
					}
					else
					{
						color = this.normColors[n];
					}
					myPane.AddCurve(Convert.ToString(curve.Id),null, curve.Points, color, SymbolType.Diamond);
					TextObj t = new TextObj(" " + Convert.ToString((int)curve.Id) + "%", 4,(float)curve.Points[3]);
					t.FontSpec.FontColor = color;
					t.Location.AlignH = AlignH.Left;
					t.Location.AlignV = AlignV.Center;
					t.FontSpec.Fill.IsVisible = false;
					t.FontSpec.Border.IsVisible = false;
					myPane.GraphObjList.Add(t);
					n++;
				}
			}
			
			if(this.currentSelectedNorm == AphabAnalyzer.Norm.WDRC && !bothAudioMode)
			{
				// n is not reset between the two loops. This is harmless because at most one of
				// the two norm conditions can hold.
				while((curve = theAphabAnalyzer.GetNormativeCurve(AphabAnalyzer.Norm.WDRCBenefit, false, n)) != null)
				{
					Color color;
					if(forPrinting)
					{
						color = Color.Gray;
					}
					else
					{
						color = this.normColors[n];
					}
					myPane.AddCurve(Convert.ToString(curve.Id),null, curve.Points, color, SymbolType.Diamond);
					TextObj t = new TextObj(" " + Convert.ToString((int)curve.Id) + "%", 4,(float)curve.Points[3]);
					t.FontSpec.FontColor = color;
					t.Location.AlignH = AlignH.Left;
					t.Location.AlignV = AlignV.Center;
					t.FontSpec.Fill.IsVisible = false;
					t.FontSpec.Border.IsVisible = false;
					myPane.GraphObjList.Add(t);
					n++;
				}
			}






			// Benefit points are collected into runs. A subscale without a supplied value ends the
			// current run, so the line is broken across gaps instead of bridging them.
			PointPairList list = new PointPairList();

			// For example, if only subscale 3 lacks a value, points 1 and 2 are drawn as one line
			// when i is 2, and point 4 is drawn alone after the loop.
			for(int i = 0; i < benefit.Length; i++) 
			{

				// Group 2 is the benefit: a subscale without both an unaided and an aided value is
				// left out of the line.
				bool hasValue = theAphabAnalyzer.IsValueSupplied(i, 2);
				if(hasValue)
				{
					list.Add(i+1, benefit[i]);
				}
				else
				{
					// Draw the line
					if(i > 0)
					{
						LineItem cc = myPane.AddCurve("Benefit",list, Color.Red, SymbolType.HDash);
						cc.Line.Width = 2;
						cc.IsOverrideOrdinal = true;
						for(int nn = 0; nn < list.Count; nn++) 
						{
							// Put the benefit letter in the middle of the point
							TextObj t1 = new TextObj(benefitLetter,(float)list[nn].X,(float)list[nn].Y);
							t1.FontSpec.FontColor = Color.Red;
							t1.FontSpec.Size = 20;
							t1.Location.AlignH = AlignH.Center;
							t1.Location.AlignV = AlignV.Center;
							t1.FontSpec.Fill.IsVisible = false;
							t1.FontSpec.Border.IsVisible = false;
							myPane.GraphObjList.Add(t1);
						}
						// A new list is started so the next run is not drawn joined to the
						// previous one.
						list = new PointPairList();
					}
				}
			}


			// The final run is flushed here, because the loop flushes only when it meets a gap.
			if(list.Count > 0)
			{
				// Last line
				LineItem benefitCurve = myPane.AddCurve("Benefit",list, Color.Red, SymbolType.HDash);
				benefitCurve.Line.Width = 2;
				benefitCurve.IsOverrideOrdinal = true;
				for(int nn = 0; nn < list.Count; nn++) 
				{
					// Put the benefit letter in the middle of the point
					TextObj t1 = new TextObj(benefitLetter,(float)list[nn].X,(float)list[nn].Y);
					t1.FontSpec.FontColor = Color.Red;
					t1.FontSpec.Size = 20;
					t1.Location.AlignH = AlignH.Center;
					t1.Location.AlignV = AlignV.Center;
					t1.FontSpec.Fill.IsVisible = false;
					t1.FontSpec.Border.IsVisible = false;
					myPane.GraphObjList.Add(t1);
				}
			}
		
			
			
			myPane.XAxis.Scale.TextLabels = myStrings;
			myPane.XAxis.Type = AxisType.Text;
			myPane.XAxis.Scale.FontSpec.Angle = 0;
			myPane.BaseDimension = (float)dimension;
			// The screen range is fixed at -100 to 100 with 20-point steps.
			myPane.YAxis.Scale.MajorStep = 20;
			myPane.YAxis.Scale.Max = 100;
			myPane.YAxis.Scale.Min = -100;
	        myPane.Legend.IsVisible = false;
			myPane.AxisChange( g );

			if(forPrinting)
			{
				myPane.Border.IsVisible = false;
				// Step is changed after AxisChange, so printed output uses 10-point steps while
				// the range computed for -100 to 100 is kept.
				myPane.YAxis.Scale.MajorStep = 10;
				switch(this.currentSelectedNorm)
				{
					case AphabAnalyzer.Norm.WDRC:
						// The norm name is added to the title only when printing; on screen, the
						// norm is shown by the highlighted norm button.
						myPane.Title.Text += " - " + m_ResourceManager.GetString("strNormWDRC",cultureInfo) ;

						break;
					case AphabAnalyzer.Norm.Linear:
						myPane.Title.Text += " - " + m_ResourceManager.GetString("strNormLinear",cultureInfo);

						break;
					case AphabAnalyzer.Norm.Elderly:
						myPane.Title.Text += " - " + m_ResourceManager.GetString("strNormElderly",cultureInfo);

						break;
					case AphabAnalyzer.Norm.Young:
						myPane.Title.Text += " - " + m_ResourceManager.GetString("strNormYoung",cultureInfo);

						break;
				}

			}
			
			control.GraphPane = myPane;
		}


		/// <summary>
		/// Draws the unaided and aided scores as green and blue bars for each subscale on a 0 to
		/// 100 axis. It is used only on screen.
		/// </summary>
		public void SubscaleScoreGraph(Graphics g, ZedGraphControl control)
		{
			double[] unaidedScores = theAphabAnalyzer.GetScores(false);
			double[] aidedScores = theAphabAnalyzer.GetScores(true);
			GraphPane myPane = new GraphPane(new System.Drawing.RectangleF (0, 0, control.Width, control.Height),
				m_ResourceManager.GetString("strSubscaleScores",cultureInfo),
				m_ResourceManager.GetString("strSubscales",cultureInfo),
				m_ResourceManager.GetString("strPctOfProblems",cultureInfo));
			string[] myStrings = new string[4]{m_ResourceManager.GetString("strTableEC",cultureInfo), m_ResourceManager.GetString("strTableRV",cultureInfo), m_ResourceManager.GetString("strTableBN",cultureInfo), m_ResourceManager.GetString("strTableAV",cultureInfo)};

			bool unaidedAllZero = true;
			bool aidedAllZero = true;
			for(int i = 0; i < unaidedScores.Length; i++) 
			{
				if(unaidedScores[i] != 0) 
				{
					unaidedAllZero = false;
				}
				// Both score arrays are walked with the unaided length, so they are expected to be
				// the same length.
				if(aidedScores[i] != 0) 
				{
					aidedAllZero = false;
				}
			}

			// Each all-zero set is replaced by 0.1 bars so the axis scales, and that set's bar is
			// then hidden.
			if(unaidedAllZero) {
				unaidedScores = new double[]{0.1,0.1,0.1,0.1};
			}
			if(aidedAllZero) {
				aidedScores = new double[]{0.1,0.1,0.1,0.1};
			}
			

			BarItem unaidedBar = myPane.AddBar("SubscaleScore unaided",null, unaidedScores, Color.Green);
			BarItem aidedBar = myPane.AddBar("SubscaleScore aided",null, aidedScores, Color.Blue);
			if(unaidedAllZero) {
				unaidedBar.Bar.Border.IsVisible = false;
				unaidedBar.Bar.Fill.IsVisible = false;
			}
			if(aidedAllZero) {
				aidedBar.Bar.Border.IsVisible = false;
				aidedBar.Bar.Fill.IsVisible = false;
			}

			
			// Tics fall between the labels, so each pair of bars sits under its subscale label.
			myPane.XAxis.MajorTic.IsBetweenLabels = true;
			myPane.XAxis.Scale.TextLabels = myStrings;
			myPane.XAxis.Type = AxisType.Text;
			myPane.YAxis.Scale.Max = 100;
			myPane.YAxis.Scale.Min = 0;
			// The base dimension is fixed here rather than taken from the caller, as the other
			// builders do.
			myPane.BaseDimension = 5.0f;
	        myPane.Legend.IsVisible = false;
			myPane.AxisChange( g );
			control.GraphPane = myPane;

		}


		/// <summary>
		/// The dictionary must reach both this control and the print handler, because screen and
		/// print texts are looked up separately.
		/// </summary>
		void IQuestionnairePrintAddIn.SetDictionary(SortedList dictionary)
		{
			((IQuestionnaireAddIn)this).SetDictionary(dictionary);
			printHandler.SetDictionary(dictionary);
		}
		/// <summary>
		/// Passes the printable area straight to the print handler.
		/// </summary>
		public void AreaBounds(int left, int top, int right, int bottom)
		{
			printHandler.AreaBounds(left, top, right, bottom);
		}
		public void Print(PrintPageEventArgs ev)
		{
			// The data is refreshed before printing so the header and graphs reflect the current
			// XML.
			this.UpdateData();
			// The header and graphs are filled after UpdateData so they use the new analysis and
			// captions, and only then does the handler draw the layout.
			UpdatePrintingHeader(printHandler.PrintLayout.Header);          
			UpdatePrintingGraphs(printHandler.PrintLayout.Graphs , printHandler.PrintLayout.Tables , ev.Graphics);
			printHandler.Print(ev);
		}
		/// <summary>
		/// The engine is stored only in the print handler; the screen code does not use it.
		/// </summary>
		public IPrintEngine PrintEngine
		{
			get 
			{
				return printHandler.PrintEngine;
			}
			set 
			{
				printHandler.PrintEngine = value;                    
			}
		}
		ModuleServer.ModuleServerClass IQuestionnairePrintAddIn.NoahModuleServer 
		{
			get 
			{
				return printHandler.NoahModuleServer;
			}
			// The module server is stored for both the screen code and the print code; the getter
			// returns the print handler's copy.
			set 
			{
				((IQuestionnaireAddIn)this).NoahModuleServer = value;
				printHandler.NoahModuleServer = value;
			}
		}
		
		public string Xml
		{
			get
			{
				// The getter returns the print handler's copy. It matches the analyzer's data as
				// long as the XML is set through this property.
				return printHandler.Xml;
			}
			// The XML is given to both the analyzer and the print handler so screen and print use
			// the same data.
			set
			{
				((IQuestionnaireAddIn)this).QuestionnaireData = value;
				printHandler.Xml = value;
			}
		}
	}

}
