/*
 * Keeps a card-counting tally in two integers: a hand count stepped up or down by one, and a
 * running count that absorbs the hand count when UpdateRunningCount is called. Getters return
 * values through ref parameters and always report true.
 */
using System;

namespace CardCountLib
{
    public class CardCountClass
    {
        int nCardCount;
        int nHandCardCount;

        public void UpdateRunningCount()
        {

            // The hand count is not cleared here, so calling this twice without ResetHandCardCount
            // adds the same hand twice.
            nCardCount += nHandCardCount;
        }
        public CardCountClass()
        {

            ResetCardCount();
        }

        public bool IncCardCount()
        {
            nHandCardCount++;
            return true;
        }
        public bool DecCardCount()
        {
            nHandCardCount--;
            return true;
        }
        public void ResetHandCardCount()
        {
            nHandCardCount = 0;
        }
        public bool ResetCardCount()
        {
            nHandCardCount = 0;
            nCardCount = 0;
            return true;
        }
        public bool GetCurrentHandCardCount(ref Int32 nCurrentHandCardCount)
        {
            nCurrentHandCardCount = nHandCardCount;
            return true;

        }
        public bool GetRunningCardCount(ref Int32 nRunningCardCount)
        {
            
            nRunningCardCount = nCardCount;

            return true;
        }

        public bool GetTrueCardCount(ref Int32 nTrueCardCount, Int32 nDecksRemaining)
        {
            
            // Integer division truncates toward zero, so a running count of 7 over 2 decks gives 3
            // and -7 gives -3. Zero decks throws DivideByZeroException.
            nTrueCardCount = nCardCount/nDecksRemaining;

            return true;
        }



    };
}
