/*
 * Drives the game engine through the same calls the main window makes, so each test reads as one
 * round at the table. NewGame builds the settings, and DealTestShoe or DealUntil deals a hand.
 * Play calls change the hand, and Settle asks Winner for one result code per hand. The asserts
 * then trace the money through the bankroll, starting from a bank of 2500 and a 5 bet. The fixed
 * test shoe makes the card totals and payouts exact, while DealUntil keeps dealing random hands
 * until a rarer one turns up.
 */
using System;
using GameLib;
using GameSettings;
using Xunit;

// The tests share the data files in the working directory and create forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlackJackTrainer.Tests
{
    /// <summary>
    /// The table's jobs through GameMaster, called in the order the main window calls it.
    /// The test shoe (the window's MultiSplitDeck button) deals the dealer 2 and Queen (a Queen
    /// up) and the player two Queens; the next cards are Queen, 7, 8.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// sGS is a struct, so every setting is made on the local copy before it is handed to the
        /// GameMaster constructor; table minimum 5 makes every default bet 5.
        /// </summary>
        internal static GameMaster NewGame(int nDecks, bool bBlackJackPays3to2 = true)
        {
            sGS lsGS = new sGS();
            lsGS.SetDefaults();
            lsGS.SetTableMin(5);
            lsGS.SetNumberofDecks(nDecks);
            lsGS.SetBlackJackPays3to2(bBlackJackPays3to2);
            lsGS.SetSoundOn(false);
            lsGS.SetDealerTalkOn(false);
            return new GameMaster(lsGS);
        }

        private static void DealTestShoe(GameMaster gm)
        {
            // The shoe is chosen before the hand count is raised and the hand dealt, so this deal
            // takes its cards from the fixed order.
            gm.SetMultiSplitDeck();
            gm.resetPlayDropCard();
            gm.IncHandCount();
            gm.RunNextHand2();
        }

        // The window's AllPlayersDone: Winner settles every hand.
        private static int[] Settle(GameMaster gm)
        {
            // Winner fills the array by hand index: 1 is the player's first hand and 2 the second
            // hand after a split.
            int[] nCodes = new int[6];
            gm.Winner(ref nCodes);
            return nCodes;
        }

        // Deals, as the next bet does, until the hand sought is on the table.
        internal static void DealUntil(GameMaster gm, Func<bool> fnFound)
        {
            // The 5000 cap turns a hand that never comes into a failed test rather than an endless
            // loop.
            for (int nDeal = 0; nDeal < 5000; nDeal++)
            {
                // Refilling the bank before each deal stops thousands of deals from draining it
                // and ending the betting.
                gm.ResetPlayerBankroll();
                gm.IncHandCount();
                gm.RunNextHand2();
                if (fnFound())
                    return;
            }
            Assert.Fail("the hand sought was never dealt");
        }

        /// <summary>
        /// Only the total is used; the ace and card-count outputs are thrown away.
        /// </summary>
        private static int HandValue(GameMaster gm, int nHand)
        {
            bool bAce = false;
            int nCards = 0;
            return gm.GetPlayerRealCardsValue(nHand, ref bAce, ref nCards);
        }

        [Fact]
        public void RaisedBetIsTakenFromTheBankAtTheDeal()
        {
            GameMaster gm = NewGame(1);
            gm.RaiseCurrentBet(0);
            DealTestShoe(gm);

            // Raising with chip 0 gives a bet of 10, and the whole 10 leaves the 2500 bank as soon
            // as the hand is dealt.
            Assert.Equal(10, gm.GetCurrentBet(1));
            Assert.Equal(2490, gm.GetPlayerBankroll(1));
            Assert.Equal(20, HandValue(gm, 1));
            Assert.Equal(12, HandValue(gm, 0));
        }

        [Fact]
        public void HitToABustLosesTheBet()
        {
            GameMaster gm = NewGame(1);
            DealTestShoe(gm);

            // Two Queens plus the next Queen make 30, so the hit busts and PlayerHits returns
            // false.
            Assert.False(gm.PlayerHits(gm.GetCurrentHand()));
            gm.SetPlayerinHand(1, false);
            Assert.False(gm.GetAnyPlayersinHands());

            // The hand is listed with all three cards before its total; the dealer, before the
            // stand, with the first card and that card's value alone.
            string[] strCards = new string[20];
            bool bDealerShown = false;
            Assert.True(gm.GetPlayerCardsStr(1, ref strCards, ref bDealerShown));
            Assert.StartsWith("Queen", strCards[2]);
            Assert.Equal("Hand 1: Hand Count = 30", strCards[4]);
            Assert.True(gm.GetPlayerCardsStr(0, ref strCards, ref bDealerShown));
            Assert.Equal("Hand 0: Hand Count = 2", strCards[2]);

            Assert.Equal((int)eFindWinnerMessage.ePlayerLost, Settle(gm)[1]);
            // The 5 stake was taken at the deal and nothing comes back: 2500 - 5 = 2495.
            Assert.Equal(2495, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void StandPlaysTheDealerAndPaysTheWinIntoTheBank()
        {
            GameMaster gm = NewGame(1);
            DealTestShoe(gm);

            Assert.True(gm.PlayerStands());
            Assert.True(gm.AllPlayersStanding());

            // The dealer's 2 and Queen make 12, so the dealer draws the next Queen and busts at
            // 22.
            Assert.Equal((int)eFindWinnerMessage.ePlayerWinsDealerBust, Settle(gm)[1]);
            Assert.Equal(22, HandValue(gm, 0));
            // The 5 stake comes back with 5 won: 2500 - 5 + 10 = 2505.
            Assert.Equal(2505, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void DoubleTakesASecondStakeAndOneCard()
        {
            GameMaster gm = NewGame(1);
            DealTestShoe(gm);

            gm.PlayerDoublesDown();

            Assert.Equal(5, gm.GetCurrentDoubleBet(1));
            // The single card dealt on the double is the Queen, so the hand reaches 30 and both 5
            // stakes are lost.
            Assert.Equal(30, HandValue(gm, 1));
            Assert.Equal((int)eFindWinnerMessage.ePlayerLost, Settle(gm)[1]);
            Assert.Equal(2490, gm.GetPlayerBankroll(1));

            // A bank that covers the second stake, though not two more, doubles in full.
            gm = NewGame(1);
            gm.RaiseCurrentBet(5);
            DealTestShoe(gm);
            // Chip 5 gives a bet of 1005, so 2500 - 1005 leaves 1495.
            Assert.Equal(1495, gm.GetPlayerBankroll(1));
            gm.PlayerDoublesDown();
            Assert.Equal(1005, gm.GetCurrentDoubleBet(1));
            Assert.Equal(490, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void SplitPlaysTwoHandsEachWithItsOwnBet()
        {
            GameMaster gm = NewGame(1);
            DealTestShoe(gm);

            Assert.True(gm.IsPlayerHandSplittable(1));
            // Splitting takes a second 5 from the bank, one stake for each Queen.
            gm.SplitHand();
            Assert.Equal(2490, gm.GetPlayerBankroll(1));
            Assert.False(gm.IsPlayerHandSplittable(1));

            Assert.False(gm.PlayerStands());    // on to the second hand
            Assert.Equal(2, gm.GetCurrentHand());
            Assert.True(gm.PlayerStands());

            // The first split hand draws the Queen (20) and the second the 7 (17), and the dealer
            // draws the 8 to reach 20.
            int[] nCodes = Settle(gm);
            Assert.Equal((int)eFindWinnerMessage.ePush, nCodes[1]);        // 20 against 20
            Assert.Equal((int)eFindWinnerMessage.ePlayerLost, nCodes[2]);  // 17 against 20
            Assert.Equal(2495, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void SurrenderGivesBackHalfTheBet()
        {
            GameMaster gm = NewGame(1);
            DealTestShoe(gm);

            gm.PlayerSurrenders(gm.GetCurrentHand());
            Assert.False(gm.GetAnyPlayersinHands());

            Assert.Equal((int)eFindWinnerMessage.ePlayerLost, Settle(gm)[1]);
            // Half of the 5 stake comes back: 2500 - 5 + 2.5 = 2497.5.
            Assert.Equal(2497.5, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void SettledCardsJoinTheRunningCountAndTheTrueCountDividesByDecksLeft()
        {
            GameMaster gm = NewGame(2);
            DealTestShoe(gm);
            // Shown at the deal: three Queens; the dealer's hole card (2) is not counted yet.
            Assert.Equal(-3, gm.GetCurrentHandCardCount());
            // The running count stays at 0 until the hand is settled.
            Assert.Equal(0, gm.GetRunningCardCount());

            gm.PlayerStands();
            Settle(gm);

            // 2 counts +1, four Queens -1 each; both decks are still there (5 of 104 cards dealt).
            int nTrueCount = 0;
            int nDecksRemaining = 0;
            gm.GetTrueCardCount(ref nTrueCount, ref nDecksRemaining);
            Assert.Equal(-3, gm.GetRunningCardCount());
            Assert.Equal(2, nDecksRemaining);
            // -3 over 2 decks is -1.5, and the test expects -1, so the fraction is dropped toward
            // zero.
            Assert.Equal(-1, nTrueCount);
        }

        [Fact]
        public void TheBetStaysBetweenTheTableMinimumAndTheBank()
        {
            GameMaster gm = NewGame(1);
            gm.LowerCurrentBet(0);
            // Lowering from 5 with chip 0 would go below the table minimum, so the bet stays at 5.
            Assert.Equal(5, gm.GetStartingBet());

            gm.RaiseCurrentBet(7);  // a 10,000 chip is more than the bank holds
            // The 2500 bank cannot cover chip 7, so the raise is refused and the bet is unchanged.
            Assert.Equal(5, gm.GetStartingBet());
        }

        [Theory]
        [InlineData(true, 12.5)]
        [InlineData(false, 11.0)]
        public void APlayerBlackJackPaysByTheTablesRule(bool bBlackJackPays3to2, double dPaid)
        {
            GameMaster gm = NewGame(1, bBlackJackPays3to2);
            DealUntil(gm, () => gm.CheckForBlackJack(1) && !gm.CheckForBlackJack(0));

            double dBank = gm.GetPlayerBankroll(1);
            gm.PlayerStands();
            Assert.Equal((int)eFindWinnerMessage.ePlayerWinsBlackJack, Settle(gm)[1]);
            // The bank is read after the deal, so the 5 stake is already out; 12.5 is that stake
            // plus 7.5 (3 to 2), and 11 is the stake plus 6 (6 to 5).
            Assert.Equal(dBank + dPaid, gm.GetPlayerBankroll(1));
        }

        [Fact]
        public void InsuranceAgainstADealerBlackJackPaysTwoToOne()
        {
            GameMaster gm = NewGame(1);
            bool bAceFound = false;
            // The predicate asks for a dealer second card worth 11 that the dealer peeks at, with
            // no player blackjack, so the insured hand goes on to the dealer's blackjack.
            DealUntil(gm, () => 11 == gm.GetDealerSecondCardsValue(ref bAceFound) && gm.DealerPeekAce() && !gm.CheckForBlackJack(1));

            double dBank = gm.GetPlayerBankroll(1);
            gm.MakeInsuranceBet();
            // The insurance stake for a 5 bet is 2, and it leaves the bank at once.
            Assert.Equal(dBank - 2, gm.GetPlayerBankroll(1));

            // The dealer's blackjack ends the hand through Stand, as at the table.
            gm.PlayerStands();
            Assert.Equal((int)eFindWinnerMessage.eDealerWinsBlackJack, Settle(gm)[1]);
            // The 2 staked come back with 4 won.
            Assert.Equal(dBank + 4, gm.GetPlayerBankroll(1));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void ATrainingStageDealsOnlyItsHands(int nStage)
        {
            GameMaster gm = NewGame(1);
            // Stages 1 to 4 pick hard 12 or more, hard 11 or less, soft hands and pairs, as the
            // switch below checks.
            gm.SetTrainingMode(nStage);

            for (int nDeal = 0; nDeal < 20; nDeal++)
            {
                bool bSoft = false;
                int nCards = 0;
                gm.IncHandCount();
                gm.RunNextHand2();
                int nValue = gm.GetPlayerRealCardsValue(1, ref bSoft, ref nCards);
                bool bPair = gm.IsPlayerHandSplittable(1);

                switch (nStage)
                {
                    case 1:
                        // Only the first hand's total and its soft and pair flags decide whether
                        // the deal fits the stage.
                        Assert.True(nValue >= 12 && !bSoft && !bPair);
                        break;
                    case 2:
                        Assert.True(nValue <= 11 && !bSoft && !bPair);
                        break;
                    case 3:
                        Assert.True(bSoft);
                        break;
                    case 4:
                        Assert.True(bPair);
                        break;
                }
            }
            // Training takes no bets, and its deals are no hands played.
            Assert.Equal(2500, gm.GetPlayerBankroll(1));
            // The bank is never refilled in this loop, so an untouched 2500 shows that none of the
            // 20 deals took a stake.
            Assert.Equal(0, gm.GetHandsPlayed());
        }

        [Fact]
        public void AShoeDealtToTheEndHasNoCurrentCard()
        {
            DeckLib.DeckClass dc = new DeckLib.DeckClass(1);
            // A one-deck shoe deals exactly 52 cards, and each DealNextCard call returns true.
            for (int nCard = 0; nCard < 52; nCard++)
                Assert.True(dc.DealNextCard());

            string strCard = "";
            Assert.False(dc.GetCurrentCardName(ref strCard));
            // Once every card is dealt, the shoe reports no current card and 0 decks left.
            Assert.Equal(0, dc.GetDecksRemaining());
        }

        [Fact]
        public void DealerTalkPlaysTheFlaggedClipsAndToggleSoundsSilencesIt()
        {
            sGS lsGS = new sGS();
            lsGS.SetDefaults();
            lsGS.SetTableMin(5);
            lsGS.SetSoundOn(false);
            // Dealer talk keeps its default of on, and only general sound is off, so the voice
            // clips still play.
            GameMaster gm = new GameMaster(lsGS);
            DealTestShoe(gm);
            gm.PlayerStands();
            Settle(gm);
            gm.PlayPlaceBetsSound();

            // Played to the sound card stand-in (stubs/asound.conf); it returns.
            gm.PlayGamesSound();
            Assert.True(gm.pscVoice.GetSoundOnOff());

            gm.ToggleSounds();
            // ToggleSounds switches off the voice player as well, so its flag goes from true to
            // false.
            Assert.False(gm.pscVoice.GetSoundOnOff());
        }
    }
}
