using System;

namespace BettingLib
{
    public class BettingClass
    {
        int[] nCurrentBet = new int[6];
        int[] nInsuranceBet = new int[6];
        int[] nCurrentDoubleBet = new int[6];
        int[] nBETTING_CHIP_VALUES = new int[8] { 5, 25, 50, 100, 500, 1000, 5000, 10000 };
        int[] nBETTING_CHIP_SELECTIONS = new int[8];
        double[] dPayout = new double[6];

        double nPlayerMoney;
        int nStartingBet;
        bool bBlackJackPays3to2;
        int nTable_Min;
        int nMAX_BETTING_CHIP_SELECTIONS;
        int nSUM_BETS;
        

        //Constructor
        public BettingClass(bool blBlackJackPays3to2)
        {
            nTable_Min = nBETTING_CHIP_VALUES[0];
            bBlackJackPays3to2 = blBlackJackPays3to2;
            nSUM_BETS = 0;
            // This holds the highest index, 7, and not the number of chip values.
            nMAX_BETTING_CHIP_SELECTIONS = nBETTING_CHIP_VALUES.GetUpperBound(0);
            nPlayerMoney = 2500; //EVERYONE GETS $2500 TO START!
            ResetCurrentBet(); //SETS BETTING AMOUNTS TO $0
            nStartingBet = nBETTING_CHIP_VALUES[0]; //RESETS STARTING BET TO THE TABLE MIN.
        }

        //Resets the Current Starting Bet to the Table Minimum
        public void ResetStartingBet()
        {
            nStartingBet = nBETTING_CHIP_VALUES[0];
        }

        //Sets the Table Minimum
        public void SetTableMin(int nMin_Chip_Value)
        {
            if (nMin_Chip_Value > nPlayerMoney)
            {
                //If the user does not have enough money to meet the current Min_Chip_Value, then set the
                //Table Min to the amount of Currency that the User currently has
                nTable_Min = (int)nPlayerMoney;
            }
            else
            {
                //Table minimum is set to the user requested chip denomination
                nTable_Min = nMin_Chip_Value;
            }
            // The starting bet follows the new minimum, even when it was higher before.
            nStartingBet = nTable_Min;
        }

        //Resets the Players Bank Roll to 2500 by Default
        public void ResetPlayerBankroll()
        {
            nPlayerMoney = 2500;
        }

        //Sums up all the chip values of the Betting Chips
        public int SumCurrentChipBet()
        {
            int nSum = 0;

            // GetUpperBound gives 7 for eight chips, so this sums slots 0 through 6 and leaves out
            // the last slot.
            for (int n = 0; n < nMAX_BETTING_CHIP_SELECTIONS; n++)
            {
                nSum += nBETTING_CHIP_SELECTIONS[n];
            }
            return nSum;
        }

        //Resets the Current Bet to ZERO using the builtin Currency ($nPlayerMoney)
        public void ResetCurrentBet()
        {
            //Reset Current Bet and Payouts to Zero
            for (int n = 0; n < 6; n++)
            {
                nCurrentBet[n] = 0;
                dPayout[n] = 0;
                nCurrentDoubleBet[n] = 0;
                nInsuranceBet[n] = 0;
            }

            //Reset Global Betting Chip Denominations
            nBETTING_CHIP_SELECTIONS[0] = 1;
            for (int n = 1; n < nMAX_BETTING_CHIP_SELECTIONS; n++)
            {
                nBETTING_CHIP_SELECTIONS[n] = 0;
            }

            // This runs after the bet arrays are cleared, so the starting bet fits the bankroll
            // that is left.
            CheckStartingBet(); //Resets Starting Bet so that it is less than or equal to $nPlayerMoney
        }

        //Raises the Current Bet
        public void RaiseCurrentBet(int nRaiseChip)
        {
            // The raise only happens if the bankroll still covers the bet after the chip is added.
            // Otherwise the bet stays as it was.
            if (nPlayerMoney >= nStartingBet + nBETTING_CHIP_VALUES[nRaiseChip])
            {
                nStartingBet += nBETTING_CHIP_VALUES[nRaiseChip];
            }
        }

        //Lowers the Current Bet
        public void LowerCurrentBet(int nLowerChip)
        {
            // A lower bet must stay at or above both the smallest chip and the table minimum.
            // Otherwise the bet stays as it was.
            if (nBETTING_CHIP_VALUES[0] <= (nStartingBet - nBETTING_CHIP_VALUES[nLowerChip]) && nTable_Min <= (nStartingBet - nBETTING_CHIP_VALUES[nLowerChip]))
            {
                nStartingBet -= nBETTING_CHIP_VALUES[nLowerChip];
            }
        }

        //Returns the Player Bankroll
        public double GetPlayerBankroll(int nPlayer)
        {
            return nPlayerMoney;
        }
        
        //Checks the Current Staring Bet to see if it is less than or equal to the nPlayerMoney
        public void CheckStartingBet()
        {        
            // The bet steps down by the smallest chip, 5, until the bankroll covers it. A bankroll
            // of 12 against a bet of 25 ends at 10.
            while (nPlayerMoney < nStartingBet)
            {
                nStartingBet -= nBETTING_CHIP_VALUES[0];
            }
        }

        //Returns the Starting Bet
        public int  GetStartingBet()
        {
            return nStartingBet;
        }

        //Returns the Current Bet for the selected Player
        public int GetCurrentBet(int nPlayer)
        {
            return nCurrentBet[nPlayer];
        }

        //Returns the Current Double Bet for the selected Player
        public int GetCurrentDoubleBet(int nPlayer)
        {
            return nCurrentDoubleBet[nPlayer];
        }

        //Returns the Current Payount for the selected Player
        public double GetCurrentPayout(int nPlayer)
        {
            return dPayout[nPlayer];
        }

        //Handles the Player's Decision to Double Down
        public bool PlayerDoublesDown(int nPlayer)
        {
            // The starting bet was already taken out by MakeBet, so the bankroll only has to hold
            // this second stake.
            if (nPlayerMoney >= nStartingBet)
            {
                //Player has enough money to cover the Double Bet
                nPlayerMoney -= nStartingBet; //Take away from Player's Money
                nCurrentDoubleBet[nPlayer] = nStartingBet; //Make Current Double Bet
                return true;
            }
            else
            {
                //Player does not have enough money to cover the bet
                nCurrentDoubleBet[nPlayer] = Convert.ToInt32(nPlayerMoney); //Make Current Double Bet whatever Player has
                nPlayerMoney = 0;
                return false;
            }
        }

        //Handles the Player's Betting
        public bool MakeBet(int nPlayer)
        {
            // If the bankroll falls short, neither the bankroll nor this hand's bet changes.
            if (nPlayerMoney >= nStartingBet)
            {
                //If there is enough to cover the bet, then take starting bet away from the player's bankroll
                nPlayerMoney -= nStartingBet;
                nCurrentBet[nPlayer] = nStartingBet;
                return true;
            }
            else
            {
                //Otherwise, just throw back an Error and DO NOT take away from the player's bankroll
                return false;
            }
           
        }
        
        //Handles the Player's Decision to make an Insurance (aka Side) bet if the dealer's up card is an ACE
        public bool MakeInsuranceBet(int nPlayer)
        {
            // Integer division rounds down, so a starting bet of 25 makes an insurance bet of 12.
            int nHalfBet = nStartingBet / 2;

            if (nPlayerMoney >= nHalfBet)
            {
                //If there is enough to cover the bet, then take half of the starting bet away from the player's bankroll
                nPlayerMoney -= nHalfBet;
                nInsuranceBet[nPlayer] = nHalfBet;
                return true;
            }
            else
            {
                //Otherwise, just throw back an Error and DO NOT take away from the player's bankroll
                return false;
            }
        }

        //Determines if the player has enough money to split
        public bool PlayerHasMoneytoSplit(int nPlayer)
        {
            if (nPlayerMoney >= nStartingBet + nStartingBet)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //Handles splitting the pair into two hands
        public bool PlayerSplitsBet(int nPlayer, int nNextPlayer)
        {
            // The check needs twice the starting bet, like PlayerHasMoneytoSplit, even though only
            // one more stake is taken, for the hand at nNextPlayer.
            if (nPlayerMoney >= nStartingBet + nStartingBet)
            {
                //Makes the Second Hand a bet
                nPlayerMoney -= nStartingBet;
                nCurrentBet[nNextPlayer] = nStartingBet;
                return true;
            }
            else
            {
                return false;
            }
        }
                        
        //This function is called when the PLAYER SURRENDERS
        public void PlayerSurrendersBet(int nPlayer)
        {
            // Half the stake goes back to the bankroll, so a bet of 25 returns 12.5. The bankroll
            // is a double so it can hold that half.
            double nHalfMyBetReturned = nCurrentBet[nPlayer] * 0.5;

            nPlayerMoney += nHalfMyBetReturned;  //Half Player's Bet of given Player          
        }
        
        //Calculates the LOSING PLAYER BET
        public void PlayerLostBet(int nPlayer, bool bDealerBlackJack)
        {
            dPayout[nPlayer] = 0; //No Winnings were given to the player
            // A lost stake has already left the bankroll when it was placed, so closing it out
            // moves no money.
            nCurrentBet[nPlayer] = 0; //Wagering end of betting opportunity.  Current Bet is closed out

            // Insurance is settled after the hand result on every outcome, whether the hand lost,
            // won or pushed.
            CheckPlayerWinsInsuranceBet(nPlayer, bDealerBlackJack);
        }
        
        //Calculates the WINNING PLAYER BET
        public void PlayerWinsBet(int nPlayer, bool bBlackJack, bool bDealerBlackJack)
        {
            if (bBlackJack == true)
            {
                //Player has BLACKJACK
                if (bBlackJackPays3to2 == true)
                {
                    //Player Wins 2.5 times the amount of the bet
                    dPayout[nPlayer] = nCurrentBet[nPlayer] * 2.5;
                    nPlayerMoney += dPayout[nPlayer];
                }
                else //Payout is defined as 6:5
                {
                    //Player Wins 2.2 times the amount of the bet
                    dPayout[nPlayer] = nCurrentBet[nPlayer] * 2.2;  //Player Gets BLACKJACK payout (6:5) (bet times 2.2)
                    nPlayerMoney += dPayout[nPlayer];  //Add to the Player's Money Count
                }
            }
            else
            {
                //Default payout is 2:1
                dPayout[nPlayer] = nCurrentBet[nPlayer] + nCurrentDoubleBet[nPlayer];  //Player Gets bet times 2 for winning                
                // The payout holds stake plus any double stake, and twice that goes back to the
                // bankroll, because both stakes were already taken out when placed. A 25 bet
                // doubled by 25 gives a payout of 50 and adds 100.
                nPlayerMoney += dPayout[nPlayer] * 2;  //Add to the Player's Money Count
            }

            CheckPlayerWinsInsuranceBet(nPlayer, bDealerBlackJack);
        }
        
        //Calculates the PUSH PLAYER BET
        public void PlayerPushesBet(int nPlayer, bool bDealerBlackJack)
        {
            dPayout[nPlayer] = 0; //No "WIN" to the Player in the case of a push (i.e. Tie with the Dealer)
            // On a push both stakes go back, with no winnings added.
            nPlayerMoney += nCurrentBet[nPlayer] + nCurrentDoubleBet[nPlayer]; //Player Gets his Money Back on PUSH

            CheckPlayerWinsInsuranceBet(nPlayer, bDealerBlackJack);
        }

        //Calculates if Insurance was a good bet
        private void CheckPlayerWinsInsuranceBet(int nPlayer, bool bDealerBlackJack)
        {
            //If the Dealer has BLACKJACK and the Player had an Insurance Bet, then the Player Wins
            if (bDealerBlackJack == true && 0 < nInsuranceBet[nPlayer])
            {
                //Player Wins when the Dealer has BLACKJACK and an Insurance Bet was made
                dPayout[nPlayer] += nInsuranceBet[nPlayer] * 2; //Player Wins 2x the amount he made in the Insurance Bet
                // The insurance stake left the bankroll when it was placed: it comes back with the win.
                nPlayerMoney += nInsuranceBet[nPlayer] * 3; //Add to the Player's Money Count
            }
        }
    }
}
