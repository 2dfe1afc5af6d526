/*
 * Drives the program's dialogs and its simulate command, then checks what GameMaster and the forms
 * report afterwards. Dialogs are filled in through their named controls, which Find locates. The
 * full-table test answers modal dialogs from an Application.Idle handler while private PlaceBet is
 * called through reflection. Some tests use files under DATA/ relative to the working directory
 * and delete them first, so each test builds its own data.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GameLib;
using Xunit;

namespace BlackJackTrainer.Tests
{
    /// <summary>
    /// The dialogs the main window creates, and the program's simulate command.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Controls.Find searches child containers as well (true) and returns an array, so a
        /// misspelled name makes [0] throw instead of returning null.
        /// </summary>
        private static T Find<T>(Form lForm, string strName) where T : Control
        {
            return (T)lForm.Controls.Find(strName, true)[0];
        }

        [Fact]
        public void DefaultRulesReachTheGameUnlicensedWithAFiveDollarBet()
        {
            using (SettingsForm lSettingsForm = new SettingsForm())
            {
                // The defaults are written into sflsGS without showing the dialog, and GameMaster
                // is built straight from them.
                lSettingsForm.SetBJDefaults();
                GameSettings.sGS lsGS = lSettingsForm.sflsGS;
                GameMaster gm = new GameMaster(lsGS);

                Assert.Equal(5, gm.GetStartingBet());
                Assert.False(lsGS.GetLicensedMode());
                Assert.False(gm.GetLicensedMode());
            }
        }

        [Fact]
        public void RulesPickedInTheDialogAreStoredOnOK()
        {
            using (SettingsForm lSettingsForm = new SettingsForm())
            {
                lSettingsForm.SetBJDefaults();
                // Show is modeless, so the test keeps running while it sets the combo boxes and
                // clicks OK.
                lSettingsForm.Show();
                Find<ComboBox>(lSettingsForm, "cmbDecks").SelectedItem = "6";
                Find<ComboBox>(lSettingsForm, "cmbTableMin").SelectedItem = "25";
                Find<CheckBox>(lSettingsForm, "cbDealerHitsSoft17").Checked = false;
                // Clicking OK stores the picked rules in sflsGS, and the GameMaster created next
                // reads them from there.
                Find<Button>(lSettingsForm, "btOK").PerformClick();

                GameMaster gm = new GameMaster(lSettingsForm.sflsGS);
                Assert.Equal(6, gm.GetDataSetNumberofDecks());
                Assert.False(gm.GetDataSetDealerHitsSoft17());
                Assert.Equal(25, gm.GetStartingBet());
            }
        }

        [Fact]
        public void ExamCountsCorrectAndWrongDecisionsApartPerAction()
        {
            using (ExamForm lExamForm = new ExamForm())
            {
                lExamForm.IncHandCount();
                lExamForm.IncHit(true);
                lExamForm.IncHit(false);
                lExamForm.IncStand(true);
                lExamForm.IncSurrender(false);
                // The labels change only when UpdateUI runs, so all counters are set first. Each
                // label shows correct / total: hit was right once out of 2, stand 1 of 1,
                // surrender 0 of 1, and double was never counted.
                lExamForm.UpdateUI();

                Assert.Equal("1 / 2", Find<Label>(lExamForm, "lbHitScore").Text);
                Assert.Equal("1 / 1", Find<Label>(lExamForm, "lbStandScore").Text);
                Assert.Equal("0 / 0", Find<Label>(lExamForm, "lbDoubleScore").Text);
                Assert.Equal("0 / 1", Find<Label>(lExamForm, "lbSurrenderScore").Text);
                Assert.Equal("1", Find<Label>(lExamForm, "lbHandCount").Text);
                Assert.False(lExamForm.GetExamMode());
            }
        }

        [Fact]
        public void TheAutomaticStandAtABlackJackIsNoExamDecision()
        {
            // The dialogs the table opens are answered as a user would: the rules with the exam
            // on and OK, an insurance offer with No.
            EventHandler fnAnswer = (sender, e) =>
            {
                // A modal ShowDialog runs its own message loop, which still raises
                // Application.Idle, so this handler can find the open dialog and click its button.
                // It answers only one dialog per idle event.
                foreach (Form lForm in Application.OpenForms)
                {
                    // Exam mode is switched on in the dialog's settings before OK, so the table
                    // starts with the exam running.
                    if (lForm is SettingsForm)
                    {
                        ((SettingsForm)lForm).sflsGS.SetExamMode(true);
                        Find<Button>(lForm, "btOK").PerformClick();
                        return;
                    }
                    if (lForm is GarriVik.InsuranceForm)
                    {
                        Find<Button>(lForm, "btNoIns").PerformClick();
                        return;
                    }
                }
            };
            // The handler is attached before the table is built, so any dialog opened from then on
            // gets an answer.
            Application.Idle += fnAnswer;
            try
            {
                using (BlackJackTrainer lTable = new BlackJackTrainer())
                {
                    // Place Bet until the player is dealt a blackjack, which stands by itself.
                    MethodInfo miPlaceBet = typeof(BlackJackTrainer).GetMethod("PlaceBet", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The 400-deal limit keeps the test from looping forever if no blackjack turns
                    // up for hand 1.
                    for (int nDeal = 0; nDeal < 400 && !lTable.gm.CheckForBlackJack(1); nDeal++)
                        miPlaceBet.Invoke(lTable, null);
                    Assert.True(lTable.gm.CheckForBlackJack(1));

                    lTable.lExamForm.UpdateUI();
                    // The hand count has moved, but the stand score is still 0 / 0, so the
                    // automatic stand at a blackjack was not counted as a decision.
                    Assert.Equal("0 / 0", Find<Label>(lTable.lExamForm, "lbStandScore").Text);
                    Assert.NotEqual("0", Find<Label>(lTable.lExamForm, "lbHandCount").Text);
                }
            }
            finally
            {
                // Idle is a static event, so it is detached in finally to stop the handler from
                // running during later tests.
                Application.Idle -= fnAnswer;
            }
        }

        [Fact]
        public void FiveHandsAreSpreadAcrossTheTable()
        {
            ArtLib.ArtClass lArt = new ArtLib.ArtClass("ART/", false);
            Assert.True(lArt.SetHandsInPlay(5));
            // The card x coordinate of hand 1 lies left of hand 5, and hand 5 stays below 800.
            Assert.True(lArt.nxCardCoord[1] < lArt.nxCardCoord[5] && lArt.nxCardCoord[5] < 800);
        }

        [Fact]
        public void ASavedSessionIsReadBackAtTheTopOfTheHighScores()
        {
            // File.Delete does not throw when the file is missing, so the test starts with no high
            // scores on any run.
            File.Delete("DATA/HIGHSCORE.DAT");
            GameMaster gm = GameTests.NewGame(1);
            gm.UpdateHighScore();

            using (HighScoreForm lHighScoreForm = new HighScoreForm())
            {
                ListBox lbScores = Find<ListBox>(lHighScoreForm, "lbScores");
                // The list has 11 rows. Ranked entries start at index 1, where the saved session
                // carries rank 1 and 2500 formatted as currency in the current culture.
                Assert.Equal(11, lbScores.Items.Count);
                Assert.StartsWith("1 ", (string)lbScores.Items[1]);
                Assert.Contains(String.Format("{0:C}", 2500.0), (string)lbScores.Items[1]);
                Assert.StartsWith("2 ", (string)lbScores.Items[2]);
            }
        }

        [Fact]
        public void SimulatedDataSuggestsStandingOnHardTwentyAgainstASix()
        {
            File.Delete("DATA/3D_HS17.dat");
            // The entry point gets the arguments simulate, 3, HS17 and 200000, and should write
            // DATA/3D_HS17.dat.
            typeof(BlackJackTrainer).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { "simulate", "3", "HS17", "200000" } });
            Assert.True(File.Exists("DATA/3D_HS17.dat"));

            GameMaster gm = GameTests.NewGame(3);
            // The data set read back holds 400000 hands, twice the number passed on the command
            // line.
            Assert.Equal(400000, gm.GetDataSetHandCount());
            // Deals continue until player hand 1 is a hard 20 that is not a splittable pair and
            // the dealer's second card is a 6.
            GameTests.DealUntil(gm, () =>
            {
                bool bAce = false;
                int nCards = 0;
                return 20 == gm.GetPlayerRealCardsValue(1, ref bAce, ref nCards) && !bAce &&
                    !gm.IsPlayerHandSplittable(1) && 6 == gm.GetDealerSecondCardsValue(ref bAce);
            });

            string strMessage = "";
            double dStandLost = 0, dStandPush = 0, dStandWin = 0, dHitLost = 0, dHitPush = 0, dHitWin = 0, dSplit = 0;
            bool bAceFound = false;
            int nAlternate = 0;
            // The test expects a suggested action of 1, which it takes as standing, together with
            // a stand-win probability above one half.
            Assert.Equal(1, gm.CalcSuggestedAction2(ref strMessage, ref dStandLost, ref dStandPush, ref dStandWin,
                ref dHitLost, ref dHitPush, ref dHitWin, ref dSplit, ref bAceFound, ref nAlternate));
            Assert.True(dStandWin > 0.5);

            // The hands were recorded under the count they were dealt at, not all at a count of 0.
            dStandWin = 0;
            // dStandWin is reset first, so the assertion passes only if the lookup at normalized
            // true count 2 writes a value above one half.
            gm.pc_8d.GetHandProbabilities(gm.sc.NormalizeTrueCount(2), 20, 6, false, ref dStandLost, ref dStandPush,
                ref dStandWin, ref dHitLost, ref dHitPush, ref dHitWin);
            Assert.True(dStandWin > 0.5);
        }

        [Fact]
        public void AKeyOfTheWrongSizeDecryptsNothing()
        {
            string strMessage = "";
            // A three-byte key is rejected, and the method returns false.
            Assert.False(new LicLib.LicClass().DecryptMessageFromKeys(System.Text.Encoding.ASCII.GetBytes("KEY"), new byte[8], ref strMessage));
        }
    }
}
