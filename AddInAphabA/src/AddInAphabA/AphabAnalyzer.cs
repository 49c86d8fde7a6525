/*
 * Reads questionnaire answers out of the XML text in XmlData, keeps per-subscale unaided and aided
 * scores, and ranks those scores against fixed percentile norm tables. Analyze first rebuilds
 * answerArray from the Answer Id attributes and then calls AnalyzeData. The getters read the
 * shared arrays scoreForScale and globalScore, which start at zero. Scores are multiplied by 100
 * wherever they are compared with the norm tables or returned. GetNormativePercentiles
 * interpolates each subscale score between the two norm rows that bracket it. GetAnalysisXml
 * gathers scores, percentiles and unaided-minus-aided differences into an AphabData object and
 * serializes it to an indented UTF-8 string.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using QMGui;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using AphabSchema;

namespace AddInAphabA
{
    public partial class AphabAnalyzer
    {
        /// <summary>
        /// Raw questionnaire XML set through XmlData; TransformData scans it as plain text with a
        /// regular expression and does not parse it as XML.
        /// </summary>
        string xmlData = "";
        /// <summary>
        /// Indexed [subscale, group], with group 0 for unaided and 1 for aided. Readers multiply it
        /// by 100 to reach the percent scale of the norm tables. A value of exactly 0 counts as
        /// missing in IsValueSupplied and GetAnalysisXml.
        /// </summary>
        double[,] scoreForScale = new double[NumberOfSubscales, aidedAndUnaided];
        /// <summary>
        /// One overall score per group on the same scale as scoreForScale; it becomes column 0 of
        /// GetBenefitMatrix.
        /// </summary>
        double[] globalScore = new double[aidedAndUnaided];
        /// <summary>
        /// Counts per [subscale, group], cleared together with the scores in
        /// ResetAnalysisVariables.
        /// </summary>
        int[,] numberOfQuestions = new int[NumberOfSubscales, aidedAndUnaided];
        /// <summary>
        /// Indexed [question, group]. A 0 means no Answer Id matched that pair; otherwise it holds
        /// the answer letter's position plus one, so A gives 1 and G gives 7.
        /// </summary>
        int[,] answerArray = new int[aphabQuestions, aidedAndUnaided];
        /// <summary>
        /// Per-subscale counts returned by GetNumberOfItems and zeroed in ResetAnalysisVariables.
        /// </summary>
        int[] answersInCategory = new int[NumberOfSubscales];

        /// <summary>
        /// One row per question in questionnaire order: column 0 is the subscale constant and
        /// column 1 is Reversed or NotReversed. For example, row 0 is a reversed BN item and row 1
        /// a plain RV item. Each of the four subscales owns six of the 24 rows, and six rows are
        /// reversed.
        /// </summary>
        int[,] questionItems = new int[aphabQuestions, 2]  {{bnScale, Reversed}, {rvScale, NotReversed}, {avScale, NotReversed}, {ecScale, NotReversed}, 
                            {rvScale, NotReversed}, {bnScale, NotReversed}, {bnScale, NotReversed}, {avScale, NotReversed}, 
                            {rvScale, Reversed}, {ecScale, NotReversed}, {rvScale, Reversed}, {ecScale, NotReversed}, 
                            {avScale, NotReversed}, {ecScale, NotReversed}, {ecScale, NotReversed}, {bnScale, Reversed}, 
                            {avScale, NotReversed}, {rvScale, NotReversed}, {bnScale, Reversed}, {avScale, NotReversed}, 
                            {rvScale, Reversed}, {avScale, NotReversed}, {ecScale, NotReversed}, {bnScale, NotReversed}};

        double[] wheigts = new double[NumberOfPercentiles] { 0.99, 0.87, 0.75, 0.50, 0.25, 0.12, 0.01 };  
        /// <summary>
        /// Copied unchanged into AphabData.NormativeData by GetAnalysisXml.
        /// </summary>
        const string analysisNormativeData = "1995.us.1";

        // WDRC Unaided
        public double[,] normsWDRCUnaided = new double[NumberOfPercentiles, NumberOfSubscales+1] {  {95, 99, 99, 99, 70 },
                                                 {80, 83, 87, 89, 35},
                                                 {65, 75, 81, 81, 21},
                                                 {50, 63, 71, 75, 14 },
                                                 {35, 56, 65, 67, 9 },
                                                 {20, 46, 58, 58, 3 },
                                                 {5, 26, 47, 41,1 }};
        // WDRC Aided
        public double[,] normsWDRCAided = new double[NumberOfPercentiles, NumberOfSubscales + 1] { {95, 86, 79, 82, 82 },
                                                 {80, 39, 57, 58, 64},
                                                 {65, 29, 46, 49, 53},
                                                 {50, 23, 37, 40, 38 },
                                                 {35, 17, 29, 32, 23 },
                                                 {20, 12, 21, 22, 14 },
                                                 {5,  5, 12, 14, 2 }};


        // Benfit with WDRC
        public double[,] normsWDRCBenefit = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 76, 70, 56, 16 },
                                                 {80, 52, 52, 47, 0},
                                                 {65, 46, 41, 39, -8},
                                                 {50, 38, 34, 33, -13 },
                                                 {35, 29, 27, 23, -25 },
                                                 {20, 19, 16, 12, -41 },
                                                 {5, -10, -3, -1, -61 }};

        // Unaixed or Aided HA1 or 2
        public double[,] normsLinearUnaided = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 95, 99, 99, 78 },
                                                 {80, 86, 93, 89, 39},
                                                 {65, 74, 89, 83, 24},
                                                 {50, 65, 81, 81, 17 },
                                                 {35, 58, 75, 74, 12 },
                                                 {20, 42, 60, 63, 4 },
                                                 {5, 24, 45, 37, 1 }};

        // Unaixed or Aided HA1 or 2
        public double[,] normsLinearAided = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 75, 84, 82, 90 },
                                                 {80, 39, 58, 56, 81},
                                                 {65, 26, 39, 49, 73},
                                                 {50, 16, 33, 37, 60 },
                                                 {35, 14, 31, 31, 38 },
                                                 {20, 12, 21, 21, 25 },
                                                 {5,  1, 9, 13, 10} };

        // Benfit HA2 - HA1
        public double[,] normsBenefit = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 73, 72, 65,  5},
                                                                                                 {80, 57 ,57, 56, -7},
                                                                                                 {65, 50, 49, 43, -15},
                                                                                                 {50, 41, 39 ,35, -25},
                                                                                                 {35, 26, 32, 29, -44},
                                                                                                 {20, 15, 21, 18, -57},
                                                                                                 {5, 6,  -2, 0, -74} };

        /// <summary>
        /// Like every norm table here, it has one row per percentile from 95 down to 5. Column 0
        /// holds the percentile, and columns 1 to 4 hold EC, RV, BN and AV in the order of the
        /// scale constants. Values never rise going down a column, which the row search in
        /// GetNormativePercentiles relies on.
        /// </summary>
        public double[,] normsElderlyUnaided = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 38.5, 49, 51,  65},
                                                                                                 {80, 17 , 29, 36.5, 39.5},
                                                                                                 {65, 14, 27 , 29, 21},
                                                                                                 {50, 12, 20, 23, 10.5},
                                                                                                 {35, 8.5, 14.5, 18.5, 5.5},
                                                                                                 {20, 3, 6.5, 13.5, 3},
                                                                                                 {5, 1,  1, 1.5, 1} };
        /// <summary>
        /// Picked by GetTargetMatrix for Norm.Young.
        /// </summary>
        public double[,] normsYoungUnaided = new double[NumberOfPercentiles, NumberOfSubscales + 1] {  {95, 21, 29, 34,  54.5},
                                                                                                 {80, 6 , 19, 22, 44},
                                                                                                 {65, 3, 14 , 15, 33.5},
                                                                                                 {50, 3, 12 , 13, 20},
                                                                                                 {35, 1, 6.5, 10, 17},
                                                                                                 {20, 1, 3, 8.5, 10.5},
                                                                                                 {5, 1,  2, 2, 2} };

        public AphabAnalyzer()
        {
        }


        /// <summary>
        /// Returns one percentile per subscale for the chosen norm and group. The result is 100
        /// above the top row, 0 at or below the bottom row, and otherwise linearly interpolated
        /// between neighbouring rows.
        /// </summary>
        public double[] GetNormativePercentiles(Norm n, bool aided)
        {
            // This is the shared field itself; it is only read here.
            double[,] targetMatrix = GetTargetMatrix(n, aided);

            double[] percentileScore = new double[NumberOfSubscales];

            int groupIndex = aidedIndex;

            if (aided == false)
                groupIndex = unaidedIndex;

            for (int s = 0; s < NumberOfSubscales; s++)
            {
                int p = 0;

                // Stops at the first row whose norm is strictly below the score; a score equal to
                // a row value keeps searching.
                for (; p < NumberOfPercentiles; p++)
                {
                    if (targetMatrix[p, s + 1] < scoreForScale[s, groupIndex] * 100.0)
                        break;
                }
                // p is 0 when the score beats the 95th-percentile row, so it reports 100. p equal
                // to NumberOfPercentiles means no row was below the score, which gives 0; a
                // missing score of 0 lands here whenever all values in that column are positive.
                if (p == 0)
                    percentileScore[s] = 100;
                else
                    if (p == NumberOfPercentiles)
                    percentileScore[s] = 0;
                else
                {
                    double actScore = scoreForScale[s, groupIndex] * 100.0;
                    double higher = targetMatrix[p - 1, s + 1];
                    double lower = targetMatrix[p, s + 1];

                    double actPercentile = targetMatrix[p - 1, 0];
                    double lowerPercentile = targetMatrix[p, 0];

                    // Row p-1 is at least the score and row p is below it, so higher is greater
                    // than lower and the division is never by zero. Example for Linear unaided EC
                    // with a stored 0.70: the loop stops at row 3 (65 < 70). With higher 74, lower
                    // 65 and percentiles 65 and 50, the result is 50 + (70-65)/(74-65)*15 ≈ 58.3.
                    percentileScore[s] = lowerPercentile + (actScore - lower) / (higher - lower) * (actPercentile - lowerPercentile);
                }
            }
            return percentileScore;
        }

        /// <summary>
        /// Returns a reference to one of the norm fields, not a copy, so a caller that writes into
        /// the result changes the norms for every later call. normsLinearAided is used for any Norm
        /// value outside the six names.
        /// </summary>
        public double[,] GetTargetMatrix(Norm n, bool aided)
        {
            // Default
            double[,] targetMatrix = normsLinearAided;

            if (n == Norm.WDRC)
            {
                if (aided)
                    targetMatrix = normsWDRCAided;
                else
                    targetMatrix = normsWDRCUnaided;
            }
            else if (n == Norm.Linear)
            {
                if (aided)
                    targetMatrix = normsLinearAided;
                else
                    targetMatrix = normsLinearUnaided;
            }
            else if (n == Norm.Elderly)
            {
                if (aided)
                    targetMatrix = normsElderlyUnaided;
                else
                    targetMatrix = normsElderlyUnaided;
            }

            else if (n == Norm.Young)
            {
                if (aided)
                    targetMatrix = normsYoungUnaided;
                else
                    targetMatrix = normsYoungUnaided;
            }
            
            else if (n == Norm.Benefit)
            {
               // The benefit tables ignore aided.
               targetMatrix = normsBenefit;
            }
            else if (n == Norm.WDRCBenefit)
            {
                targetMatrix = normsWDRCBenefit;
            }
            return targetMatrix;
        }

        /// <summary>
        /// Builds a curve from one norm row: Id is the row's percentile and Points holds its four
        /// subscale values. For example, index 0 gives Id 95.
        /// </summary>
        public NormativeCurve GetNormativeCurve(Norm n, bool aided, int index)
        {
            // Any index of NumberOfPercentiles or more returns null; a negative index throws
            // IndexOutOfRangeException on the array access below.
            if (index >= NumberOfPercentiles)
                return null;

            double[,] targetMatrix = GetTargetMatrix(n, aided);

            double[] normativePoints = new double[NumberOfSubscales];

            for (int s = 0; s < normativePoints.Length; s++)
            {
                normativePoints[s] = targetMatrix[index, s + 1];
            }
            NormativeCurve NormCurve = new NormativeCurve();
            NormCurve.Points = normativePoints;
            NormCurve.Id = targetMatrix[index, 0];
            return NormCurve;

        }


        /// <summary>
        /// Setting this only stores the text; scores change only after Analyze runs on it.
        /// </summary>
        public string XmlData
        {
            get
            {
                return xmlData;
            }
            set
            {
                xmlData = value;
            }
        }
        /// <summary>
        /// Decides whether a score exists for a subscale and group. Unaided and aided need a stored
        /// score above zero, and benefitIndex needs both of those. Any other group value returns
        /// false.
        /// </summary>
        public bool IsValueSupplied(int subscale, int group)
        {
            bool retVal = false;

            // Missing values
            switch (group)
            {
                case unaidedIndex:
                case aidedIndex:

                    // gblScale (4) lies past the subscale dimension of scoreForScale, so it is
                    // routed to globalScore instead.
                    if (subscale != gblScale)
                    {
                        double scoreValue = scoreForScale[subscale, group];
                        // Zero and negative scores both count as not supplied.
                        if (scoreValue > 0)
                        {
                            retVal = true;
                        }

                    }
                    else
                    {
                        // GBL
                        double scoreValue = globalScore[group];
                        if (scoreValue > 0)
                        {
                            retVal = true;
                        }
                    }
                    break;

                // Recurses once per group, so the benefit is reported only when the unaided and
                // aided checks both pass.
                case benefitIndex:

                    // Check if there are two real values
                    bool validAided = IsValueSupplied(subscale, aidedIndex);
                    bool validUnAided = IsValueSupplied(subscale, unaidedIndex);
                    if (validAided)
                    {
                        if (validUnAided)
                        {
                            retVal = true;
                        }
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns a new array of subscale scores scaled by 100, so callers cannot alter
        /// scoreForScale through it.
        /// </summary>
        public double[] GetScores(bool aided)
        {
            int groupIndex = unaidedIndex;
            if (aided)
            {
                groupIndex = aidedIndex;
            }

            double[] retVal = new double[NumberOfSubscales];

            for (int subScale = 0; subScale < NumberOfSubscales; subScale++)
            {
                retVal[subScale] = scoreForScale[subScale, groupIndex] * 100.0;
            }
            return retVal;
        }

        /// <summary>
        /// Unaided minus aided, times 100, per subscale. For example, 0.60 unaided and 0.25 aided
        /// give 35, and the result is negative when the aided score is higher.
        /// </summary>
        public double[] GetBenefit()
        {
            double[] retVal = new double[NumberOfSubscales];

            for (int subScale = 0; subScale < NumberOfSubscales; subScale++)
            {
                retVal[subScale] = 100.0 * (scoreForScale[subScale, unaidedIndex] - scoreForScale[subScale, aidedIndex]);
            }
            return retVal;
        }


        /// <summary>
        /// Returns the stored answerArray value plus one for all 24 questions, so a question with
        /// no matched answer (stored 0) comes out as 1.
        /// </summary>
        public double[] Responses(bool aided)
        {
            int groupIndex = unaidedIndex;
            if (aided)
                groupIndex = aidedIndex;

            double[] retVal = new double[aphabQuestions];

            for (int line = 0; line < aphabQuestions; line++)
            {
                retVal[line] = answerArray[line, groupIndex] + 1;
            }

            return retVal;
        }

        /// <summary>
        /// index must be 0 to 23, or the array access throws.
        /// </summary>
        public bool IsReversed(int index)
        {
            return (questionItems[index, 1] == Reversed);
        }


        /// <summary>
        /// NumberOfSubscales and NumberOfPercentiles size the norm tables and the arrays that leave
        /// this class.
        /// </summary>
        public const int NumberOfSubscales = 4;
        public const int NumberOfPercentiles = 7;
        const int aidedAndUnaided = 2;
        const int aphabQuestions = 24;

        const int ecScale = 0;
        const int rvScale = 1;
        const int bnScale = 2;
        const int avScale = 3;
        /// <summary>
        /// Equal to NumberOfSubscales, so it never indexes the subscale arrays; it only appears
        /// where IsValueSupplied switches to globalScore.
        /// </summary>
        const int gblScale = 4;

        const int unaidedIndex = 0;
        const int aidedIndex = 1;
        /// <summary>
        /// One past the aided/unaided dimension: it names the third row of GetBenefitMatrix and the
        /// combined case in IsValueSupplied.
        /// </summary>
        const int benefitIndex = 2;

        /// <summary>
        /// Only compared for equality with column 1 of questionItems.
        /// </summary>
        const int Reversed = 5;
        const int NotReversed = 6;

        /// <summary>
        /// Zeroes the scores, counts and global scores for both groups. It leaves answerArray
        /// alone, since TransformData clears that array itself.
        /// </summary>
        void ResetAnalysisVariables()
        {
            for (int scale = 0; scale < NumberOfSubscales; scale++)
            {
                for (int g = 0; g < aidedAndUnaided; g++)
                {
                    scoreForScale[scale, g] = 0;
                    numberOfQuestions[scale, g] = 0;
                    globalScore[g] = 0;
                }
                answersInCategory[scale] = 0;
            }
        }


        /// <summary>
        /// Clears answerArray, then fills it from every Answer Id="..." in xmlData. The id is split
        /// on dots into question number, group number (1 unaided, 2 aided) and answer letter.
        /// </summary>
        void TransformData()
        {
            // Reset answerArray
            for (int question = 0; question < aphabQuestions; question++)
            {
                for (int version = 0; version < aidedAndUnaided; version++)
                {
                    answerArray[question, version] = 0;
                }
            }
            // The lazy group stops at the first closing quote, so each match captures just the
            // attribute value.
            string pattern = "Answer\\sId=\"(.*?)\"";
            Regex r = new Regex(pattern);

            MatchCollection mc = r.Matches(xmlData);

            foreach (Match m in mc)
            {
                // Looking up group "1" by name returns numbered capture group 1.
                string idString = m.Groups["1"].Value;

                // An id with fewer than three parts throws IndexOutOfRangeException, and a
                // non-numeric number throws FormatException. Neither is caught here, so both reach
                // the caller of Analyze.
                string[] idStrings = idString.Split('.');
                // string where q = x.r = y.s
                // where x is question, y is 1 for unaided 2 for aided, s is A-G

                int question = Convert.ToInt32(idStrings[0].Substring(1)) - 1;
                int version = Convert.ToInt32(idStrings[1].Substring(1)) - 1;
                // Subtracts the character code of 'A', so A to G map to 0 to 6, and lowercase
                // letters fall outside the range.
                int alt = idStrings[2][0] - 65;

                // Out-of-range ids are skipped silently, and a repeated id overwrites the earlier
                // one. For example, "Q5.R2.C" gives question 4, group 1 and alt 2, and stores 3.
                if ((question >= 0) && (question < aphabQuestions) && (version >= 0) && (version < aidedAndUnaided) && (alt >= 0) && (alt < NumberOfPercentiles))
                {
                    answerArray[question, version] = alt + 1;
                }
            }
        }

        /// <summary>
        /// Builds a 3×5 matrix: rows are unaided, aided and unaided minus aided; column 0 is the
        /// global score and columns 1 to 4 follow the subscale order. Values stay unscaled, and
        /// GetAnalysisXml multiplies them by 100.
        /// </summary>
        public double[,] GetBenefitMatrix()
        {
            double[,] benefitMatrix = new double[aidedAndUnaided+1, NumberOfSubscales + 1];

            for (int systemType = 0; systemType < aidedAndUnaided+1; systemType++)
            {
                // Rows 0 and 1 copy a group directly, and row 2 is the difference.
                benefitMatrix[systemType, 0] =
                        (systemType < benefitIndex) 
                            ? (globalScore[systemType])
                            : (globalScore[unaidedIndex] - globalScore[aidedIndex]);
                for (int s = 0; s < NumberOfSubscales; s++)
                {
                    benefitMatrix[systemType, s + 1] = (systemType < benefitIndex) 
                                                        ? (scoreForScale[s, systemType]) 
                                                        : (scoreForScale[s, unaidedIndex] - scoreForScale[s, aidedIndex]);
                }
            }
            return benefitMatrix;
        }

        /// <summary>
        /// Copies the per-subscale counts into doubles in subscale order.
        /// </summary>
        public double[] GetNumberOfItems()
        {
            double[] retVal = new double[NumberOfSubscales];

            for (int subscale = 0; subscale < NumberOfSubscales; subscale++)
            {
                retVal[subscale] = answersInCategory[subscale];
            }
            return retVal;
        }


        /// <summary>
        /// TransformData must come first, so answerArray reflects the current XmlData before
        /// AnalyzeData is called.
        /// </summary>
        public void Analyze()
        {
            TransformData();
            AnalyzeData();
        }

        /// <summary>
        /// Returns the analysis as indented UTF-8 XML text. On any exception the error is logged
        /// and the empty string is returned.
        /// </summary>
        public string GetAnalysisXml()
        {
            string strAnalysis = "";
            XmlTextWriter xtw = null;
            try
            {

                // Every nested object is created before its properties are set; a missing one
                // would throw NullReferenceException, end up in the catch block and yield an empty
                // result.
                AphabSchema.AphabData pData = new AphabSchema.AphabData();
                pData.Unaided_HearingAid1 = new AphabSchema.AphabDataUnaided_HearingAid1();
                pData.Unaided_HearingAid1.Graph = new AphabSchema.AphabDataUnaided_HearingAid1Graph();
                pData.Unaided_HearingAid1.Table = new AphabSchema.AphabDataUnaided_HearingAid1Table();
                pData.Unaided_HearingAid1.Table.Linear = new AphabSchema.AphabDataUnaided_HearingAid1TableLinear();
                pData.Unaided_HearingAid1.Table.Elderly = new AphabSchema.AphabDataUnaided_HearingAid1TableElderly();
                pData.Unaided_HearingAid1.Table.Young = new AphabSchema.AphabDataUnaided_HearingAid1TableYoung();
                pData.Aided_HearingAid2 = new AphabSchema.AphabDataAided_HearingAid2();
                pData.Aided_HearingAid2.Graph = new AphabSchema.AphabDataAided_HearingAid2Graph();
                pData.Aided_HearingAid2.Table = new AphabSchema.AphabDataAided_HearingAid2Table();
                pData.Aided_HearingAid2.Table.Linear = new AphabSchema.AphabDataAided_HearingAid2TableLinear();
                pData.Aided_HearingAid2.Table.Elderly = new AphabSchema.AphabDataAided_HearingAid2TableElderly();
                pData.Aided_HearingAid2.Table.Young = new AphabSchema.AphabDataAided_HearingAid2TableYoung();
                pData.Benefit_Difference = new AphabSchema.AphabDataBenefit_Difference();
                pData.Benefit_Difference.Graph = new AphabSchema.AphabDataBenefit_DifferenceGraph();
                pData.NormativeData = analysisNormativeData;



                // Variables
                double[,] benefitMatrix = GetBenefitMatrix();

                // Unaided GBL Score
                pData.Unaided_HearingAid1.GBLSpecified = true;
                // The GBL value is always flagged as specified, even when it is zero, unlike the
                // subscale values.
                pData.Unaided_HearingAid1.GBL = 100.0 * benefitMatrix[unaidedIndex, 0];

                // Unaided Subscale Scores
                double[] subscaleScore = GetScores(false); // unaided scores

                // Missing data
                Boolean validUnAEC = !(subscaleScore[ecScale] == 0);
                Boolean validUnARV = !(subscaleScore[rvScale] == 0);
                Boolean validUnABN = !(subscaleScore[bnScale] == 0);
                Boolean validUnAAV = !(subscaleScore[avScale] == 0);


                // XmlSerializer writes a member only when its matching Specified property is true,
                // so a subscale score of exactly 0 drops out of the graph and out of all three
                // percentile tables.
                pData.Unaided_HearingAid1.Graph.ECSpecified = validUnAEC;
                pData.Unaided_HearingAid1.Graph.EC = subscaleScore[ecScale] ;
                pData.Unaided_HearingAid1.Graph.RVSpecified = validUnARV;
                pData.Unaided_HearingAid1.Graph.RV = subscaleScore[rvScale] ;
                pData.Unaided_HearingAid1.Graph.BNSpecified = validUnABN;
                pData.Unaided_HearingAid1.Graph.BN = subscaleScore[bnScale] ;
                pData.Unaided_HearingAid1.Graph.AVSpecified = validUnAAV;
                pData.Unaided_HearingAid1.Graph.AV = subscaleScore[avScale] ;
                
                // Unaided percentiles
                // Linear 
                double[] percentileScores = GetNormativePercentiles(Norm.Linear, false);
                // The percentile tables reuse the score-based flags, so a percentile of 0 is still
                // written whenever the score itself is non-zero.
                pData.Unaided_HearingAid1.Table.Linear.ECSpecified = validUnAEC;
                pData.Unaided_HearingAid1.Table.Linear.EC = percentileScores[ecScale];
                pData.Unaided_HearingAid1.Table.Linear.RVSpecified = validUnARV;
                pData.Unaided_HearingAid1.Table.Linear.RV = percentileScores[rvScale];
                pData.Unaided_HearingAid1.Table.Linear.BNSpecified = validUnABN;
                pData.Unaided_HearingAid1.Table.Linear.BN = percentileScores[bnScale];
                pData.Unaided_HearingAid1.Table.Linear.AVSpecified = validUnAAV;
                pData.Unaided_HearingAid1.Table.Linear.AV = percentileScores[avScale];

                // Elderly
                percentileScores = GetNormativePercentiles(Norm.Elderly, false);

                pData.Unaided_HearingAid1.Table.Elderly.ECSpecified = validUnAEC;
                pData.Unaided_HearingAid1.Table.Elderly.EC = percentileScores[ecScale];
                pData.Unaided_HearingAid1.Table.Elderly.RVSpecified = validUnARV;
                pData.Unaided_HearingAid1.Table.Elderly.RV = percentileScores[rvScale];
                pData.Unaided_HearingAid1.Table.Elderly.BNSpecified = validUnABN;
                pData.Unaided_HearingAid1.Table.Elderly.BN = percentileScores[bnScale];
                pData.Unaided_HearingAid1.Table.Elderly.AVSpecified = validUnAAV;
                pData.Unaided_HearingAid1.Table.Elderly.AV = percentileScores[avScale];

                // Young
                percentileScores = GetNormativePercentiles(Norm.Young, false);

                pData.Unaided_HearingAid1.Table.Young.ECSpecified = validUnAEC;
                pData.Unaided_HearingAid1.Table.Young.EC = percentileScores[ecScale];
                pData.Unaided_HearingAid1.Table.Young.RVSpecified = validUnARV;
                pData.Unaided_HearingAid1.Table.Young.RV = percentileScores[rvScale];
                pData.Unaided_HearingAid1.Table.Young.BNSpecified = validUnABN;
                pData.Unaided_HearingAid1.Table.Young.BN = percentileScores[bnScale];
                pData.Unaided_HearingAid1.Table.Young.AVSpecified = validUnAAV;
                pData.Unaided_HearingAid1.Table.Young.AV = percentileScores[avScale];

                // Aided GBL Score
                pData.Aided_HearingAid2.GBLSpecified = true;
                // Uses row 1 (aided) of the same matrix built above.
                pData.Aided_HearingAid2.GBL = 100.0 * benefitMatrix[aidedIndex, 0];

                // Aided Subscale Scores
                subscaleScore = GetScores(true); // aided scores

                // Missing data
                Boolean validAEC = !(subscaleScore[ecScale] == 0);
                Boolean validARV = !(subscaleScore[rvScale] == 0);
                Boolean validABN = !(subscaleScore[bnScale] == 0);
                Boolean validAAV = !(subscaleScore[avScale] == 0);


                pData.Aided_HearingAid2.Graph.ECSpecified = validAEC;
                pData.Aided_HearingAid2.Graph.EC = subscaleScore[ecScale];
                pData.Aided_HearingAid2.Graph.RVSpecified = validARV;
                pData.Aided_HearingAid2.Graph.RV = subscaleScore[rvScale];
                pData.Aided_HearingAid2.Graph.BNSpecified = validABN;
                pData.Aided_HearingAid2.Graph.BN = subscaleScore[bnScale];
                pData.Aided_HearingAid2.Graph.AVSpecified = validAAV;
                pData.Aided_HearingAid2.Graph.AV = subscaleScore[avScale];

                
                // Aided percentiles
                // Linear 
                percentileScores = GetNormativePercentiles(Norm.Linear, true);

                pData.Aided_HearingAid2.Table.Linear.ECSpecified = validAEC;
                pData.Aided_HearingAid2.Table.Linear.EC = percentileScores[ecScale];
                pData.Aided_HearingAid2.Table.Linear.RVSpecified = validARV;
                pData.Aided_HearingAid2.Table.Linear.RV = percentileScores[rvScale];
                pData.Aided_HearingAid2.Table.Linear.BNSpecified = validABN;
                pData.Aided_HearingAid2.Table.Linear.BN = percentileScores[bnScale];
                pData.Aided_HearingAid2.Table.Linear.AVSpecified = validAAV;
                pData.Aided_HearingAid2.Table.Linear.AV = percentileScores[avScale];

                // Elderly
                percentileScores = GetNormativePercentiles(Norm.Elderly, true);

                pData.Aided_HearingAid2.Table.Elderly.ECSpecified = validAEC;
                pData.Aided_HearingAid2.Table.Elderly.EC = percentileScores[ecScale];
                pData.Aided_HearingAid2.Table.Elderly.RVSpecified = validARV;
                pData.Aided_HearingAid2.Table.Elderly.RV = percentileScores[rvScale];
                pData.Aided_HearingAid2.Table.Elderly.BNSpecified = validABN;
                pData.Aided_HearingAid2.Table.Elderly.BN = percentileScores[bnScale];
                pData.Aided_HearingAid2.Table.Elderly.AVSpecified = validAAV;
                pData.Aided_HearingAid2.Table.Elderly.AV = percentileScores[avScale];

                // Young
                percentileScores = GetNormativePercentiles(Norm.Young, true);

                pData.Aided_HearingAid2.Table.Young.ECSpecified = validAEC;
                pData.Aided_HearingAid2.Table.Young.EC = percentileScores[ecScale];
                pData.Aided_HearingAid2.Table.Young.RVSpecified = validARV;
                pData.Aided_HearingAid2.Table.Young.RV = percentileScores[rvScale];
                pData.Aided_HearingAid2.Table.Young.BNSpecified = validABN;
                pData.Aided_HearingAid2.Table.Young.BN = percentileScores[bnScale];
                pData.Aided_HearingAid2.Table.Young.AVSpecified = validAAV;
                pData.Aided_HearingAid2.Table.Young.AV = percentileScores[avScale];


                // Benifit GBL Score
                pData.Benefit_Difference.GBLSpecified = true;
                pData.Benefit_Difference.GBL = 100.0 * benefitMatrix[benefitIndex, 0];

                // Benefit Subscale Scores

                // Missing data
                Boolean validEC = validUnAEC && validAEC;
                // A benefit value is written only when both groups have a non-zero score for that
                // subscale.
                Boolean validRV = validUnARV && validARV;
                Boolean validBN = validUnABN && validABN;
                Boolean validAV = validUnAAV && validAAV;

                pData.Benefit_Difference.Graph.ECSpecified = validEC;
                // Columns 1 to 4 of the benefit row map to EC, RV, BN and AV, matching the
                // subscale constants plus one.
                pData.Benefit_Difference.Graph.EC = 100.0 * benefitMatrix[benefitIndex, 1];
                pData.Benefit_Difference.Graph.RVSpecified = validRV;
                pData.Benefit_Difference.Graph.RV = 100.0 * benefitMatrix[benefitIndex, 2];
                pData.Benefit_Difference.Graph.BNSpecified = validBN;
                pData.Benefit_Difference.Graph.BN = 100.0 * benefitMatrix[benefitIndex, 3];
                pData.Benefit_Difference.Graph.AVSpecified = validAV;
                pData.Benefit_Difference.Graph.AV = 100.0 * benefitMatrix[benefitIndex, 4];


                // Passing false means no byte-order mark is written, so the decoded string starts
                // directly with the serialized text.
                UTF8Encoding encoding = new UTF8Encoding(false);
                MemoryStream ms = new MemoryStream();
                xtw = new XmlTextWriter(ms, encoding);
                xtw.Formatting = System.Xml.Formatting.Indented;
                XmlSerializer serializer = new XmlSerializer(typeof(AphabData));
                serializer.Serialize(xtw, pData);
                // The bytes are decoded with the same encoding that wrote them.
                strAnalysis = encoding.GetString(ms.ToArray());
            }
            catch (Exception exc)
            {
                 // strAnalysis is assigned only as the last step of the try block, so after any
                 // failure the method returns "".
                 QuestionnaireControl.ErrorMessage().LogErrorText("ErrorCode: "+ModuleErrorCode.Analysis+
                    ", exception in GetAnalysisXml(): "+exc.ToString());
            }
            finally
            {
                // xtw is still null if the exception happened before the writer was created;
                // closing it also closes the MemoryStream.
                if (xtw != null)
                    xtw.Close();
            }
            return strAnalysis;
        }

        /// <summary>
        /// Each value selects a norm table in GetTargetMatrix; Benefit and WDRCBenefit select the
        /// same table for both groups.
        /// </summary>
        public enum Norm
        {
            WDRC, Linear, Elderly, Young, Benefit, WDRCBenefit
        }
    }
}
