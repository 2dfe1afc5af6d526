/*
 * Runs a blackjack table for one player against the dealer, and a simulation mode that plays many
 * hands to gather outcome statistics. GameMaster owns the deck, hand-slot, betting, counting,
 * probability, sound and voice objects and routes every action through them. Slot 0 is the dealer,
 * slot 1 the player's first hand and higher slots hold split hands; each card is stored as a deck
 * position, with 255 marking an empty slot. A round is dealt by DealHand (through RunNextHand,
 * RunNextHand2 or RunNewHand), then played with PlayerHits, SplitHand, PlayerDoublesDown or
 * PlayerSurrenders up to PlayerStands, which lets the dealer draw, and closed by Winner, which
 * settles bets and folds the cards into the running count. Suggestions come from
 * CalcSuggestedAction2, which looks up stand and hit odds in a data set loaded at construction
 * from a file chosen by deck count and soft 17 rule, the same file the simulation runs extend and
 * save.
 */
using System;
using DeckLib;
using PlayerLib;
using BettingLib;
using CardCountLib;
using SimulationLib;
using ProbabilityLib_8D;
using GameSettings;
using SoundLib;
using RegistryLib;
using HighScoreLib;
using VoiceLib;



namespace GameLib
{
	public class GameMaster
	{
		//variables
		public DeckClass dc;
		public PlayerClass pc;
		public BettingClass bc;
		public CardCountClass ccc;
		public sGS lgmsGS;
		public SimulationClass sc;
		public ProbabilityClass_8D pc_8d;
		public SoundClass pscSound;
		public VoiceClass pscVoice;
		public RegistryClass pRegClass;
		public HighScoreClass pHsc;

		/// <summary>
		/// Indexed by hand slot (0 dealer, 1 first hand, higher for split hands), card slot 0 to
		/// 15, then 0 for the card's rank index and 1 for its suit, as written by
		/// SetPlayerStartingCards.
		/// </summary>
		public int[,,] PlayerCardValue = new int[6,16,2];
		public int[] DeckPos = new int[52];

		private int nHandsPlayed;
		private int nHandsWon;
		private float fWinPerc;
		private int nDealerWinStreak;
		private int nPlayerWinStreak;
		private string [,] DeckTableName = new string [4,13];
		/// <summary>
		/// Points for each rank index the deck returns: index 0 scores 2, indices 8 to 11 score 10
		/// and index 12 scores 11. Index 12 is the only 11, so a lookup of 11 is how every method
		/// here recognises an ace.
		/// </summary>
		private int[] CardVal = {2, 3, 4, 5, 6, 7, 8, 9, 10, 10, 10, 10, 11};
		/// <summary>
		/// Owner slot of each card by suit and rank index, written by SetCardOwnerbyPos as cards
		/// are dealt and set to 255 on each Shuffle.
		/// </summary>
		private int[,] DeckTable = new int[4,13];
		private int nMaxSplitCount;
		private int nMaxPlayerCount;
		/// <summary>
		/// The hand slot the player is acting on; starts at 1 and moves up through split hands as
		/// each one stands or busts.
		/// </summary>
		private int nCurrentHand = 1;
		private string strGFileName = "";
		private string strDataFolder = "DATA";
		private int nHandCount;
		/// <summary>
		/// Set by SplitHand and cleared at the start of each round. While set, PlayerStands and
		/// PlayerHits move play on to the next split hand, CheckForBlackJack reports no naturals
		/// and Winner settles every hand up to the current one.
		/// </summary>
		private bool bPlayingSplitHands;
		private bool bAutoShuffler;
		/// <summary>
		/// Set once the player's turn is over and the dealer has drawn. Until then UpdateCardCount
		/// leaves out the dealer's card at index 0, and GetAutoDealerCardsValue shows only the
		/// dealer's card at index 1.
		/// </summary>
		private bool g_bStand;
		
		private bool bPlayShuffleSound;
		private bool bPlayVoiceActionSound;
		private bool bPlayDumbMoveActionSound;
		private bool bPlayLuckyMoveActionSound;
		private bool bPlayBetsPleaseSound;
		private bool bDealerHitsSoft17 = true;
		private bool bDealerPeekAceOnly = true;
		private bool bLicensed;
		/// <summary>
		/// 0 is normal play; 1 to 4 pick the kind of hand RunNextHand2 waits for. Any value above 0
		/// stops bets, settlements and the hands-played and hands-won tallies.
		/// </summary>
		private int nTrainingMode;
		/// <summary>
		/// Sound and voice switches saved by SetTrainingMode when training starts and restored when
		/// it ends.
		/// </summary>
		private bool g_bSoundOnOff = true;
		private bool g_bVoiceOnOff = true;
		private int nSplitCount;
		/// <summary>
		/// Card sounds still queued; PlayDropCardSound plays one per call.
		/// </summary>
		private int nDropCardsToPlay;


		/// <summary>
		/// Builds every helper from the settings, loads the simulation data set matching the deck
		/// count and soft 17 rule, then zeroes the tallies. The data set must be loaded before
		/// pc_8d is built, because the probability object is given the loaded instance.
		/// </summary>
		public GameMaster(sGS lexgmsGS)
		{
			lgmsGS = lexgmsGS;

			nMaxSplitCount = lgmsGS.GetNumberofSplits();
			// One slot for the dealer, one for the first hand and one per allowed split: a maximum
			// of 3 splits gives PlayerClass 5 slots.
			nMaxPlayerCount = nMaxSplitCount + 2;

			bDealerPeekAceOnly = lgmsGS.GetDealerPeekAceOnly();

			bAutoShuffler = lgmsGS.GetAutoShuffler();

			pc  = new PlayerClass(nMaxPlayerCount);
			dc  = new DeckClass(lgmsGS.GetNumberofDecks());
			bc  = new BettingClass(lgmsGS.GetBlackJackPays3to2());
			ccc  = new CardCountClass();
			pRegClass = new RegistryClass ();

			bDealerHitsSoft17 = lgmsGS.GetDealerHitsSoft17();
			bc.SetTableMin(lgmsGS.GetTableMin());

			if (bDealerHitsSoft17)
			{
				// For example, 6 decks with the dealer hitting soft 17 gives the data path
				// followed by 6D_HS17.dat; standing on soft 17 gives 6D_SS17.dat instead.
				strGFileName = string.Format("{0}{1}D_HS17.dat", GetDataRegistryPaths(), lgmsGS.GetNumberofDecks());
			}
			else
			{
				strGFileName = string.Format("{0}{1}D_SS17.dat", GetDataRegistryPaths(), lgmsGS.GetNumberofDecks());
			}
		
			// A fresh data set is made first so play can go on when no file exists yet.
			// DeSerialize replaces it only when the file reads back, and the simulation runs save
			// to this same file name.
			sc = new SimulationClass (strGFileName, lgmsGS.GetNumberofDecks(), lgmsGS.GetDealerHitsSoft17());
			DeSerialize(strGFileName, ref sc);

			pc_8d  = new ProbabilityClass_8D(ref sc);

			pscSound = new SoundClass(GetSoundRegistryPaths());
			pscVoice = new VoiceClass(GetSoundRegistryPaths());

			pHsc = new HighScoreClass();

			pscSound.SetSoundsOnOff(lgmsGS.GetSoundOn());
			pscVoice.SetSoundsOnOff(lgmsGS.GetDealerTalkOn());
			bLicensed = lgmsGS.GetLicensedMode();
			// Without a license the card count display is turned off in the shared settings
			// object.
			if (!bLicensed)
			{
				lgmsGS.SetShowCardCounting(false);
			}

			string strErrMessage = "";
			// Makes the DATA folder relative to the working directory; any failure message is left
			// in strErrMessage and not used here.
			CreateDataFolder(ref strErrMessage);
			ResetStats();
			ResetCurrentHand();
			ResetSplitCount();
		}
	
		public System.Media.SoundPlayer GetClick_Low()
		{	
			return pscSound.GetClick_Low();
		}

		/// <summary>
		/// Records hand 1's bankroll together with the hands played and won, then saves the score
		/// table.
		/// </summary>
		public void UpdateHighScore()
		{
			pHsc.pHSData.InsertScore(GetPlayerBankroll(1), GetHandsPlayed(), GetHandsWon());
			pHsc.Serialize();
		}

		public int GetTrainingMode()
		{
			return nTrainingMode;
		}

		/// <summary>
		/// Entering any training mode saves the current sound and voice switches and mutes both;
		/// going back to 0 restores what was saved. The mode is stored only after the sound
		/// switches are handled.
		/// </summary>
		public void SetTrainingMode(int nNewMode)
		{
			if (nNewMode == 0)
			{
				pscSound.SetSoundsOnOff(g_bSoundOnOff);
				pscVoice.SetSoundsOnOff(g_bVoiceOnOff);
			}
			if (nNewMode > 0)
			{
				g_bSoundOnOff = pscSound.GetSoundOnOff();
				g_bVoiceOnOff = pscVoice.GetSoundOnOff();

				pscSound.SetSoundsOnOff(false);
				pscVoice.SetSoundsOnOff(false);

			}

			nTrainingMode = nNewMode;
		}
		  
		/// <summary>
		/// Counts splits in the current round. IsPlayerHandSplittable compares it with the
		/// configured maximum, and GetPlayerRealCardsValue2 stops scoring player naturals once it
		/// is above 0.
		/// </summary>
		public void IncSplitCount()
		{
			nSplitCount++;
		}

		public int GetSplitCount()
		{
			return nSplitCount;
		}

		public void ResetSplitCount()
		{
			nSplitCount = 0;
		}
		  
		public string GetSoundRegistryPaths()
		{
			return pRegClass.GetSoundPath();
		}
		  
		public string GetArtRegistryPaths()
		{
			return pRegClass.GetArtPath();
		}

		public string GetDataRegistryPaths()
		{
			return pRegClass.GetDataPath();
		}

		public void SetMultiSplitDeck()
		{
			dc.SetMultiSplitDeck2();
		}

		/// <summary>
		/// Incremented once per simulated hand by RunAutoStandTest and RunAutoHitTest; separate
		/// from nHandsPlayed.
		/// </summary>
		public void IncHandCount()
		{
			nHandCount++;
		}

		public void ResetHandCount()
		{
			nHandCount = 0;
		}

		public int GetHandCount()
		{
			return nHandCount;
		}

		public int GetCardPointer()
		{
			return dc.GetCardPointer();
		}

		public int GetCurrentHandCardCount()
		{
			int nCardCount = 0;
		
			ccc.GetCurrentHandCardCount(ref nCardCount);
			return nCardCount;
		}
		
		public int GetRunningCardCount()
		{
			int nCardCount = 0;
		
			ccc.GetRunningCardCount(ref nCardCount);
			return nCardCount;
		}

		public bool GetDataSetDealerHitsSoft17()
		{
			return pc_8d.GetDealerHitsSoft17();
		}

		public int GetDataSetNumberofDecks()
		{
			return pc_8d.GetNumberofDecks();
		}

		public double GetDataSetHandCount()
		{
			return pc_8d.GetHandCount();
		}

		/// <summary>
		/// Unlike its DataSet neighbours, this returns the peek rule read from the settings rather
		/// than anything from pc_8d.
		/// </summary>
		public bool GetDataSetDealerPeekAceOnly()
		{
			return bDealerPeekAceOnly;
		}

		/// <summary>
		/// Creates the folder only when it is missing. Returns false and puts the exception message
		/// in strErrmessage when the check or the creation throws.
		/// </summary>
		public bool CreateDataFolder(ref string strErrmessage)
		{
			bool bRetSuccess = true;

			try
			{
				if (!System.IO.Directory.Exists(strDataFolder))
				{
					System.IO.Directory.CreateDirectory(strDataFolder);
				}
			}
			catch(Exception gmee)
			{
				strErrmessage = gmee.Message;
				bRetSuccess = false;
			}

			return bRetSuccess;
		}

		/// <summary>
		/// Looks up stand and hit loss, push and win fractions for the current hand from pc_8d. The
		/// key is the normalised true count, the player total, the dealer card at index 1 and
		/// whether the player holds an ace still counted as 11. A positive nOverridePlayerValue
		/// replaces the player's total, which CalcSuggestedAction2 uses to score a split; bAceFound
		/// still comes from the real hand. Returns pc_8d's success flag.
		/// </summary>
		public bool GetHandProbabilities(ref double dRetStandLostPercent, ref double dRetStandPushPercent, 
			ref double dRetStandWinPercent, ref double dRetHitLostPercent, 
			ref double dRetHitPushPercent, ref double dRetHitWinPercent, 
			ref bool bAceFound, int nOverridePlayerValue)
		{
			bool bReturnSuccess = false;

			int nxCardsDealt = 0;
			int nTrueCardCount = 0;
			int nDecksRemaining = 0;
			int nPlayerHandCount = 0;
			int nDealerFirstCardValue = 0;

			bool bDealerAceFound = false;

			int nCurrenthand = GetCurrentHand();

			nDealerFirstCardValue = GetDealerSecondCardsValue(ref bDealerAceFound);
			nPlayerHandCount = GetPlayerRealCardsValue(nCurrenthand, ref bAceFound, ref nxCardsDealt);
			
			if (nOverridePlayerValue > 0)
			{
				nPlayerHandCount = nOverridePlayerValue;
			}

			GetTrueCardCount(ref nTrueCardCount, ref nDecksRemaining);
			// The raw true count goes through the data set's NormalizeTrueCount, so the lookup
			// uses the data set's own form of the count.
			nTrueCardCount = sc.NormalizeTrueCount(nTrueCardCount);

			bReturnSuccess = pc_8d.GetHandProbabilities(nTrueCardCount, 
				nPlayerHandCount, nDealerFirstCardValue, 
				bAceFound, ref dRetStandLostPercent, ref dRetStandPushPercent, 
				ref dRetStandWinPercent, ref dRetHitLostPercent, 
				ref dRetHitPushPercent, ref dRetHitWinPercent);

			return bReturnSuccess;
		}

		/// <summary>
		/// Picks an action code for the current hand and builds a message of total, action and
		/// percentage: 1 stand, 2 hit, 4 double, 6 split, 7 surrender, or 0 with an empty message
		/// when the hand is over 21. An action's odds are its win plus push fraction.
		/// nAlternateSuggestion gets a second choice when the runner-up is within 0.05. dSplitOdds
		/// and nAlternateSuggestion are written only on some paths, so otherwise the caller's
		/// values stay.
		/// </summary>
		public int CalcSuggestedAction2(ref string strMessage, ref double dRetStandLostPercent, 
			ref double dRetStandPushPercent, 
			ref double dRetStandWinPercent, ref double dRetHitLostPercent, 
			ref double dRetHitPushPercent, ref double dRetHitWinPercent, 
			ref double dSplitOdds, ref bool  bAceFound, ref int nAlternateSuggestion)
		{
			double HitPercentage = 0.0;
			double StandPercentage = 0.0;
			double AcePercentage = 0.0;

			int nHandValue = 0;
			int nDealerCardValue = 0;
			int nxCardsDealt = 0;
			int nResult = 0;

			bool bDealerAceFound = false;
			bool bSplittable = false;

			string strRetMessage = "";

			nHandValue = GetPlayerRealCardsValue(nCurrentHand, ref bAceFound, ref nxCardsDealt);

			// A natural scores 99; it is treated as 21 here so it leads to a stand suggestion.
			if (nHandValue == 99) { nHandValue = 21; }

			nDealerCardValue = GetDealerSecondCardsValue(ref bDealerAceFound);

			if (nHandValue <= 21 && nDealerCardValue <= 11)
			{

				GetHandProbabilities(ref dRetStandLostPercent, ref dRetStandPushPercent, 
					ref dRetStandWinPercent, ref dRetHitLostPercent, 
					ref dRetHitPushPercent, ref dRetHitWinPercent, 
					ref bAceFound, 0);

				// Example: a hit win fraction of 0.40 and a push fraction of 0.05 give
				// HitPercentage 0.45.
				HitPercentage = dRetHitWinPercent + dRetHitPushPercent;
				StandPercentage = dRetStandWinPercent + dRetStandPushPercent;
			
				if (bAceFound)
				{
					// When an ace still counts as 11, the hitting odds also serve as the ace
					// figure the split test must beat.
					AcePercentage = HitPercentage;
				}

				bSplittable = IsPlayerHandSplittable(nCurrentHand);

				if (bSplittable)
				{
					double dLocalStandLostPercent = 0.0;
					double dLocalStandPushPercent = 0.0;
					double dLocalStandWinPercent = 0.0;

					double dLocalHitLostPercent = 0.0;
					double dLocalHitPushPercent = 0.0;
					double dLocalHitWinPercent = 0.0;

					double dLocalStandPercentage = 0.0;
					double dLocalHitPercentage = 0.0;

					// The split is scored as a substitute total: half the pair's total plus 7,
					// since Convert.ToInt32 rounds 7.307692308 to 7. A pair of 8s gives 16/2 + 7 =
					// 15; a pair of aces scores 12 and gives 13. The better of standing and
					// hitting on that total becomes dSplitOdds.
					int nOverrideAceCard = nHandValue/2;
					nOverrideAceCard += Convert.ToInt32(7.307692308);

				
					GetHandProbabilities(ref dLocalStandLostPercent, ref dLocalStandPushPercent, 
						ref dLocalStandWinPercent, ref dLocalHitLostPercent, 
						ref dLocalHitPushPercent, ref dLocalHitWinPercent, 
						ref bAceFound, nOverrideAceCard);

					dLocalStandPercentage = dLocalStandWinPercent + dLocalStandPushPercent;
					dLocalHitPercentage = dLocalHitWinPercent + dLocalHitPushPercent;
				
					if (dLocalStandPercentage > dLocalHitPercentage)
					{
						dSplitOdds = dLocalStandPercentage;
					}
					else
					{
						dSplitOdds = dLocalHitPercentage;
					}

				}

				if (nHandValue > 21)
				{
					strRetMessage = String.Format("{0}: {1}", nHandValue, "Busted");
					nResult = 1;
				}
				else if (nHandValue == 21)
				{
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Stand", StandPercentage);
					nResult = 1;
				}
				else if (dSplitOdds > HitPercentage && dSplitOdds > AcePercentage && dSplitOdds > StandPercentage && 2 == nxCardsDealt)
				{
					// A split needs odds above hit, ace and stand, and exactly two cards. When
					// stand or hit comes within 0.05 of the split odds, the better of those two
					// becomes the alternate (2 hit, 1 stand).
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Split", dSplitOdds);
					nResult = 6;

					if (0.05 > (dSplitOdds - StandPercentage) || 0.05 > (dSplitOdds - HitPercentage))
					{
						if (HitPercentage > StandPercentage)
						{
							nAlternateSuggestion = 2;
						}
						else
						{
							nAlternateSuggestion = 1;
						}
					}
				}
				else if (9 > nHandValue)
				{
					// Totals of 8 or less are always hit, before surrender or double are
					// considered.
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Hit", HitPercentage);
					nResult = 2;

				}
				else if (HitPercentage < 0.25 && StandPercentage < 0.25 && 2 == nxCardsDealt && 
					bPlayingSplitHands == false)
				{
					// Surrender is offered on the first two cards, outside split play, when both
					// hit and stand odds are below 0.25. Within 0.05 of that bar the better of the
					// two becomes the alternate: stand 0.22 and hit 0.18 give 0.25 - 0.22 = 0.03,
					// so stand (1) is the alternate.
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Surrender", StandPercentage);
					nResult = 7;

					if (0.05 > (0.25 - StandPercentage) || 0.05 > (0.25 - HitPercentage))
					{
						if (HitPercentage > StandPercentage)
						{
							nAlternateSuggestion = 2;
						}
						else
						{
							nAlternateSuggestion = 1;
						}
					}

				}
				else if (HitPercentage >= .50 && 2 == nxCardsDealt && HitPercentage > StandPercentage)
				{
					// A double needs two cards and hit odds of at least 0.50 that beat standing;
					// hit is always the alternate.
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Double", HitPercentage);
					nResult = 4;
					nAlternateSuggestion = 2;

				}
				else if (HitPercentage >= StandPercentage)
				{
					// Example: hit 0.48 and stand 0.45 suggest a hit, and since the 0.03 gap is
					// under 0.05, stand becomes the alternate.
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Hit", HitPercentage);
					nResult = 2;
					
					if (0.05 > (HitPercentage - StandPercentage))
					{
						nAlternateSuggestion = 1;
					}
				}
				else
				{
					// Standing wins only when its odds beat hitting; a gap under 0.05 adds hit as
					// the alternate.
					strRetMessage = String.Format("{0}: {1} {2,1:P}", nHandValue, "Stand", StandPercentage);
					nResult = 1;

					if (0.05 > (StandPercentage - HitPercentage))
					{
						nAlternateSuggestion = 2;
					}
				}

			}

			strMessage = strRetMessage;
			return nResult;
			
		}

		/// <summary>
		/// Divides the running count by the decks left with integer division, which truncates
		/// toward zero: a running count of 7 with 3 decks gives 2, and -7 gives -2. With one deck
		/// or fewer left the running count is used as is, which also avoids a division by zero.
		/// Always returns true.
		/// </summary>
		public bool GetTrueCardCount(ref int nTrueCardCount, ref int nDecksRemaining)
		{
			int nRunningCardCount = 0;

			ccc.GetRunningCardCount(ref nRunningCardCount);
			nDecksRemaining = dc.GetDecksRemaining();

			if (nDecksRemaining > 1)
			{
				nTrueCardCount = nRunningCardCount/nDecksRemaining;
			}
			else
			{
				nTrueCardCount = nRunningCardCount;
			}

			return true;
		}

		/// <summary>
		/// Writes the whole simulation data set with BinaryFormatter to the given file, the same
		/// file the constructor loads, so runs build on each other across sessions. Exceptions from
		/// opening or writing are not caught here.
		/// </summary>
		private void Serialize(string strFileName)
		{
			System.IO.FileStream fs = new System.IO.FileStream(strFileName,System.IO.FileMode.OpenOrCreate);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter frmt = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			frmt.Serialize(fs,sc);
			fs.Close();
		}
	

		/// <summary>
		/// Replaces lsc only after a full read succeeds. A missing or unreadable file leaves the
		/// caller's instance unchanged, prints the exception to the console and returns false.
		/// </summary>
		public bool DeSerialize(string strFileName, ref SimulationClass lsc)
		{
			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(strFileName,System.IO.FileMode.Open))
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter frmt = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					lsc = (SimulationClass) frmt.Deserialize(fs);
				}

				return true;
			}
			catch (Exception exp)
			{
				Console.WriteLine("{0} Exception caught.", exp);
			}

			return false;
		}

		/// <summary>
		/// Plays dStopCount more hands in which hand 1 stands on its first two cards, recording
		/// each outcome under the true count, player total, dealer card at index 0 and soft-ace
		/// flag, then saves the data set. The loop runs from the stored hand count to that count
		/// plus dStopCount: with 5000 stored and 1000 asked, it runs 1000 times and the total is
		/// set to 6000.
		/// </summary>
		public void RunAutoStandTest(double dStopCount)
		{
			bool bAceFound = false;
			bool bDealerAceFound = false;
			double dLocalStopCount = 0;
			int nWinner = 0;
			int nTrueCardCount = 0;
			int nDecksRemaining = 0;
			int nHandValue = 0;
			int nDealerCardValue = 0;
			int nCurrenthand = 0;
			int nxCardsDealt = 0;

			// The deck count is passed to the data set with every record.
			int nBaseline = lgmsGS.GetNumberofDecks();
			double dPercentageDealt = 0.0;

			dPercentageDealt = sc.GetHandCount();
			dStopCount += dPercentageDealt;
			sc.SetTotalHandCount(dStopCount);
			
			for (dLocalStopCount = dPercentageDealt; dLocalStopCount < dStopCount; dLocalStopCount++)
			{
				bAceFound = false;
				IncHandCount();

				// Each hand goes through the normal round path, so bets, the reshuffle rule and
				// the tallies all apply as they do in play.
				RunNextHand();
				nCurrenthand = GetCurrentHand();
				nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
				nDealerCardValue = GetDealerFirstCardsValue(ref bDealerAceFound);

				// Standing lets the dealer draw to its rule unless a natural is present;
				// GetWinnerCode then settles the hand and gives 1 win, 2 loss or 3 push.
				PlayerStands();
				nWinner = GetWinnerCode(1);
				GetTrueCardCount(ref nTrueCardCount, ref nDecksRemaining);

				// Naturals are recorded as 21.
				if (nHandValue == 99) { nHandValue = 21; }
				if (nDealerCardValue == 99) { nDealerCardValue = 21; }

				sc.IncStandDataCount(nTrueCardCount, nHandValue, nDealerCardValue, nBaseline, nWinner, bAceFound);           
				// The hand's cards join the running count, as they do when Winner settles a round at the table.
				UpdateCardCount();
				ccc.UpdateRunningCount();
			}

			Serialize(strGFileName);
		}

		/// <summary>
		/// Same loop as RunAutoStandTest, except that hand 1 takes exactly one card before
		/// standing. The record uses the total and soft-ace flag from before that card, so it shows
		/// how hitting from that start turns out.
		/// </summary>
		public void RunAutoHitTest(double dStopCount)
		{
			bool bAceFound = false;
			bool bDealerAceFound = false;
			double dLocalStopCount = 0;
			int nWinner = 0;
			int nTrueCardCount = 0;
			int nDecksRemaining = 0;
			int nOrigHand = 0;
			int nDealerCardValue = 0;
			int nCurrenthand = 0;
			int nHandValue = 0;
			int nxCardsDealt = 0;

			int nBaseline = lgmsGS.GetNumberofDecks();
			double dPercentageDealt = 0.0;

			dPercentageDealt = sc.GetHandCount();
			dStopCount += dPercentageDealt;
			sc.SetTotalHandCount(dStopCount);
			
			for (dLocalStopCount = dPercentageDealt; dLocalStopCount < dStopCount; dLocalStopCount++)
			{
				bAceFound = false;
				IncHandCount();

				RunNextHand();
				nCurrenthand = GetCurrentHand();
				nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
				nOrigHand = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
				nDealerCardValue = GetDealerFirstCardsValue(ref bDealerAceFound);

				// A bust here marks the hand lost, so FindWinner reports a loss whatever the
				// dealer draws; the dealer still plays through PlayerStands.
				PlayerHits(nCurrenthand);
				PlayerStands();
				nWinner = GetWinnerCode(1);
				GetTrueCardCount(ref nTrueCardCount, ref nDecksRemaining);

				if (nHandValue == 99) { nHandValue = 21; }
				if (nOrigHand == 99) { nOrigHand = 21; }

				sc.IncHitDataCount(nTrueCardCount, nHandValue, nDealerCardValue, nBaseline, nWinner, bAceFound);    
				UpdateCardCount();
				ccc.UpdateRunningCount();
			
			}

			Serialize(strGFileName);
		}

		/// <summary>
		/// Collapses FindWinner's outcome to 1 for any win, 2 for any loss, 3 for a push and 0
		/// otherwise. FindWinner also settles the bet and the streaks, so every call settles the
		/// hand again; call it once per hand.
		/// </summary>
		public int GetWinnerCode(int nPlayer)
		{
			int Winner = 0;
			int nFindWinner = FindWinner( nPlayer);

			switch (nFindWinner) 
			{
				case  (int)eFindWinnerMessage.ePlayerWins:
				{
					Winner = 1;
					break;
				}
				case  (int)eFindWinnerMessage.ePlayerLost:
				{
					Winner = 2;
					break;
				}
				case  (int)eFindWinnerMessage.ePush:
				{
					Winner = 3;
					break;
				}
				case  (int)eFindWinnerMessage.ePlayerWinsDealerBust:
				{
					Winner = 1;
					break;
				}
				case (int)eFindWinnerMessage.eDealerWinsPlayerBust:
				{
					Winner = 2;
					break;
				}
				case  (int)eFindWinnerMessage.ePlayerWinsBlackJack:
				{
					Winner = 1;
					break;
				}
				case  (int)eFindWinnerMessage.eDealerWinsBlackJack:
				{
					Winner = 2;
					break;
				}
				default:
				{
					break;
				}

			}

			return Winner;
		}

		/// <summary>
		/// Outside training it deals a normal round. In training it mutes sound if it is on, tests
		/// the hand already on the table, and deals again with RunNextHand until hand 1 fits the
		/// mode. Mode 1 wants a hard total above 11 and mode 2 a hard total of 11 or less, both
		/// with no ace counted as 11 and no splittable pair. Mode 3 wants an ace counted as 11,
		/// naturals included, and mode 4 a splittable pair. Queued sounds are then cleared, and
		/// sound returns only if it was on when training began.
		/// </summary>
		public void RunNextHand2()
		{
			bool bAceFound = false;
			int nHandValue = 0;
			int nxCardsDealt = 0;

			// Naturals score 99 for the player only while the split count is 0, so it is cleared
			// before any dealing or testing.
			ResetSplitCount();

			if (nTrainingMode > 0)
			{
				if (true == pscSound.GetSoundOnOff())
				{
					pscSound.SetSoundsOnOff(false);
					pscVoice.SetSoundsOnOff(false);
				}

				switch (nTrainingMode)
				{
					case 1:
					{
						nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);

						while ((nHandValue <= 11 || bAceFound == true || 
							GetPlayerinHand(nCurrentHand) == false || 
							IsPlayerHandSplittable(nCurrentHand) == true) )
						{
							RunNextHand();
							nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
						}

						ResetAllSounds();

						if (true == g_bSoundOnOff)
						{
							pscSound.SetSoundsOnOff(true);
							pscVoice.SetSoundsOnOff(g_bVoiceOnOff);
						}

						break;
					}
					case 2:
					{

						nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);

						while ((nHandValue > 11 || bAceFound == true || 
							GetPlayerinHand(nCurrentHand) == false || 
							IsPlayerHandSplittable(nCurrentHand) == true) )
							
						{
							RunNextHand();
							nHandValue = GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
						}

						ResetAllSounds();

						if (true == g_bSoundOnOff)
						{
							pscSound.SetSoundsOnOff(true);
							pscVoice.SetSoundsOnOff(g_bVoiceOnOff);
						}

						break;
					}
					case 3:
					{
						GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);

						while ((bAceFound == false || 
							GetPlayerinHand(nCurrentHand) == false) )
						{
							RunNextHand();
							GetPlayerRealCardsValue(1, ref bAceFound, ref nxCardsDealt);
						}

						ResetAllSounds();

						if (true == g_bSoundOnOff)
						{
							pscSound.SetSoundsOnOff(true);
							pscVoice.SetSoundsOnOff(g_bVoiceOnOff);
						}

						break;
					}
					case 4:
					{

						bool bLocalSplittable = IsPlayerHandSplittable(nCurrentHand);

						while (bLocalSplittable == false || GetPlayerinHand(nCurrentHand) == false)
						{
							RunNextHand();
							bLocalSplittable = IsPlayerHandSplittable(nCurrentHand);
						}

						ResetAllSounds();

						if (true == g_bSoundOnOff)
						{
							pscSound.SetSoundsOnOff(true);
							pscVoice.SetSoundsOnOff(g_bVoiceOnOff);
						}

						break;

					}

				}  
			}
			else
			{
				RunNextHand();
			}

		}

		public void ResetStartingBet()
		{
			bc.ResetStartingBet();
		}

		public void ResetCurrentBet()
		{
			bc.ResetCurrentBet();
		}

		/// <summary>
		/// Clears per-round state, reshuffles when needed, empties every hand slot and deals a new
		/// round. Example: a position figure of 68 reshuffles the shoe before dealing; with the
		/// auto shuffler set, every round is reshuffled.
		/// </summary>
		public void RunNextHand()
		{
			int nDistance = 0;

			GetCurrentHand();
			bPlayingSplitHands = false;

			bc.ResetCurrentBet();
			ResetCurrentHand();
			g_bStand = false;
			
			nDistance = GetCardPositionPercentage();

			// Only reset the deck when verry few cards are left in the shoe
			if (nDistance > 67 || bAutoShuffler)
			{
				// ResetHand also clears the hand slots, and its Shuffle resets the card count.
				ResetHand();
			}
			
			ResetPlayerCardPos();
			pc.ResetPlayerinHand();
			pc.ResetPlayerLostHand();

			DealHand();
		}


		/// <summary>
		/// Unlike RunNextHand, this goes through NewHand, which always shuffles before dealing.
		/// </summary>
		public void RunNewHand()
		{
			g_bStand = false;

			NewHand();
		}

		/// <summary>
		/// Ends the current hand. In split play, when the next slot already holds a split card and
		/// the current hand is within the split limit, play moves to that hand, it gets its second
		/// card, and false is returned with the round still open. Otherwise the player's turn ends:
		/// g_bStand is set, the dealer draws unless slot 0 or 1 holds a natural, and true is
		/// returned.
		/// </summary>
		public bool PlayerStands()
		{
			int nNextHandCardPos = 0;
			int nCurrentHand = GetCurrentHand();
			/* Determine if user is playing a split hand for hand 2 or 3 */
			if ((true == bPlayingSplitHands) && (nCurrentHand > 0))
			{ 
				nNextHandCardPos = pc.GetPlayerCardPos(nCurrentHand + 1, 0); 
				// 255 as the next slot's first card means no further split hand is waiting.
				if(((nCurrentHand) <= nMaxSplitCount) && (255 != nNextHandCardPos))
				{
					pc.SetPlayerinHand(nCurrentHand, false); 
					IncCurrentHand();
					DealSplitNextCard();

					return false;
				}
			}

			g_bStand = true;

			bool bResultNaturalBlackJack = false;
			// Only slots 0 and 1 are checked, and CheckForBlackJack reports false in split play,
			// so in a split round the dealer always draws.
			for (int nLocalHandPtr = 0; nLocalHandPtr < 2; nLocalHandPtr++)
			{
				if (CheckForBlackJack(nLocalHandPtr))
				{
					bResultNaturalBlackJack = true;
				}
			}

			if (bResultNaturalBlackJack == false)
			{
				// RunAutoBetter with slot 0 plays the dealer's hand to its drawing rule.
				RunAutoBetter(0);
			}

			pc.SetPlayerinHand(nCurrentHand, false);
			return true;
		}


		public bool AllPlayersStanding()
		{
			return g_bStand;
		}

  
		public bool GetPlayerinHand(int nCurrentHand)
		{
			return pc.GetPlayerinHand(nCurrentHand);
		}

		public void SetPlayerinHand(int nPlayer, bool bInHand)
		{
			pc.SetPlayerinHand(nPlayer, bInHand);
		}
  
		/// <summary>
		/// Checks hand slots 1 to 5; the dealer slot is not included.
		/// </summary>
		public bool GetAnyPlayersinHands()
		{
			bool bPlayerinHand = false;

			for (int nHandPointer = 1; nHandPointer < 6; nHandPointer++)
			{
				if (GetPlayerinHand(nHandPointer))
				{
					bPlayerinHand = true;
				}
			}

			return bPlayerinHand;
		}
	

		/// <summary>
		/// Only cards 0 and 1 of slots 0 to 6 can be read. An empty card slot sets nValue to 255
		/// and returns false. nValue is the rank index, not the points.
		/// </summary>
		public bool GetPlayerSingleCard(int nPlayer, int nCard, ref int nValue, ref int nSuite)
		{
			if ((nPlayer < 0) || (nPlayer > 6) || (nCard < 0) || (nCard > 1))
			{
				return false;
			}

			int nPosTemp = 0;

			nPosTemp = pc.GetPlayerCardPos(nPlayer, nCard);

			if (255 == nPosTemp)
			{
				nValue = 255;
				return false;
			}

			dc.GetCardValuebyPos(nPosTemp, ref nValue);
			dc.GetCardSuitebyPos(nPosTemp, ref nSuite);

			return true;
		}

		/// <summary>
		/// Copies rank and suit indices for up to 16 cards. The first empty card slot puts 255 in
		/// nValues and stops the copy, so a hand holding all 16 cards has no marker. Both arrays
		/// must hold at least 16 entries.
		/// </summary>
		public bool GetPlayerCards(int nPlayer, ref int[] nValues, ref int[] nSuites)
		{
			if ((nPlayer < 0) || (nPlayer > 6))
			{
				return false;
			}

			int nPosTemp = 0;

			for (int nxCardsDealt = 0; nxCardsDealt < 16; nxCardsDealt++)
			{

				nPosTemp = pc.GetPlayerCardPos(nPlayer, nxCardsDealt);

				if (255 == nPosTemp)
				{
					nValues[nxCardsDealt] = 255;
					break;
				}

				dc.GetCardValuebyPos(nPosTemp, ref nValues[nxCardsDealt]);
				dc.GetCardSuitebyPos(nPosTemp, ref nSuites[nxCardsDealt]);
				
			}

			return true;
		}


		public void ResetCurrentHand()
		{
			nCurrentHand = 1;
		}

		public void IncCurrentHand()
		{
			nCurrentHand++;
		}

		public int GetCurrentHand()
		{
			return nCurrentHand;
		}

		/// <summary>
		/// A dealer win raises the dealer streak and clears the player streak; PlayerWinsHand does
		/// the reverse, and pushes change neither.
		/// </summary>
		private void DealerWinsHand()
		{
			IncDealerWinStreak();
			ResetPlayerWinStreak();
		}

		private void PlayerWinsHand()
		{
			IncPlayerWinStreak();
			ResetDealerWinStreak();
		}

		private void ResetDealerWinStreak()
		{
			nDealerWinStreak = 0;
		}

		public int GetDealerWinStreak()
		{
			return nDealerWinStreak;
		}

		private void IncDealerWinStreak()
		{
			nDealerWinStreak++;
		}

		private void ResetPlayerWinStreak()
		{
			nPlayerWinStreak = 0;
		}

		public int GetPlayerWinStreak()
		{
			return nPlayerWinStreak;
		}

		private void IncPlayerWinStreak()
		{
			nPlayerWinStreak++;
		}

		public void ResetStats()
		{
			nHandsPlayed = 0;
			nHandsWon = 0;
			fWinPerc = 0;
		}

		public int GetHandsPlayed()
		{
			return nHandsPlayed;
		}

		public int GetHandsWon()
		{
			return nHandsWon;
		}

		/// <summary>
		/// Fraction of hands won, from 0 to 1: 3 wins in 4 hands gives 0.75. Both counts change
		/// only outside training.
		/// </summary>
		public float GetWinPercent()
		{
			if(nHandsPlayed == 0)
			{
				fWinPerc = 0;
			}
			else
			{
				fWinPerc = (float)nHandsWon/nHandsPlayed;
			}

			return fWinPerc;
		}

		public int GetCardPositionPercentage()
		{
			return dc.GetCardPositionPercentage();
		}

		/// <summary>
		/// Decides hand nPlayer against the dealer, settles it through the betting object and the
		/// streaks, and returns an eFindWinnerMessage value. The order of checks matters: a hand
		/// already marked lost, by a bust or a surrender, loses first. Naturals (99) then beat any
		/// other total, and two naturals push. A player bust is checked before a dealer bust.
		/// Example: a player 21 on three cards against a dealer natural loses as
		/// eDealerWinsBlackJack.
		/// </summary>
		public int FindWinner(int nPlayer)
		{
			
			int	nDealerCount = 0;
			bool bAceFound = false;
			int nResult = 255;
			int	nPlayerCount = 0;
			int	nxCardsDealt = 0;

			bool bLocalDealerBlackJackFound = false;

			if (pc.GetPlayerLostHand(nPlayer)) 
			{ 
				nResult = (int)eFindWinnerMessage.ePlayerLost;
				DealerWinsHand();
			}
			else
			{
				// bAceFound and nxCardsDealt are scratch values here; only the two totals are
				// used.
				nDealerCount = GetPlayerRealCardsValue(0, ref bAceFound, ref nxCardsDealt);

				if (nDealerCount == 99)
				{
					bLocalDealerBlackJackFound = true;
				}

				nPlayerCount = GetPlayerRealCardsValue(nPlayer, ref bAceFound, ref nxCardsDealt);
				
				if ((nPlayerCount == 99) && (nDealerCount == 99)) 
				{ 
					nResult = (int)eFindWinnerMessage.ePush;
					PlayerPushesBet(nPlayer, bLocalDealerBlackJackFound);
				}
				else if (nPlayerCount == 99) 
				{ 
					nResult = (int)eFindWinnerMessage.ePlayerWinsBlackJack;
					PlayerWinsBet(nPlayer, true, bLocalDealerBlackJackFound);
					PlayerWinsHand();
				}
				else if (nDealerCount == 99) 
				{ 
					nResult = (int)eFindWinnerMessage.eDealerWinsBlackJack;
					PlayerLostBet(nPlayer, bLocalDealerBlackJackFound);
					DealerWinsHand();
				}
				else if (nPlayerCount > 21) 
				{ 
					nResult = (int)eFindWinnerMessage.eDealerWinsPlayerBust;
					PlayerLostBet(nPlayer, bLocalDealerBlackJackFound);
					DealerWinsHand();
				}
				else if (nDealerCount > 21) 
				{
					nResult = (int)eFindWinnerMessage.ePlayerWinsDealerBust;
					PlayerWinsBet(nPlayer, false, bLocalDealerBlackJackFound);
					PlayerWinsHand();
				}
				else if (nPlayerCount > nDealerCount)
				{
					nResult = (int)eFindWinnerMessage.ePlayerWins;
					PlayerWinsBet(nPlayer, false, bLocalDealerBlackJackFound);
					PlayerWinsHand();
				}
				else if (nPlayerCount == nDealerCount) 
				{
					nResult = (int)eFindWinnerMessage.ePush;
					PlayerPushesBet(nPlayer, bLocalDealerBlackJackFound);
				}
				else if (nPlayerCount < nDealerCount) 
				{ 
					nResult = (int)eFindWinnerMessage.ePlayerLost;
					PlayerLostBet(nPlayer, bLocalDealerBlackJackFound);
					DealerWinsHand();
				}
			}

			return nResult;
		}

		/// <summary>
		/// Draws cards for slot nPlayer until it reaches the dealer's standing total and returns
		/// how many it drew. When the dealer hits soft 17, a 17 with an ace still counted as 11
		/// draws again: ace and 6 draws, 10 and 7 stands. A natural is read as 21, so it never
		/// draws.
		/// </summary>
		public int RunAutoBetter(int nPlayer)
		{
			int nCards = 0;
			int nxCardsDealt = 0;
			int nCardsDealt = 0;
			int nAceCount = 0;
			bool bAceFound = false;

			nCards = GetPlayerRealCardsValue2(nPlayer, ref bAceFound, ref nxCardsDealt, ref nAceCount);

			if (nCards == 99) { nCards = 21; }

			if (bDealerHitsSoft17)
			{
				while (nCards < 17 || (17 == nCards && true == bAceFound && nAceCount > 0))
				{
					PlayerHits(nPlayer);
					nCards = GetPlayerRealCardsValue2(nPlayer, ref bAceFound, ref nxCardsDealt, ref nAceCount);
					nCardsDealt++;
				}
			}
			else
			{
				while (nCards < 17)
				{
					PlayerHits(nPlayer);
					nCards = GetPlayerRealCardsValue2(nPlayer, ref bAceFound, ref nxCardsDealt, ref nAceCount);
					nCardsDealt++;
				}
			}
		
			return nCardsDealt;
		}

		public void ResetPlayerCardPos()
		{
			pc.ResetPlayerCardPos();
		}

		/// <summary>
		/// Outside training only: settles the surrender through the betting object and marks the
		/// hand out and lost, so FindWinner reports a loss.
		/// </summary>
		public void PlayerSurrenders(int nPlayer)
		{
			if (nTrainingMode == 0)
			{
				bc.PlayerSurrendersBet(nPlayer);

				pc.SetPlayerinHand(nPlayer, false);
				pc.SetPlayerLostHand(nPlayer, true);
			}
		}

		/// <summary>
		/// Deals the card at the deck pointer into the first empty card slot of nPlayer, records
		/// its owner, rank and suit, advances the deck, plays a sound and recounts the visible
		/// cards. On a bust it marks the hand out and lost and returns false. In split play a bust
		/// moves on to the next split hand if one exists; otherwise it ends the player's turn and
		/// lets the dealer draw.
		/// </summary>
		public bool PlayerHits(int nPlayer)
		{
			int nTempPos = 0; 
			int nTempPos2 = 0;
			int nRealCount = 0; 
			int nnCardsDealt = 0;
			bool bAceFound = false;

			for (nTempPos2 = 0; nTempPos2 < 16; nTempPos2++)
			{
				nTempPos = pc.GetPlayerCardPos(nPlayer,nTempPos2);

				if (255 == nTempPos)
				{
					break;
				}
			}
			
			// Owner, slot and rank must be recorded before DealNextCard, since all three read the
			// card at the current pointer.
			SetCurrentCardOwner(nPlayer);
			pc.SetPlayerCardPos(nPlayer, nTempPos2, dc.GetCardPointer());
			
			SetPlayerStartingCards(nPlayer, GetCurrentCardValue(), 
				GetCurrentCardSuite(), nTempPos2);

			dc.DealNextCard();

			PlayCardSound();
			UpdateCardCount();
	
			nRealCount = GetPlayerRealCardsValue(nPlayer, ref bAceFound, ref nnCardsDealt);

			if (nRealCount > 21) 
			{ 
				pc.SetPlayerinHand(nPlayer,false);
				pc.SetPlayerLostHand(nPlayer, true);

				if (bPlayingSplitHands == true)
				{ 
					if (nPlayer > 0)
					{
						nTempPos = pc.GetPlayerCardPos((nPlayer+1),0);

						if (nPlayer <= nMaxSplitCount && 255 != nTempPos)
						{
							IncCurrentHand();
							DealSplitNextCard();
						}
						else
						{
							g_bStand = true;
							RunAutoBetter(0);
							pc.SetPlayerinHand(nPlayer, false);
						}
					}
				}

				return false; 
			}

			return true;
		}

		/// <summary>
		/// Returns the rank index of the dealer's card at index 0, not its points.
		/// </summary>
		public int GetDealerFirstCard()
		{
			int nTempPos = 0; 
			int nRetValue = 0;

			nTempPos = pc.GetPlayerCardPos(0, 0);
			dc.GetCardValuebyPos(nTempPos, ref nRetValue);

			return nRetValue;
		}


		/// <summary>
		/// Before the player stands, only the dealer's card at index 1 is valued; after that, the
		/// full dealer total, where a natural is 99.
		/// </summary>
		public int GetAutoDealerCardsValue(ref bool bAceFoundRet)
		{
			int nRetValue = 0;
			int nxCardsDealt = 0;

			if (g_bStand)
			{
				nRetValue = GetPlayerRealCardsValue(0, ref bAceFoundRet, ref nxCardsDealt);
			}
			else
			{
				nRetValue = GetDealerSecondCardsValue(ref bAceFoundRet);
			}

			return nRetValue;
		}

		/// <summary>
		/// Points of the dealer's card at index 1 through CardVal. bAceFoundRet is set for an ace
		/// but never cleared, so callers start it as false.
		/// </summary>
		public int GetDealerSecondCardsValue(ref bool bAceFoundRet)
		{
			int nTempPos2 = 0;
			int nTempPos = 0; 
			int nRetValue = 0; 

			nTempPos = pc.GetPlayerCardPos(0, 1);
			dc.GetCardValuebyPos(nTempPos, ref nTempPos2);

			nRetValue = CardVal[nTempPos2];
			if (11 == nRetValue)
			{
				bAceFoundRet = true;
			}

			return nRetValue;
		}

		public int GetDealerFirstCardsValue(ref bool bAceFoundRet)
		{
			int nTempPos = 0; 
			int nTempPos2 = 0;
			int nRetValue = 0; 

			nTempPos = pc.GetPlayerCardPos(0, 0);
			dc.GetCardValuebyPos(nTempPos, ref nTempPos2);

			nRetValue = CardVal[nTempPos2] ;
			if (11 == nRetValue)
			{
				bAceFoundRet = true;
			}

			return nRetValue;
		}

		public int GetSingleCardValue(int nPlayer, int nCardPos, ref bool bAceFoundRet)
		{
			int nTempPos = 0;
			int nTempMem = 0;
			int nRetValue = 0;

			nTempPos = pc.GetPlayerCardPos(nPlayer, nCardPos);
			dc.GetCardValuebyPos(nTempPos, ref nTempMem);

			nRetValue = CardVal[nTempMem] ;
			if (11 == nRetValue)
			{
				bAceFoundRet = true;
			}

			return nRetValue;
		}


		/// <summary>
		/// Same scoring as GetPlayerRealCardsValue2, with the ace count dropped.
		/// </summary>
		public int GetPlayerRealCardsValue(int nPlayer, ref bool bAceFoundRet, ref int nCardsDealt)
		{
			int nAces = 0;

			return GetPlayerRealCardsValue2(nPlayer, ref bAceFoundRet, ref nCardsDealt, ref nAces);
		}

		/// <summary>
		/// Scores slot nPlayer. Each card adds its CardVal points, and when a card takes the total
		/// over 21 while an ace still counts 11, that ace drops to 1. Example: A, A, 9 goes 11,
		/// then 22 drops to 12, then 21 with one ace still at 11. A two-card 21 holding an ace
		/// returns 99 as a natural, always for the dealer and for player slots only before any
		/// split. On return, bAceFoundRet says whether an ace still counts 11, nxAceCount how many
		/// do, and nCardsDealt how many cards are held.
		/// </summary>
		public int GetPlayerRealCardsValue2(int nPlayer, ref bool bAceFoundRet,
			ref int nCardsDealt, ref int nxAceCount)
		{
			int nCardPos = 0; 
			int	nCardNumber = 0; 
			int nHandValue = 0;
			int nPlayerCardChoice = 0;
			int nxAces = 0;

			bAceFoundRet = false;

			for (nPlayerCardChoice = 0; nPlayerCardChoice < 16; nPlayerCardChoice++)
			{
				nCardPos = pc.GetPlayerCardPos(nPlayer,nPlayerCardChoice);

				if (255 == nCardPos)
				{
					break;
				}

				dc.GetCardValuebyPos(nCardPos, ref nCardNumber);

				if (11 == CardVal[nCardNumber])
				{
					bAceFoundRet = true;
					nxAces++;
				}

				nHandValue += CardVal[nCardNumber];

				if (nxAces > 0)
				{
					if (nHandValue > 21)
					{
						nHandValue -= 10;
						nxAces--;
					}
				}

			}

			if ((nHandValue == 21) && (nPlayerCardChoice == 2))
			{
				if ((bAceFoundRet == true) && (GetSplitCount() == 0 || nPlayer == 0))
				{
					nHandValue = 99;
				}
			}

			if (nxAces == 0)
			{
				bAceFoundRet = false;
			}

			nxAceCount = nxAces;
			nCardsDealt = nPlayerCardChoice;

			return nHandValue;
		}

		/// <summary>
		/// Starts a new shoe: resets the card count, sets every owner entry in DeckTable to 255,
		/// shuffles the deck and plays the shuffle sound.
		/// </summary>
		public void Shuffle()
		{
			ccc.ResetCardCount();

			for (int nxPointer = 0; nxPointer < 4; nxPointer++)
			{
				for (int nnPointer = 0; nnPointer < 13; nnPointer++)
				{
					DeckTable[nxPointer,nnPointer] = 255;
				}
			}

			dc.ShuffleCardArray();	
			pscSound.PlayShuffleSound();
		}

		/// <summary>
		/// Scores the first two cards only, with one ace drop: A and A give 22, then 12. Naturals
		/// are not marked 99 here.
		/// </summary>
		public int GetPlayerCardsValue(int nPlayer)
		{
			int nPos1 = 0, nPos2 = 0;
			int nTempPos1 = 0, nTempPos2 = 0; 
			int nRetValue = 0;

			nPos1 = pc.GetPlayerCardPos(nPlayer,0);
			nPos2 = pc.GetPlayerCardPos(nPlayer,1);
			
			dc.GetCardValuebyPos(nPos1, ref nTempPos1);
			dc.GetCardValuebyPos(nPos2, ref nTempPos2);
			nRetValue = CardVal[nTempPos1] + CardVal[nTempPos2];
			if (nRetValue > 21)
			{
				nRetValue -= 10;
			}

			return nRetValue;
		}

		/// <summary>
		/// Gives the hand that play has just moved to its second card, in card slot 1; its first
		/// card came from the split.
		/// </summary>
		public void DealSplitNextCard()
		{
			int nTempHand = GetCurrentHand();

			SetCurrentCardOwner(nTempHand);
			pc.SetPlayerCardPos(nTempHand, 1, dc.GetCardPointer());

			SetPlayerStartingCards(nTempHand, GetCurrentCardValue(), 
				GetCurrentCardSuite(), 1);

			UpdateCardCount();

			dc.DealNextCard();
			PlayCardSound();
		}

		/// <summary>
		/// Splits the current hand when it is a pair within the split limit and the bankroll allows
		/// it. The first free slot from 2 upward, one with no first card, takes the current hand's
		/// second card as its first. The current hand draws a new second card, while the new hand
		/// waits for its own second card until PlayerStands or PlayerHits moves play to it. Without
		/// the money a message box is shown and nothing changes.
		/// </summary>
		public void SplitHand()
		{
			int nTempHand = GetCurrentHand();
			bool bSplitable = IsPlayerHandSplittable(nTempHand);

			if (bSplitable)
			{
				bool bAvailable = true;

				bAvailable = bc.PlayerHasMoneytoSplit(nTempHand);
			
				if (bAvailable)
				{
					bPlayingSplitHands = true;
					int nPos = 0;
					int nPlayerCardsChoice = 2;

					// Scans upward from slot 2 for a slot whose first card is 255.
					for(; 255 != pc.GetPlayerCardPos(nPlayerCardsChoice, 0); nPlayerCardsChoice++)
					{
					}

					// Outside training the split bet is placed for the new slot.
					if (nTrainingMode == 0)
					{
						bAvailable = bc.PlayerSplitsBet(nTempHand, nPlayerCardsChoice);
					}

					nPos = pc.GetPlayerCardPos(nTempHand, 1);

					pc.SetPlayerCardPos(nPlayerCardsChoice, 0, nPos);
	
					SetCurrentCardOwner(nTempHand);
					pc.SetPlayerCardPos(nTempHand, 1, dc.GetCardPointer());

					SetPlayerStartingCards(nTempHand, GetCurrentCardValue(), 
						GetCurrentCardSuite(), 1);

					UpdateCardCount();

					dc.DealNextCard();
					PlayCardSound();

					SetPlayerinHand(nPlayerCardsChoice, true);
					pc.SetPlayerLostHand(nPlayerCardsChoice, false);
					// The split count sets the limit in IsPlayerHandSplittable and stops player
					// naturals from scoring 99.
					IncSplitCount();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Sorry but you do not have enough money to split this hand.");
				}
			}
		}

		/// <summary>
		/// Pairs are matched by rank index, so two different ten-point ranks do not count as a pair
		/// even though both score 10. The split count must also be below the configured maximum:
		/// with a maximum of 3, splits are allowed while the count is 0, 1 or 2.
		/// </summary>
		public bool IsPlayerHandSplittable(int nPlayer)
		{
			int nTempVal1 = 0;
			int nTempVal2 = 0;

			dc.GetCardValuebyPos(pc.GetPlayerCardPos(nPlayer,0), ref nTempVal1);
			dc.GetCardValuebyPos(pc.GetPlayerCardPos(nPlayer,1), ref nTempVal2);
			
			if (nTempVal1 == nTempVal2)
			{
				if (GetSplitCount() < nMaxSplitCount)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Writes each card's name into strMessage from index 0, then a total line two entries past
		/// the last card and a dashed line after it, leaving the entry just past the last card
		/// untouched. Example: three cards fill 0 to 2 and the two lines go at 4 and 5. With
		/// bFirstCardOnly only card 0 is named and only its points are shown. The array needs room
		/// for the cards plus three entries; a natural shows as 21.
		/// </summary>
		public bool GetFullPlayerCardsStr(int nPlayer, ref string [] strMessage, bool bFirstCardOnly)
		{
			int nPosTemp = 0;
			int nCardsDealt = 0;
			int nCardsToList = 16;
			int nxPointer = 0;
			int nRealCount = 0;
			bool bAceFound = false;

			if (bFirstCardOnly)
			{
				nCardsToList = 1;
			}
											 
			for(nxPointer = 0; nxPointer < nCardsToList; nxPointer++)
			{ 

				nPosTemp = pc.GetPlayerCardPos(nPlayer, nxPointer);
				if (255 == nPosTemp)
				{ 
					break; 
				}
				dc.GetCardName(nPosTemp, ref strMessage[nxPointer]);
			}

			nRealCount = GetPlayerRealCardsValue(nPlayer, ref bAceFound, ref nCardsDealt);
			if (bFirstCardOnly)
			{
				nRealCount = GetSingleCardValue(nPlayer, 0, ref bAceFound);
			}
			if (nRealCount == 99)
			{
				nRealCount = 21;
			}

			strMessage[nxPointer+1] = String.Format("Hand {0}: Hand Count = {1}", nPlayer, nRealCount);
			strMessage[nxPointer+2] = "--------------------------------";

			return true;
		}

		/// <summary>
		/// True when the dealer's card at index 1 is an ace, or, when peeking is not limited to
		/// aces, also a ten-point card.
		/// </summary>
		public bool IsaDealerPeekableHand()
		{
			bool bAceFound = false;
			int nDealerCardValue = 0;
			bool bPeekableHand = false;

			nDealerCardValue = GetDealerSecondCardsValue(ref bAceFound);
			if (bDealerPeekAceOnly && nDealerCardValue == 11)
			{
				bPeekableHand = true;
			}

			if (!bDealerPeekAceOnly)
			{ 
				if (nDealerCardValue == 11 || nDealerCardValue == 10)
				{
					bPeekableHand = true;
				}
			}

			return bPeekableHand;
		}

		/// <summary>
		/// Same card test as IsaDealerPeekableHand, but true only when the dealer also holds a
		/// natural.
		/// </summary>
		public bool DealerPeekAce()
		{
			bool bAceFound = false;
			int nDealerCardValue = 0;
			bool bPeekAce = false;

			nDealerCardValue = GetDealerSecondCardsValue(ref bAceFound);
			if (bDealerPeekAceOnly && nDealerCardValue == 11 && CheckForBlackJack(0))
			{
				bPeekAce = true;
			}

			if (!bDealerPeekAceOnly)
			{ 
				if (nDealerCardValue == 11 || nDealerCardValue == 10)
				{
					if (CheckForBlackJack(0))
					{
						bPeekAce = true;
					}
				}
			}

			return bPeekAce;
		}


		/// <summary>
		/// Fills strMessage for display and returns false for an empty slot. Player hands are
		/// listed in full. The dealer is listed in full only when a peek finds a natural, which
		/// also sets bBlackJackFound; otherwise only its card at index 0 is listed.
		/// </summary>
		public bool GetPlayerCardsStr(int nPlayer, ref string [] strMessage, ref bool bBlackJackFound)
		{
			bool bDealer = false;

			if (nPlayer == 0) {bDealer = true; }

			if (255 == pc.GetPlayerCardPos(nPlayer,0))
			{
				return false;
			}
			
			if (!bDealer)
			{
				GetFullPlayerCardsStr(nPlayer, ref strMessage, false);
			}
			else
			{
				bBlackJackFound = DealerPeekAce();
			}

			if (true == bBlackJackFound)
			{
				GetFullPlayerCardsStr(nPlayer, ref strMessage, false);
			}
			else if (bDealer)
			{
				GetFullPlayerCardsStr(nPlayer, ref strMessage, true);
			}
			
			return true;
		}

		public double GetPlayerBankroll(int nPlayer)
		{
			return bc.GetPlayerBankroll(nPlayer);
		}

		public int GetStartingBet()
		{
			return bc.GetStartingBet();
		}

		public int GetCurrentBet(int nPlayer)
		{
			return bc.GetCurrentBet(nPlayer);
		}

		public int GetCurrentDoubleBet(int nPlayer)
		{
			return bc.GetCurrentDoubleBet(nPlayer);
		}

		public double GetCurrentPayout(int nPlayer)
		{
			return bc.GetCurrentPayout(nPlayer);
		}

		/// <summary>
		/// Hits once, then doubles the bet outside training, then stands unless the card busted.
		/// Returns the result of PlayerStands, which is false while more split hands remain, or
		/// false on a bust.
		/// </summary>
		public bool PlayerDoublesDown()
		{
			bool bCont = true;
			bool bRetParam = false;
			int nCurrentHand = GetCurrentHand();

			bCont = PlayerHits(nCurrentHand);

			if (nTrainingMode == 0)
			{
				bc.PlayerDoublesDown(nCurrentHand);
			}

			if (bCont)
			{
				bRetParam = PlayerStands();
			}
			else
			{
				bRetParam = bCont;
			}

			return bRetParam;
		}

		public void RaiseCurrentBet(int nRaiseChip)
		{
			bc.RaiseCurrentBet(nRaiseChip);
		}

		public void LowerCurrentBet(int nLowerChip)
		{
			bc.LowerCurrentBet(nLowerChip);
		}

		/// <summary>
		/// Settlement is skipped in training so the bankroll does not move.
		/// </summary>
		public void PlayerPushesBet(int nPlayer, bool bDealerBlackJack)
		{
			if (nTrainingMode == 0)
			{
				bc.PlayerPushesBet(nPlayer, bDealerBlackJack);
			}
		}

		/// <summary>
		/// Only a win outside training adds to the hands-won tally.
		/// </summary>
		public void PlayerWinsBet(int nPlayer, bool bBlackJack, bool bDealerBlackJack)
		{
			if (nTrainingMode == 0)
			{
				bc.PlayerWinsBet(nPlayer, bBlackJack, bDealerBlackJack);
				nHandsWon++;
			}
		}

		public void PlayerLostBet(int nPlayer, bool bDealerBlackJack)
		{
			if (nTrainingMode == 0)
			{
				bc.PlayerLostBet(nPlayer, bDealerBlackJack);
			}
		}

		/// <summary>
		/// Resets the per-hand count, then recounts every card now held in slots 0 to 5, so it is
		/// called after each deal rather than once per card. Until g_bStand is set, the dealer's
		/// card at index 0 is left out.
		/// </summary>
		public void UpdateCardCount()
		{
			ccc.ResetHandCardCount();	
			
			// get player and dealer cards
			int [] nTempValues = new int[16];
			int [] nTempSuites = new int[16];
			int nPtrHandCard = 0;

			for (int nPtrPlayer = 0; nPtrPlayer < 6; nPtrPlayer++)
			{
				GetPlayerCards(nPtrPlayer, ref nTempValues, ref nTempSuites);

				for (nPtrHandCard = 0; nPtrHandCard < 16; nPtrHandCard++)
				{
					if (!g_bStand && nPtrPlayer == 0 && nPtrHandCard == 0)
					{
						continue;
					}

					if (255 == nTempValues[nPtrHandCard])
					{ 
						break; 
					}
					
					UpdateCardCount(nTempValues[nPtrHandCard]);
				}
			}
		}

		/// <summary>
		/// Hi-Lo style tag on the rank index: indices 8 and up (ten-point cards and aces) take 1
		/// off, indices 0 to 4 (twos to sixes) add 1, and indices 5 to 7 (sevens to nines) change
		/// nothing.
		/// </summary>
		public void UpdateCardCount(int nCardValue)
		{
			if (nCardValue >= 8)
			{
				ccc.DecCardCount();
			}
			else if (nCardValue <= 4)
			{
				ccc.IncCardCount();
			}			
		}

		public void MakeInsuranceBet()
		{
			bc.MakeInsuranceBet(1);
		}

		/// <summary>
		/// Outside training it places the bet for hand 1 and counts the hand as played. It deals
		/// two rounds, the dealer (slot 0) before hand 1, each card into card slot nCard, then
		/// counts the visible cards once at the end.
		/// </summary>
		public void DealHand()		// this is used to deal hands of blackjack
		{
			if (nTrainingMode == 0)
			{
				bc.MakeBet(1);
			}

			int nCardNumber = 0;
			int nCardSuite = 0, nCardValue = 0;
			int nTempPos = 0;
			
			for(int nCard = 0; nCard < 2; nCard++)
			{
				for(int nPlayer = 0; nPlayer < 2; nPlayer++)
				{
					SetCurrentCardOwner(nPlayer);
					// Reads the card at the deck pointer; nCardNumber is the value stored in the
					// hand slot.
					dc.GetCurrentCardPosition(ref nTempPos, ref nCardNumber); 
					dc.GetCardValuebyPos(nTempPos, ref nCardValue);
					dc.GetCardSuitebyPos(nTempPos, ref nCardSuite);
					pc.SetPlayerCardPos(nPlayer, nCard, nCardNumber);
					SetPlayerStartingCards(nPlayer, nCardValue, nCardSuite, nCard);
					dc.DealNextCard();
				}
			}

			UpdateCardCount();
			if (nTrainingMode == 0)
			{
				nHandsPlayed++;
			}
		}

		/// <summary>
		/// Records nOwner in DeckTable as the holder of the card at the deck pointer.
		/// </summary>
		public bool SetCurrentCardOwner(int nOwner)
		{
			int nTempMem = 0;			
			
			dc.GetCurrentCardPosition(ref nTempMem);
			SetCardOwnerbyPos(dc.GetCardPos(nTempMem), nOwner);

			return true;
		}

		/// <summary>
		/// Rejects an out-of-range rank, suit or card slot and returns false without writing.
		/// </summary>
		public bool SetPlayerStartingCards(int nPlayer, int nCardVal, 
			int	nCardSuite, int	nCardNum)
		{
			if (nCardVal < 0 || nCardVal > 13 || nCardSuite < 0 || 
				nCardSuite > 4 || nCardNum < 0 || nCardNum > 16)
			{
				return false;
			}

			PlayerCardValue[nPlayer,nCardNum,0] = nCardVal;
			PlayerCardValue[nPlayer,nCardNum,1] = nCardSuite;

			return true;
		}

		public int GetCurrentCardValue()
		{
			int nRetValue = 0;
			
			dc.GetCardValuebyPos(dc.GetCardPointer(), ref nRetValue);
			
			return nRetValue;
		}
		
		public int GetCurrentCardSuite()
		{
			int nRetValue = 0;

			dc.GetCardSuitebyPos(dc.GetCardPointer(), ref nRetValue);

			return nRetValue;
		}

		/// <summary>
		/// Only deck positions 0 to 51 are accepted; anything else returns false.
		/// </summary>
		public bool SetCardOwnerbyPos(int nCard, int nOwner)
		{
			if (nCard >= 0 && nCard < 52)
			{
				int nSuite = 0;
				int nValue = 0;
				
				dc.GetCardValueandSuitebyPos(nCard, ref nValue, ref nSuite);
				DeckTable[nSuite,nValue] = nOwner;
				return true;
			}
			return false;
		}

		public void ResetHand()
		{
			ResetPlayerCardPos();
			Shuffle();
		}

		/// <summary>
		/// Clears split play and lost flags, always shuffles and deals, then points play back at
		/// hand 1.
		/// </summary>
		public void NewHand()
		{
			bPlayingSplitHands = false;
			nCurrentHand = 1;

			pc.ResetPlayerLostHand();

			ResetHand();	
			DealHand();
			ResetCurrentHand();
		}

		/// <summary>
		/// In split play it reports false for every slot, the dealer's included.
		/// </summary>
		public bool CheckForBlackJack(int nPlayer)
		{
			bool bAceFound = false;
			int nxCardsDealt = 0;

			if (bPlayingSplitHands == false)
			{
				int nCurrentCardCount = GetPlayerRealCardsValue(nPlayer, ref bAceFound, ref nxCardsDealt);

				if (99 == nCurrentCardCount)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Settles hand 1, or in split play every hand up to the current one, storing each
		/// FindWinner code in nPlayerWinCodes at the hand's own index, so the array needs that
		/// index plus one entries. Status texts are joined with two spaces, such as "Player Busted.
		/// Dealer Busted." for two split hands. It then queues the voice result and adds the
		/// round's cards to the running count. Call it once per round, since FindWinner settles
		/// bets.
		/// </summary>
		public string Winner(ref int[] nPlayerWinCodes)
		{
			int Winner = 0;
			string strWinStatus = "";
			string strWinStatusLabel = "";

			int nMaxHand = 1;

			if (bPlayingSplitHands == true)
			{ 
				nMaxHand = GetCurrentHand();
			}

			for (int nHandPointer = 1; nHandPointer <= nMaxHand; nHandPointer++)
			{
				nPlayerWinCodes[nHandPointer] = FindWinner( nHandPointer);
				Winner = nPlayerWinCodes[nHandPointer];

				switch (Winner) 
				{
					case (int)eFindWinnerMessage.ePlayerWins:
					{
						strWinStatus = "Player Wins.";
						break;
					}
					case (int)eFindWinnerMessage.ePlayerLost:
					{
						strWinStatus = "Player Lost.";
						break;
					}
					case (int)eFindWinnerMessage.ePush:
					{
						strWinStatus = "Push.";
						break;
					}
					case (int)eFindWinnerMessage.eDealerWinsPlayerBust:
					{
						strWinStatus = "Player Busted.";
						break;
					}
					case (int)eFindWinnerMessage.ePlayerWinsDealerBust:
					{
						strWinStatus = "Dealer Busted.";
						break;
					}
					case (int)eFindWinnerMessage.ePlayerWinsBlackJack:
					{
						strWinStatus = "Player BlackJack.";
						break;
					}
					case (int)eFindWinnerMessage.eDealerWinsBlackJack:
					{
						strWinStatus = "Dealer BlackJack.";
						break;
					}
				}  

				if (nHandPointer > 1)
				{
					strWinStatusLabel = strWinStatusLabel + "  " + strWinStatus;
				}
				else
				{
					strWinStatusLabel = strWinStatus;
				}
			}

			pscVoice.SetWinnerStatus(nPlayerWinCodes);
			PlayVoiceActionSound();

			// Recounts the final cards before the running count takes them in.
			UpdateCardCount();
			ccc.UpdateRunningCount();

			return strWinStatusLabel;
		}

		public void SetWinnerSuggestedOddsStatus(int nPlayer, bool bxSuggestedAction, double dxSuggestedPercentage)
		{
			pscVoice.SetWinnerSuggestedOddsStatus(nPlayer, bxSuggestedAction, dxSuggestedPercentage);
		}

		/// <summary>
		/// Counted against 52 cards whatever the deck count.
		/// </summary>
		public int GetRemainingCardCount()
		{
			return 52 - dc.GetCardPointer();
		}

		/// <summary>
		/// Clears queued sound requests so PlayGamesSound plays nothing left over from hands
		/// skipped in training.
		/// </summary>
		public void ResetAllSounds()
		{
			bPlayShuffleSound = false;
			bPlayVoiceActionSound = false;
			bPlayBetsPleaseSound = false;
			bPlayDumbMoveActionSound = false;
			bPlayLuckyMoveActionSound = false;
		}

		public void PlayClickLowSound()
		{
			pscSound.PlayClickLowSound();
		}
		
		/// <summary>
		/// Only queues the voice; PlayGamesSound plays it on a later call.
		/// </summary>
		public void PlayPlaceBetsSound()
		{
			bPlayBetsPleaseSound = true;
		}

		public void PlayVoiceActionSound()
		{
			bPlayVoiceActionSound = true;
		}

		public void PlayCardSound()
		{
			pscSound.PlayDropCardSound();
		}

		public void resetPlayDropCard()
		{
			// DealHand deals the four starting cards with no sound; the timer plays one a tick.
			nDropCardsToPlay = 4;
		}

		/// <summary>
		/// Plays one of the queued card sounds per call until the four set by resetPlayDropCard are
		/// used up.
		/// </summary>
		public void PlayDropCardSound()
		{
			if (nDropCardsToPlay > 0)
			{
				nDropCardsToPlay--;
				PlayCardSound();
			}
		}

		/// <summary>
		/// Each call plays and clears every voice request queued since the last call.
		/// </summary>
		public void PlayGamesSound()
		{
			if (bPlayVoiceActionSound)
			{
				bPlayVoiceActionSound = false;
				pscVoice.PlayVoiceAction();
			}

			if (bPlayBetsPleaseSound)
			{
				bPlayBetsPleaseSound = false;
				pscVoice.PlayPlaceBets();
			}
		}

		/// <summary>
		/// Flips sound and voice together; their saved training switches are not touched.
		/// </summary>
		public void ToggleSounds()
		{
			pscSound.ToggleSounds();
			pscVoice.ToggleSounds();
		}

		public bool GetLicensedMode()
		{
			return bLicensed;
		}

		public bool GetPlayingSplitHands()
		{
			return bPlayingSplitHands;
		}

		public void ResetPlayerBankroll()
		{
			bc.ResetPlayerBankroll();
		}

	}
}
