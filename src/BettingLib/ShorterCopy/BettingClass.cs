namespace BettingLib
{
	public class BettingClass
	{
private double nPlayerMoney;
private int nStartingBet;
private int[] nCurrentBet = new int[6];
private bool bBlackJackPays3to2;
private int nBETTING_SELECTIONS;
private int nMAX_BETTING_SELECTIONS;
private int[] nBETTING_VALUES =
			new int[18]{5, 10, 25, 50, 75, 100, 250, 500, 1000, 2500, 5000,
			10000, 25000, 50000, 100000, 250000, 500000, 1000000};

		/* Constructor - Sets variables flag to indicate Blackjack pays 3 to 2.
		If Blackjack pays 3 to 2, then players Blackjack bet will pay $2.50 for
		every dollar bet and if not Blackjack bet will pay $2.20 for every dollar
		bet. Sets betting control variables, the number of selections available to
		the players and maximum number of betting selections. Initialize the
		player's money and the current bet. Then sets the starting bet to the
		first bet selection.*/
		public BettingClass(bool blBlackJackPays3to2)
		{
			bBlackJackPays3to2 = blBlackJackPays3to2;
			// Selection 1 starts play at the second chip value, 10.
			nBETTING_SELECTIONS = 1;
			// Upper bound of the 18-entry table is 17, so selections run from 0 to 17 inclusive.
			nMAX_BETTING_SELECTIONS = nBETTING_VALUES.GetUpperBound(0);
			nPlayerMoney = 1000;
			ResetCurrentBet();
			nStartingBet = nBETTING_VALUES[nBETTING_SELECTIONS];
		} // End of constructor

		// Function to reset currentBet
		public void ResetCurrentBet()
		{
			// Gets Betting Values from array of Betting Values
			nCurrentBet[1] = nBETTING_VALUES[nBETTING_SELECTIONS];
			// Set all players bets left to 0
			for(int i = 2; i < 6; ++i)
				nCurrentBet[i] = 0;

			// Slot 1 keeps the unreduced chip value even when CheckStartingBet lowers the
			// selection afterwards.
			CheckStartingBet();
		} // End of ResetCurrentBet

		// Function to return player's Money
		public double GetPlayerBankroll(int nPlayer)
		{
			return nPlayerMoney;
		} // End of GetPlayerBankroll

		// Function to check players starting bet
		public void CheckStartingBet()
		{
			// Check if players money is below minimum bet value
			// If its below the minimum bet set the starting bet to the minimum
			if (nPlayerMoney < nBETTING_VALUES[0])
			{
				nBETTING_SELECTIONS = 0;
				// A bankroll below the smallest chip is topped up to exactly that chip, so the
				// player can always afford the minimum bet.
				nPlayerMoney = nBETTING_VALUES[nBETTING_SELECTIONS];
				nStartingBet = nBETTING_VALUES[nBETTING_SELECTIONS];
			}
			else
				// Otherwise set the starting bet value to not bet everything
				// at the start of the game.
				while (nStartingBet > nPlayerMoney)
					LowerCurrentBet();
		} // End of CheckStartingBet

		// Function to return starting bet of whole game
		public int GetStartingBet()
		{
			return nStartingBet;
		} // End of GetStartingBet

		// Function to return players current bet
		public int GetCurrentBet(int nPlayer)
		{
			return nCurrentBet[nPlayer];
		} // End of GetCurrentBet

		/* Allows player to raise their bet if they have made enough to
		have the money to at least raise it one more time.
		Also checks if the bet has already been raised to the max or not*/
		public void RaiseCurrentBet()
		{
			// Raising requires the bankroll to cover the next chip, so the starting bet never
			// exceeds the money held at raise time.
			if (nBETTING_SELECTIONS < nMAX_BETTING_SELECTIONS
				&& nPlayerMoney >= nBETTING_VALUES[nBETTING_SELECTIONS+1])
			{
				nBETTING_SELECTIONS++;
				nStartingBet = nBETTING_VALUES[nBETTING_SELECTIONS];
			}
		} // End of RaiseCurrentBet

		// Allows player to lower their bet if they wish. Also checks if
		// they have already lowered it to the minimum or not
		public void LowerCurrentBet()
		{
			if (nBETTING_SELECTIONS > 0)
			{
				nBETTING_SELECTIONS--;
				nStartingBet = nBETTING_VALUES[nBETTING_SELECTIONS];
			}
		} // End of LowerCurrentBet

		/* Determines whether the player was able to pay his bet to
		double down or not. Returns a true if the player paid to
		double down or false otherwise*/
		public bool PlayerDoublesDown(int nPlayer)
		{
			if (nPlayerMoney >= nStartingBet)
			{
				nPlayerMoney -= nStartingBet;
				// Adds another starting bet on top of the hand's stake, so a hand must already
				// hold a bet before doubling.
				nCurrentBet[nPlayer] += nStartingBet;
				return true;
			}
			return false;
		} // End of PlayerDoublesDown

		/* Determines whether the player was able to pay his bet to
		make the bet or not. Returns a true if the player made the
		bet or false otherwise*/
		public bool MakeBet(int nPlayer)
		{
			if (nPlayerMoney >= nStartingBet)
			{
				nPlayerMoney -= nStartingBet;
				// Assigns rather than adds, replacing any stake left in this slot.
				nCurrentBet[nPlayer] = nStartingBet;
				return true;
			}
			return false;
		} // End of MakeBet

		/* Determines whether the player was able to pay his bet to
		make a split bet or not. Returns a true if the player made the
		bet or false otherwise*/
		public bool PlayerSplitsBet(int nPlayer)
		{
			if (nPlayerMoney >= nStartingBet)
			{
				nPlayerMoney -= nStartingBet;
				// The split hand goes in the next slot, so nPlayer must be at most 4 for the
				// six-slot array.
				nCurrentBet[nPlayer + 1] = nStartingBet;
				return true;
			}
			return false;
		} // End of PlayerSplitsBet

		// Function to return half of the player's bet
		public void PlayerSurrendersBet(int nPlayer)
		{
			// Refunds half the stake; the other half was already deducted when the bet was made,
			// so a 10 bet returns 5.
			nPlayerMoney += (nCurrentBet[nPlayer] * 0.5);
		} // End of PlayerSurrendersBet

		/* Function to return player money but checks
		how much player has to be returned depending
		on whether they have a blackjack or not. The player
		either gets twice the bet back if they don't have a blackjack
		Otherwise, if the player has a blackjack and the flag for
		blackjack pay 3 to 2 (bBlackJackPays3to2) is set to true then
		the player gets 2.5 times the bet back if the flag (bBlackJackPays3to2)
		is set to false then the player gets 2.2 times the bet back.*/
		public void PlayerWinsBet(int nPlayer, bool bBlackJack)
		{
			// Check if player won with a blackjack
			if(bBlackJack)
			{
				// Check if blackjack payes 3 to 2
				// return 2.5 times the bet if it does
				// otherwise return 2.2 times the bet if
				// it doesn't pay 3 to 2
				if(bBlackJackPays3to2)
					nPlayerMoney += (nCurrentBet[nPlayer] * 2.50);
				else
					nPlayerMoney += (nCurrentBet[nPlayer] * 2.20);
			}
			else
				// If the player did not win with a blackjack then return
				// 2 times the bet
				nPlayerMoney += (nCurrentBet[nPlayer] * 2);
		} // End of PlayerWinsBet

		// Function to return player's bet if they pushed/tied
		public void PlayerPushesBet(int nPlayer)
		{
			// Push returns only the stake already deducted.
			nPlayerMoney += nCurrentBet[nPlayer];
		} // End of PlayerPushesBet
	} // End of Class BettingClass
} // End of Namespace BettingLib
