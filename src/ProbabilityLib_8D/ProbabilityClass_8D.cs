/*
 * Wraps a shared SimulationClass as a thin pass-through: the three getters forward directly, while
 * the hand-probability query checks its inputs' ranges before delegating, so the simulation fills
 * the six percentage outputs.
 */
using SimulationLib;

namespace ProbabilityLib_8D
{
    public class ProbabilityClass_8D
    {
        public SimulationClass pl_sc;
        /// <summary>
        /// The simulation object itself is shared, so later changes to it show up in every query
        /// here.
        /// </summary>
        public ProbabilityClass_8D(ref SimulationClass lsc)
        {
            pl_sc = lsc;
        }

        public bool GetDealerHitsSoft17()
        {
            return pl_sc.GetDealerHitsSoft17();
        }
        public int GetNumberofDecks()
        {
            return pl_sc.GetNumberofDecks();
        }
        public double GetHandCount()
        {
            return pl_sc.GetHandCount();
        }

        /// <summary>
        /// Accepts true count 0–40, player value 4–21 and dealer card 2–11, bounds included; on any
        /// miss it returns false and leaves every ref output untouched.
        /// </summary>
        public bool GetHandProbabilities(int nTrueCount, int nPlayerValue, int nDealer1stCardValue,
            bool bAce, ref double dRetStandLostPercent, ref double dRetStandPushPercent, ref double dRetStandWinPercent,
            ref double dRetHitLostPercent, ref double dRetHitPushPercent, ref double dRetHitWinPercent)
        {
            if (nTrueCount > 40 || nTrueCount < 0)
            {
                return false;
            }
            if (nPlayerValue > 21 || nPlayerValue < 4)
            {
                return false;
            }
            if (nDealer1stCardValue > 11 || nDealer1stCardValue < 2)
            {
                return false;
            }

            pl_sc.GetHandProbabilities(nTrueCount, nPlayerValue, nDealer1stCardValue,
             bAce, ref dRetStandLostPercent, ref dRetStandPushPercent, ref dRetStandWinPercent,
            ref dRetHitLostPercent, ref dRetHitPushPercent, ref dRetHitWinPercent);
            // True means only that the inputs passed the range checks.
            return true;
        }
    }
}
