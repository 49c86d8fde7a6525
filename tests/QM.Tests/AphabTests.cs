using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using AddInAphabA;
using AphabSchema;
using Xunit;
using ZedGraph;

/// <summary>
/// The APHAB analysis tab in the module, on the session's current record (record 2). Its scores,
/// worked out from the answers as in AphabScoringTests: unaided EC 50.0, RV 45.8, BN 49.8, AV 80.7
/// (GBL 48.6); aided EC 12.3, RV 10.8, BN 16.8, AV 90.8 (GBL 13.3); 6 items in both conditions each.
/// </summary>
public class AphabTabTests
{
	static object F(object o, string name) { return ModuleHost.Field(o, name); }

	static string Text(MainControl tab, string name) { return ((Control)F(tab, name)).Text; }

	static string Title(MainControl tab, string graph) { return Pane(tab, graph).Title.Text; }

	static GraphPane Pane(MainControl tab, string graph) { return ((ZedGraphControl)F(tab, graph)).GraphPane; }

	static string[] Column(MainControl tab, string table, int coloumn)
	{
		return Array.ConvertAll((string[])((ArrayList)F(F(tab, table), "coloumns"))[coloumn], c => c.Trim());
	}

	static string[] Row(MainControl tab, string table, int row)
	{
		ArrayList coloumns = (ArrayList)F(F(tab, table), "coloumns");
		string[] cells = new string[coloumns.Count];
		for (int c = 0; c < cells.Length; c++) cells[c] = ((string[])coloumns[c])[row].Trim();
		return cells;
	}

	static MainControl SelectTab(ModuleHost host)
	{
		host.Start();
		TabControl tabs = (TabControl)F(host.Control, "tabControl");
		Assert.Equal("APHAB Analysis", tabs.TabPages[1].Text);
		tabs.SelectedIndex = 1;
		ModuleHost.Pump(null, 300);
		return (MainControl)tabs.TabPages[1].Controls[0];
	}

	[Fact]
	public void TheTabShowsTheRecordsAnalysisAndTheNormButtonsSwitchIt()
	{
		using (ModuleHost host = new ModuleHost())
		{
			MainControl tab = SelectTab(host);
			Assert.Equal("Erik Lindqvist", Text(tab, "textName"));
			Assert.Equal("12 Mar 1946", Text(tab, "textBirthDate"));
			Assert.Equal("Dr. Anna Berg", Text(tab, "textAudiologist"));
			Assert.Equal("14 May 2024", Text(tab, "textDate1"));
			Assert.True(((RadioButton)F(tab, "radioUnaidedAided")).Checked);

			CurveList bars = Pane(tab, "zedSubscaleScores").CurveList;
			Assert.Equal(50.0, bars[0].Points[0].Y, 3);
			Assert.Equal(12.333, bars[1].Points[0].Y, 3);
			Assert.Equal("Benefit", Title(tab, "zedBenefit"));
			Assert.Equal(37.667, Pane(tab, "zedBenefit").CurveList["Benefit"].Points[0].Y, 3);
			Assert.Equal(new[] { "", "Items", "U", "A", "B" }, Column(tab, "tableBenefit", 0));
			Assert.Equal(new[] { "GBL", "", "48.6", "13.3", "35.2" }, Column(tab, "tableBenefit", 1));
			Assert.Equal(new[] { "EC", "6/6", "50.0", "12.3", "37.7" }, Column(tab, "tableBenefit", 2));

			// WDRC unaided EC 50 lies between the 46 (20th) and 56 (35th) rows: 20 + 4/10 x 15 = 26.
			Assert.Equal("Patient scores (Unaided) - WDRC", Title(tab, "zedUnaidedScore"));
			Assert.Equal("Unaided percentiles compared to successful WDRC hearing aid wearers", Text(tab, "labelUnaidedTable"));
			Assert.Equal(new[] { "EC", "26.0", "74.0" }, Row(tab, "tableUnaided", 1));

			// Linear unaided EC 50 lies between 42 (20th) and 58 (35th): 20 + 8/16 x 15 = 27.5.
			((Button)F(tab, "buttonLinear")).PerformClick();
			Assert.Equal("Patient scores (Unaided) - Linear", Title(tab, "zedUnaidedScore"));
			Assert.Equal("Unaided percentiles compared to successful linear hearing aid wearers", Text(tab, "labelUnaidedTable"));
			Assert.Equal("Norms: 1995 (linear fittings) and normal-hearing listeners", Text(tab, "labelNormType"));
			Assert.Equal(new[] { "EC", "27.5", "72.5" }, Row(tab, "tableUnaided", 1));

			// Elderly and Young: EC 50 is above their 95th-percentile rows (38.5, 21).
			((Button)F(tab, "buttonElderly")).PerformClick();
			Assert.Equal("Patient scores (Aided) - Elderly", Title(tab, "zedAidedScore"));
			Assert.Equal("Percentiles compared to elderly listeners with normal hearing", Text(tab, "labelAidedTable"));
			Assert.Equal(new[] { "EC", "> 95", "< 5" }, Row(tab, "tableUnaided", 1));
			((Button)F(tab, "buttonYoung")).PerformClick();
			Assert.Equal("Patient scores (Aided) - Young", Title(tab, "zedAidedScore"));
			Assert.Equal("Percentiles compared to young listeners with normal hearing", Text(tab, "labelAidedTable"));

			((Button)F(tab, "buttonWDRC")).PerformClick();
			Assert.Equal("Norms: 2005, successful wearers of WDRC hearing aids", Text(tab, "labelNormType"));
			Assert.Equal(new[] { "EC", "26.0", "74.0" }, Row(tab, "tableUnaided", 1));
		}
	}

	[Fact]
	public void ComparingTwoHearingAidsNamesThemAndUsesTheAidedNormsForBoth()
	{
		using (ModuleHost host = new ModuleHost(s => s.Replace("Information Id=\"G1.I5\"", "Information Id=\"G1.I6\"")))
		{
			MainControl tab = SelectTab(host);
			Assert.True(((RadioButton)F(tab, "radioHearingAids")).Checked);
			Assert.Equal("Left BTE / Hearing aid 2", Text(tab, "radioHearingAids"));
			Assert.Equal("Patient scores (Left BTE) - WDRC", Title(tab, "zedUnaidedScore"));
			Assert.Equal("Percentiles compared to successful WDRC hearing aid wearers", Text(tab, "labelUnaidedTable"));
			Assert.Equal(new[] { "", "Items", "Left BTE", "H2", "D" }, Column(tab, "tableBenefit", 0));
			Assert.Equal("Difference", Title(tab, "zedBenefit"));
			// The first aid's graph shows the WDRC aided norms (95th-percentile EC 86, not 99), and
			// the difference graph no norm curves.
			Assert.Equal(86, Pane(tab, "zedUnaidedScore").CurveList[0].Points[0].Y);
			Assert.Single(Pane(tab, "zedBenefit").CurveList);
		}
	}

	[Fact]
	public void SavingStoresTheAnalysisAsTheRecordsTypeSpecificData()
	{
		using (ModuleHost host = new ModuleHost())
		{
			host.Start();
			ModuleHost.Answered saved = ModuleHost.Answer("MessageBoxForm", (f, t) => DialogResult.OK);
			host.Command(32774);
			Assert.Equal("The questionnaire has been saved.", saved.Text);

			XmlDocument session = new XmlDocument();
			session.Load(host.SessionFile);
			XmlDocument record = new XmlDocument();
			record.LoadXml(session.SelectSingleNode("//Session[@Current='true']/Action[last()]/PublicData").InnerText);
			byte[] data = Convert.FromBase64String(record.SelectSingleNode("//TypeSpecificData").InnerText);
			AphabData analysis = (AphabData)new XmlSerializer(typeof(AphabData)).Deserialize(new StringReader(Encoding.UTF8.GetString(data)));

			Assert.Equal("1995.us.1", analysis.NormativeData);
			Assert.Equal(48.556, analysis.Unaided_HearingAid1.GBL, 3);
			Assert.Equal(50.0, analysis.Unaided_HearingAid1.Graph.EC, 3);
			Assert.Equal(27.5, analysis.Unaided_HearingAid1.Table.Linear.EC, 3);
			Assert.Equal(13.333, analysis.Aided_HearingAid2.GBL, 3);
			Assert.Equal(12.333, analysis.Aided_HearingAid2.Graph.EC, 3);
			Assert.Equal(35.222, analysis.Benefit_Difference.GBL, 3);
			Assert.Equal(37.667, analysis.Benefit_Difference.Graph.EC, 3);
		}
	}
}

/// <summary>
/// The scoring, on hand-made answers. Item values: A 0.99, B 0.87, C 0.75, D 0.50, E 0.25, F 0.12,
/// G 0.01, the other way round for reversed items (1, 9, 11, 16, 19, 21). Subscales: EC items 4, 10,
/// 12, 14, 15, 23; RV 2, 5, 9, 11, 18, 21; BN 1, 6, 7, 16, 19, 24; AV 3, 8, 13, 17, 20, 22.
/// </summary>
public class AphabScoringTests
{
	// Unaided: EC Q4 A, Q10 C; RV Q2 A, Q9 (reversed) A; AV Q3 G; BN unanswered.
	// Aided: EC Q4 E; RV Q2 C, Q9 (reversed) G.
	static readonly string[] Answers = { "Q4.A1.A", "Q10.A1.C", "Q2.A1.A", "Q9.A1.A", "Q3.A1.G", "Q4.A2.E", "Q2.A2.C", "Q9.A2.G" };

	static AphabAnalyzer Analyzed(params string[] answers)
	{
		AphabAnalyzer analyzer = new AphabAnalyzer();
		analyzer.XmlData = Xml(answers);
		analyzer.Analyze();
		return analyzer;
	}

	static string Xml(string[] answers)
	{
		StringBuilder xml = new StringBuilder("<Questions>");
		foreach (string id in answers) xml.Append("<Answer Id=\"" + id + "\" Value=\"True\" />");
		return xml.Append("</Questions>").ToString();
	}

	[Fact]
	public void ASubscaleScoresTheMeanValueOfItsAnsweredItemsWithReversedItemsCountedBackwards()
	{
		double[] unaided = Analyzed(Answers).GetScores(false);
		Assert.Equal(87.0, unaided[0], 6);   // EC (0.99 + 0.75) / 2
		Assert.Equal(50.0, unaided[1], 6);   // RV (0.99 + reversed A 0.01) / 2
		Assert.Equal(0.0, unaided[2], 6);    // BN unanswered
		Assert.Equal(1.0, unaided[3], 6);    // AV 0.01
	}

	[Fact]
	public void TheGlobalScoreAveragesTheAnsweredOfEcRvAndBnLeavingOutAv()
	{
		double[,] matrix = Analyzed(Answers).GetBenefitMatrix();
		Assert.Equal(0.685, matrix[0, 0], 6);   // unaided (0.87 + 0.50) / 2; BN unanswered, AV 0.01 left out
		Assert.Equal(0.56, matrix[1, 0], 6);    // aided (EC 0.25 + RV (0.75 + reversed G 0.99) / 2 = 0.87) / 2
	}

	[Fact]
	public void BenefitIsUnaidedMinusAidedAndTheItemCountTakesItemsAnsweredInBothConditions()
	{
		AphabAnalyzer analyzer = Analyzed(Answers);
		Assert.Equal(new double[] { 62, -37, 0, 1 }, Array.ConvertAll(analyzer.GetBenefit(), b => Math.Round(b, 6)));   // EC 87 - 25, RV 50 - 87, AV 1 - 0
		Assert.Equal(0.125, analyzer.GetBenefitMatrix()[2, 0], 6);                                                     // GBL 0.685 - 0.56
		Assert.Equal(new double[] { 1, 2, 0, 0 }, analyzer.GetNumberOfItems());                                        // EC Q4; RV Q2, Q9; AV Q3 unaided only
	}

	[Fact]
	public void PercentilesInterpolateBetweenNormRowsAndAre100AboveAndZeroAtOrBelowThem()
	{
		AphabAnalyzer analyzer = Analyzed(Answers);
		double[] wdrc = analyzer.GetNormativePercentiles(AphabAnalyzer.Norm.WDRC, false);
		Assert.Equal(83.75, wdrc[0], 6);        // EC 87 between 83 (80th) and 99 (95th): 80 + 4/16 x 15
		Assert.Equal(9.0909, wdrc[1], 4);       // RV 50 between 47 (5th) and 58 (20th): 5 + 3/11 x 15
		Assert.Equal(0.0, wdrc[3]);             // AV 1 is not above the bottom row's 1
		Assert.Equal(100.0, analyzer.GetNormativePercentiles(AphabAnalyzer.Norm.Elderly, false)[0]);   // EC 87 above the 95th row's 38.5
	}

	[Fact]
	public void ANewAnalysisStartsFromTheNewAnswersAlone()
	{
		AphabAnalyzer analyzer = Analyzed(Answers);
		analyzer.XmlData = Xml(new[] { "Q4.A1.B" });
		analyzer.Analyze();
		Assert.Equal(new double[] { 87, 0, 0, 0 }, Array.ConvertAll(analyzer.GetScores(false), s => Math.Round(s, 6)));
		Assert.Equal(new double[] { 0, 0, 0, 0 }, analyzer.GetScores(true));   // no aided answers: 0, not a division by zero
		Assert.Equal(0.87, analyzer.GetBenefitMatrix()[0, 0], 6);
		Assert.Equal(0.0, analyzer.GetBenefitMatrix()[1, 0]);
	}
}
