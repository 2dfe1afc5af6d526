/*
 * Tracks the card state of up to six players: card slots per player, in-hand and lost-hand flags,
 * and a 52-entry card-name table. The constructor builds the name table and marks seats 0 and 1 as
 * in the hand and not lost, and seats 2 to 5 as out and lost. It does not fill the card slots, so
 * call ResetPlayerCardPos first or unset slots read as 0 instead of the empty marker 255. Only the
 * card-slot accessors check bounds against the player count given at construction.
 */
namespace PlayerLib
{
    public class PlayerClass
    {
        private int CardPointer;
        private int nMAX_PLAYERS;

        public string[] CardSuiteName = { "Diamonds", "Hearts", "Spades", "Clubs" };
        private string[] CardValName = { "2", "3", "4", "5", "6",
                                   "7", "8", "9", "10", "Jack",
                                  "Queen", "King", "Ace" };
        
        /// <summary>
        /// Indexed by suit then value, so [1, 9] holds "Jack Hearts".
        /// </summary>
        private string[,] DeckTableName = new string[4, 13];

        /// <summary>
        /// Rows are players and columns are card slots; six rows are allocated whatever player
        /// count is passed in.
        /// </summary>
        public int[,] PlayerCardPos = new int[6, 16];
        public int[,] nPlayerCards = new int[6, 16];

        public int[] DeckPos = new int[52];

        public bool[] bPlayerinHand = new bool[6];
        public bool[] bPlayerLostHand = new bool[6];

        public PlayerClass(int nMaxPlayers)
        {
            nMAX_PLAYERS = nMaxPlayers;
            ResetDeckTableName();
            ResetPlayerinHand();
            ResetPlayerLostHand();
        }

        public void ResetPlayerinHand()
        {
            bPlayerinHand[0] = true;
            bPlayerinHand[1] = true;

            for (int loop = 2; loop < 6; loop++)
            {
                bPlayerinHand[loop] = false;
            }
        }

        public bool GetPlayerinHand(int nPlayer)
        {
            return(bPlayerinHand[nPlayer]);
        }

        public void SetPlayerinHand(int nPlayer, bool bInHand)
        {
            bPlayerinHand[nPlayer] = bInHand;
        }

        public void ResetPlayerLostHand()
        {
            bPlayerLostHand[0] = false;
            bPlayerLostHand[1] = false;

            for (int loop = 2; loop < 6; loop++)
            {
                bPlayerLostHand[loop] = true;
            }
        }

        public bool GetPlayerLostHand(int nPlayer)
        {
            return (bPlayerLostHand[nPlayer]);
        }

        public void SetPlayerLostHand(int nPlayer, bool bLostHand)
        {
            bPlayerLostHand[nPlayer] = bLostHand;
        }

        public void ResetPlayerCardPos()
        {
            // Only the first nMAX_PLAYERS rows are set to 255, the empty-slot value.
            for (int outer = 0; outer < nMAX_PLAYERS; outer++)
            {
                for (int inner = 0; inner < 16; inner++)
                {
                    PlayerCardPos[outer, inner] = 0x00FF;
                }
            }
        }

        public bool SetPlayerCardPos(int nPlayer, int nCardNum, int nCardPos)
        {
            // An out-of-range player or slot returns false and writes nothing.
            if ((nPlayer >= 0) && (nPlayer < nMAX_PLAYERS) && (nCardNum >= 0) && (nCardNum < 16))
            {
                PlayerCardPos[nPlayer, nCardNum] = nCardPos;
                return true;
            }
            return false;
        }

        public int GetPlayerCardPos(int nPlayer, int nCardNum)
        {
            if ((nPlayer >= 0) && (nPlayer < nMAX_PLAYERS) && (nCardNum >= 0) && (nCardNum < 16))
            {
                // Both branches return the stored value, and 255 also comes back for out-of-range
                // input, so callers cannot tell an empty slot from a bad index.
                if (255 == PlayerCardPos[nPlayer, nCardNum])
                {
                    return 255;
                }
                else
                {
                    return (PlayerCardPos[nPlayer, nCardNum]);
                }
            }
            return 255;
        }

        public bool ResetDeckTableName()
        {
            CardPointer = 0;

            for (int loop = 0; loop < 4; loop++)
            {
                for (int inner = 0; inner < 13; inner++)
                {
                    // Value name then suit name, so loop 2, inner 12 gives "Ace Spades".
                    DeckTableName[loop, inner] = CardValName[inner] + " " + CardSuiteName[loop];
                }
            }

            return true;
        }
    }
}
