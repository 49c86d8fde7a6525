namespace AddInAphabA
{
    public partial class AphabAnalyzer
    {
        /// <summary>
        /// Scores the answers TransformData has parsed. A subscale's score in a condition is the
        /// mean item value of its answered items (fractions 0–1): choice A–G is worth wheigts[0–6],
        /// counted from the other end for a reversed item. The global score of a condition is the
        /// mean of the EC, RV and BN scores that have answers; AV is not part of it.
        /// </summary>
        void AnalyzeData()
        {
            ResetAnalysisVariables();

            for (int question = 0; question < aphabQuestions; question++)
            {
                int scale = questionItems[question, 0];

                for (int version = 0; version < aidedAndUnaided; version++)
                {
                    int answer = answerArray[question, version];
                    if (answer == 0)
                        continue;

                    if (IsReversed(question))
                        scoreForScale[scale, version] += wheigts[7 - answer];
                    else
                        scoreForScale[scale, version] += wheigts[answer - 1];
                    numberOfQuestions[scale, version]++;
                }

                // The "n/6" of the benefit table counts the items answered in both conditions.
                if ((answerArray[question, unaidedIndex] > 0) && (answerArray[question, aidedIndex] > 0))
                    answersInCategory[scale]++;
            }

            for (int version = 0; version < aidedAndUnaided; version++)
            {
                for (int scale = 0; scale < NumberOfSubscales; scale++)
                {
                    if (numberOfQuestions[scale, version] > 0)
                        scoreForScale[scale, version] /= numberOfQuestions[scale, version];
                }

                int scalesInGlobal = 0;
                foreach (int scale in new int[] { ecScale, rvScale, bnScale })
                {
                    if (numberOfQuestions[scale, version] > 0)
                    {
                        globalScore[version] += scoreForScale[scale, version];
                        scalesInGlobal++;
                    }
                }
                if (scalesInGlobal > 0)
                    globalScore[version] /= scalesInGlobal;
            }
        }
    }
}
