using System;

namespace DeckLib
{
	public class DeckClass
	{
		// maximum shuffles to perform
		private const int MAX_SHUFFLES = 8;
		// maximun cards in one deck
		private const int MAX_CARDS = 52;
		// card pointer (current card being read)
		private int nCardPointer;
		// total number of cards
		private int nCardCount;
		// total number of decks to be handled
		private int nLocalDeckCount;
		// card "deck" array (can be shuffled, whatever)
		private int[] nCardArray;

		// array with suites
		private string[] strCardSuiteName =
		{
			"Diamonds",
			"Hearts",
			"Spades",
			"Clubs"
		};

		// possible values
		private string[] strCardValName =
		{
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"Jack",
			"Queen",
			"King",
			"Ace"
		};

		//  sample names by matrix
		private string[,] strCardNamesbyMatrix = new string[4, 13];

		// sample names by "deck sequence"
		private string[] strCardNamebySequence = new string[MAX_CARDS];

		//  suites (0-3)
		private int[] nCardSuitebySequence = new int[MAX_CARDS];

		// value
		private int[] nCardValbySequence = new int[MAX_CARDS];


		public DeckClass(int nDeckCount)
		{
			// create the "dealer" that knows all objects about a card deck
			nCardCount = nDeckCount * MAX_CARDS;
			nCardArray = new int[nCardCount];
			nLocalDeckCount = nDeckCount;

			// initial set of name arrays
			ResetCardDeckNamesArray();

			// Names must be built before the shoe is filled, because every lookup maps a shoe
			// entry through the 52-entry sequence tables.
			SequencialCardArray();
		}

		private bool SequencialCardArray()
		{
			int HoldCount;
			int SeqCount;
			SeqCount = 0;

			for (HoldCount = 0; HoldCount < nCardCount; HoldCount++)
			{
				// reset deck
				nCardArray[HoldCount] = SeqCount++;

				if (SeqCount == MAX_CARDS)
				{
					SeqCount = 0;
				}
			}
			return true;
		}

		public void SetMultiSplitDeck()
		{
			SequencialCardArray();

			nCardPointer = 0;

			// Fixed test layout with the pointer at 0: odd positions 1, 3, 5, 7 get sequence 10,
			// 23, 36, 49, which is the same value (index 10, Queen) in all four suits.
			nCardArray[1] = 10;
			nCardArray[3] = 23;
			nCardArray[5] = 36;
			nCardArray[7] = 49;
		}

		public void SetMultiSplitDeck2()
		{
			SequencialCardArray();

			nCardPointer = 0;

			// Same four Queens as SetMultiSplitDeck, but placed together in positions 1 to 4.
			nCardArray[1] = 10;
			nCardArray[2] = 23;
			nCardArray[3] = 36;
			nCardArray[4] = 49;
		}

		private bool ResetCardPointer()
		{
			// no need to unshuffle
			// simpley reset pointer
			nCardPointer = 0;

			return true;
		}

		public bool DealNextCard()
		{
			// The pointer may reach nCardCount but never pass it; at that point every card has
			// been dealt.
			if (nCardCount == nCardPointer)
			{
				// no enough cards to deal
				return false;
			}
			// select the next card in deck.
			nCardPointer++;
			return true;
		}

		public bool GetCardValueandSuitebyPos(int nCardpos, ref int nCardVal, ref int nCardSuite)
		{
			int nHoldCardPointer;

			// Negative positions and positions at or past the end of the shoe are rejected before
			// indexing; the ref outputs are left unchanged.
			if (0 > nCardpos || nCardpos >= nCardCount)
			{
				nCardpos = 0;
				// about to overflow (out of bounds)
				return false;
			}
			// get the initial position for the required card
			nHoldCardPointer = nCardArray[nCardpos];

			// assign the "seqence" value and suite in real (decoded) terms
			nCardVal = nCardValbySequence[nHoldCardPointer];
			nCardSuite = nCardSuitebySequence[nHoldCardPointer];

			return true;
			//end of method GetCardValueandSuitebyPos
		}

		public bool GetCardValuebyPos(int nCardpos, ref int nCardVal)
		{
			int nHoldCardPointer;

			if (0 > nCardpos || nCardpos >= nCardCount)
			{
				nCardpos = 0;
				// about to overflow (out of bounds)
				return false;
			}
			// get the initial position for the required card
			nHoldCardPointer = nCardArray[nCardpos];

			// assign the "seqence" value in real (decoded) terms
			nCardVal = nCardValbySequence[nHoldCardPointer];

			return true;
			//end of method GetCardValuebyPos
		}

		public bool GetCardSuitebyPos(int nCardpos, ref int nCardSuite)
		{
			int nHoldCardPointer;

			if (0 > nCardpos || nCardpos >= nCardCount)
			{
				nCardpos = 0;
				// about to overflow (out of bounds)
				return false;
			}
			// get the initial position for the required card
			nHoldCardPointer = nCardArray[nCardpos];

			nCardSuite = nCardSuitebySequence[nHoldCardPointer];

			return true;
			// end of method GetCardSuitebyPos
		}

		public bool GetCurrentCardPosition(ref int nxCardPointer, ref int nCardDeckPos)
		{
			// gets current card pointed by current deck model
			// nCardDeckPos represents the current data of the object array
			nxCardPointer = nCardPointer;
			// Once DealNextCard has moved the pointer to nCardCount no card is left to read.
			if (nCardPointer >= nCardCount)
			{
				return false;
			}
			nCardDeckPos = nCardArray[nCardPointer];
			return true;
		}

		public bool GetCurrentCardPosition(ref int nxCardPointer)
		{
			// gets current card pointed by current deck model
			nxCardPointer = nCardPointer;
			return true;
		}

		public bool GetCurrentCardName(ref string strCurrCard)
		{
			int nHoldPointer;

			// get the name of the card that is ready to deliver to the player 
			// out of the one in the deck (whether single or multiple decks)
			if (nCardPointer >= nCardCount)
			{
				// every card has been dealt
				return false;
			}
			nHoldPointer = nCardArray[nCardPointer];

			strCurrCard = strCardNamebySequence[nHoldPointer];

			return true;
		}

		public bool GetCardName(int nCardpos, ref string strCardname)
		{
			int nHoldCardPointer;

			if (0 > nCardpos || nCardpos >= nCardCount)
			{
				nCardpos = 0;
				// about to overflow (out of bounds)
				return false;
			}
			// get the initial position for the required card
			nHoldCardPointer = nCardArray[nCardpos];

			strCardname = strCardNamebySequence[nHoldCardPointer];

			return true;
		}

		public int GetCardPos(int nCard)
		{
			// The range is one deck (0-51) rather than the whole shoe, and 99 is returned as an
			// out-of-range marker instead of false.
			if ((nCard >= 0) && (nCard < MAX_CARDS))
			{
				return nCardArray[nCard];
			}
			return 99;
		}

		public bool ShuffleCardArray()
		{

			int nRandValue = 0;
			int nTempHolder = 0;
			int HoldCount;
			int HoldRpt;

			// Dealing restarts from the top of the freshly shuffled shoe.
			ResetCardPointer();

			// A new Random per call is time seeded, so two shuffles started very close together
			// can produce the same order.
			Random rRandom = new Random();

			//shuffle the array
			for (HoldRpt = 0; HoldRpt < MAX_SHUFFLES; HoldRpt++)
			{
				// Each pass swaps every slot with a random slot anywhere in the shoe, repeated
				// MAX_SHUFFLES times; swaps only reorder cards, so each card value still appears
				// once per deck.
				for (HoldCount = 0; HoldCount < nCardCount; HoldCount++)
				{
					// the way it does work is:
					//  pick a random position among all cards
					//   swap the value for such random number with the current value pointed by
					//   HoldCount
					nRandValue = rRandom.Next(nCardCount);

					// store the value pointed by HoldCOunt temporarily
					nTempHolder = nCardArray[HoldCount];

					// swap the value pointed by HoldCount with the one of pointer nRandValue
					nCardArray[HoldCount] = nCardArray[nRandValue];

					// return the value temporarily stored in nTempHolder back in position pointed by
					// nRandValue
					nCardArray[nRandValue] = nTempHolder;
				}
			}
			return true;
		}

		private bool ResetCardDeckNamesArray()
		{
			int HoldCount;
			int HoldCount1;

			HoldCount = 0;
			// reset values for each suite (card name)
			// this matrix is only for easy of multipliying
			// it provides a better overview though.
			for (HoldCount = 0; HoldCount < 4; HoldCount++)
			{
				// deal with different card values
				for (HoldCount1 = 0; HoldCount1 < 13; HoldCount1++)
				{
					strCardNamesbyMatrix[HoldCount, HoldCount1] = strCardValName[HoldCount1] + " " + strCardSuiteName[HoldCount];
					// get a sequential array (going from 0 to 51) using matrix...
					strCardNamebySequence[HoldCount1 + (HoldCount * 13)] = strCardNamesbyMatrix[HoldCount, HoldCount1];
					// store the suite number and cardnumber (for multideck operations...)
					nCardSuitebySequence[HoldCount1 + (HoldCount * 13)] = HoldCount;
					nCardValbySequence[HoldCount1 + (HoldCount * 13)] = HoldCount1;
				}
			}
			return true;
		}

		public int GetMaxCardCount()
		{
			// it returns the number of cards in the deck...
			return nCardCount;
		}

		public int GetCardPointer()
		{
			return nCardPointer;
		}

		public int GetDecksRemaining()
		{
			int nReturnDeckCard = 0;
			float fTotalPercentage = 0;

			// Fraction of the shoe still undealt times deck count, rounded; e.g. 6 decks, 312
			// cards, pointer 104 gives 6 * (1 - 1/3) = 4, so 4 is returned.
			fTotalPercentage = 1 - ((float)nCardPointer / nCardCount);

			fTotalPercentage = nLocalDeckCount * fTotalPercentage;

			// Convert.ToInt32 rounds halves to the nearest even number, so 2.5 becomes 2 and 3.5
			// becomes 4.
			nReturnDeckCard = Convert.ToInt32(fTotalPercentage);

			return nReturnDeckCard;
		}

		public int GetCardPositionPercentage()
		{
			int nReturnDeckCard = 0;
			float fTotalPercentage = 0;

			// Share of the shoe already dealt, 0 to 100; e.g. 104 of 312 cards gives 33.
			fTotalPercentage = (float)nCardPointer / nCardCount;

			// report the rounded percentage ...
			nReturnDeckCard = Convert.ToInt32(fTotalPercentage * 100);

			return nReturnDeckCard;
		}
	}
	// end of deck class
}
// end of namespace
