/*
 * Holds a top-ten table as five parallel arrays, one row per rank, ordered by score from highest
 * down. InsertScore puts a new result at its rank, shifts lower rows down and drops the last one.
 * GetScores turns every row into one display line.
 */
using System;

namespace HighScoresClass
{
    [Serializable]
    public class HS_Data
    {
        private const int MAX_COUNT = 10;

        /// <summary>
        /// Empty rows hold null dates and zero numbers, so any score above zero ranks ahead of
        /// them.
        /// </summary>
        private String[] nDate = new String[MAX_COUNT];
        private Double[] dScoreArray = new Double[MAX_COUNT];
        private int[] nHandsPlayedArray = new int[MAX_COUNT];
        private int[] nHandsWonArray = new int[MAX_COUNT];
        private Double[] dHandsWonPercArray = new Double[MAX_COUNT];

        public HS_Data()
        {
        }

        /// <summary>
        /// strList must have at least ten slots; the return is always ten.
        /// </summary>
        public int GetScores(ref String[] strList)
        {
            int i;
            for (i = 0; i < MAX_COUNT; i++)
            {
                strList[i] = String.Format("{0}    {1:C}\t{2}\t{3}\t{4,2:P}\t{5}", i + 1,
                    dScoreArray[i], nHandsPlayedArray[i], nHandsWonArray[i], dHandsWonPercArray[i], nDate[i]);
            }
            return i;
        }

        public void InsertScore(Double nScore, int nHandsPlayed, int nHandsWon)
        {
            int i = 0;
            Double dHandPlayed = 0;
            Double dHandWon = 0;
            DateTime pDateTime = DateTime.Now;

            // Stops at the first score not above the new one, so a tie goes ahead of the older
            // equal entry; with 100, 50, 20 stored, 60 stops at index 1. A score lower than all
            // ten entries reaches ten and is not stored.
            while (dScoreArray[i] > nScore)
            {
                i++;
                if (i == MAX_COUNT) // isn't found on the list.
                    break;
            }

            if (i < MAX_COUNT)  // Is on the list.
            {
                // Copies each row one place down from the end, so the old tenth row is lost.
                for (int j = 9; j > i; j--)
                {
                    dScoreArray[j] = dScoreArray[j - 1];
                    nDate[j] = nDate[j - 1];
                    nHandsPlayedArray[j] = nHandsPlayedArray[j - 1];
                    nHandsWonArray[j] = nHandsWonArray[j - 1];
                    dHandsWonPercArray[j] = dHandsWonPercArray[j - 1];
                }

                dScoreArray[i] = nScore;
                nDate[i] = Convert.ToString(pDateTime);
                nHandsPlayedArray[i] = nHandsPlayed;
                nHandsWonArray[i] = nHandsWon;
                if (nHandsPlayedArray[i] > 0)
                {
                    dHandWon = nHandsWonArray[i];
                    dHandPlayed = nHandsPlayedArray[i];

                    // Stored as a fraction: 3 won of 4 played gives 0.75, which GetScores shows as
                    // a percentage.
                    dHandsWonPercArray[i] = dHandWon / dHandPlayed;                        
                }
                else
                {
                    dHandsWonPercArray[i] = 0;
                }
            }
        }
    }
}
