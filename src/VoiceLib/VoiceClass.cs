/*
 * Plays randomly chosen voice clips for game outcomes, grouped in ten categories of fifteen clips
 * each. The constructor fills every category with SoundPlayer objects and loads their files from
 * the given base folder, ending the process if any file is missing. A caller stores per-seat
 * outcome codes with SetWinnerStatus, and optionally a suggestion flag and percentage per seat,
 * then calls PlayVoiceAction, which walks six seats and plays one clip per recognised code. One
 * on/off flag, shared by every play method, silences all output.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.IO;

namespace VoiceLib
{
	public class VoiceClass
	{
		
		private const string strPath = @"..\..\..\..\Sounds\Voice\Dealer1\PlaceBets\";
		/// <summary>
		/// Base folder plus Voice/Dealer1/, set once in the constructor and used as the prefix of
		/// every clip path.
		/// </summary>
		private string strlRegPath;

		private const string strSubPath = @"Voice/Dealer1/";
		private const string strSubPlaceBets = @"PlaceBets/";
		private const string strSubPlayerWins = @"PlayerWins/";
		private const string strSubPlayerLost = @"PlayerLost/";
		private const string strSubPlayerPush = @"PlayerPush/";
		private const string strSubPlayerBust = @"PlayerBusted/";
		private const string strSubPlayerBJ = @"PlayerBJ/";
		private const string strSubDealerBJ = @"DealerBJ/";
		private const string strSubDealerBust = @"DealerBust/";
		private const string strSubBadMoves = @"BadMoves/";
		private const string strSubLuckyMoves = @"LuckyMoves/";

		/// <summary>
		/// Clips per category, and the exclusive bound for the random pick, so indices run 0 to 14;
		/// files on disk must match this count.
		/// </summary>
		private const int nPB_COUNT = 15 ;
		
		private SoundPlayer[] spPlaceBets = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spPlayerWins = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spPlayerLost = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spPlayerPush = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spPlayerBust = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spPlayerBJ = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spDealerBJ = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spDealerBust = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spBadMoves = new SoundPlayer[nPB_COUNT];
		private SoundPlayer[] spLuckyMoves = new SoundPlayer[nPB_COUNT];

		/// <summary>
		/// Outcome code per seat, read for seats 0 to 5. SetWinnerStatus replaces this with the
		/// caller's own array reference, so later changes by the caller are seen here.
		/// </summary>
		int[] nSoundPlayerWinCodes = new int[6];
		/// <summary>
		/// Suggestion flag and percentage per seat; until set they are false and 0, which makes
		/// code 2 play a bad-moves clip and code 11 a lucky-moves clip.
		/// </summary>
		private bool[] bSuggestedAction = new bool[6];
		private double[] dSuggestedPercentage = new double[6];
		
		/// <summary>
		/// Checked both by PlayVoiceAction and by each play method, so public play calls are
		/// silenced too.
		/// </summary>
		private bool bPlaySounds=true;
		private const string strPlaceBetsFileNames			= "pb{0}.wav";
		private const string strPlayerWinsFileNames			= "pw{0}.wav";
		private const string strPlayerLostFileNames			= "pl{0}.wav";
		private const string strPlayerPushFileNames			= "pt{0}.wav";
		/// <summary>
		/// Same name pattern as place-bets files, but they live under the PlayerBusted/ folder, so
		/// the paths differ.
		/// </summary>
		private const string strPlayerBustFileNames			= "pb{0}.wav";
		private const string strPlayerBJFileNames			= "pbj{0}.wav";
		private const string strDealerBJFileNames			= "dbj{0}.wav";
		private const string strDealerBustFileNames			= "db{0}.wav";
		private const string strBadMovesFileNames			= "bm{0}.wav";
		private const string strLuckyMovesFileNames			= "lm{0}.wav";

		/// <summary>
		/// One shared generator picks the clip index for every category.
		/// </summary>
		private System.Random autoRand;
		#region Class methods
		public VoiceClass(string strRegPath)
		{
			// strRegPath is joined with no separator, so it must end with a separator.
			strlRegPath = string.Format("{0}{1}",strRegPath,strSubPath);
			// The players must exist before LoadSoundFiles sets their locations and loads them.
			for (int i=0;i<nPB_COUNT;i++)
			{
				spPlaceBets[i] = new SoundPlayer();
				spPlayerWins[i] = new SoundPlayer();
				spPlayerLost[i] = new SoundPlayer();
				spPlayerPush[i] = new SoundPlayer();
				spPlayerBust[i] = new SoundPlayer();
				spPlayerBJ[i] = new SoundPlayer();
				spDealerBJ[i] = new SoundPlayer();
				spDealerBust[i] = new SoundPlayer();
				spBadMoves[i] = new SoundPlayer();
				spLuckyMoves[i] = new SoundPlayer();
			}
			LoadSoundFiles();
			autoRand = new Random();
		}
		public void ToggleSounds()
		{
			if(bPlaySounds==true)
				bPlaySounds = false;
			else
				bPlaySounds = true;
		}

		public bool GetSoundOnOff()
		{
			return bPlaySounds;
		}
		public void SetSoundsOnOff(bool bSoundOnOff)
		{
			bPlaySounds = bSoundOnOff;
		}

		/// <summary>
		/// Builds each path as base folder + Voice/Dealer1/ + category folder + file name, for
		/// example "&lt;base&gt;Voice/Dealer1/PlayerWins/pw3.wav". Every category needs files
		/// numbered 0 to 14.
		/// </summary>
		private void LoadSoundFiles()
		{
			// Load reads each file synchronously; a missing file throws FileNotFoundException,
			// caught below, while other exceptions reach the constructor's caller.
			try
			{
				string strTmpString;
				string strTmpPath;
				for (int i=0;i<nPB_COUNT;i++)
				{
					strTmpString = string.Format(strPlaceBetsFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlaceBets,strTmpString);				
					spPlaceBets[i].SoundLocation = strTmpPath;
					spPlaceBets[i].Load();

					strTmpString = string.Format(strPlayerWinsFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlayerWins,strTmpString);				
					spPlayerWins[i].SoundLocation = strTmpPath;
					spPlayerWins[i].Load();

					strTmpString = string.Format(strPlayerLostFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlayerLost,strTmpString);				
					spPlayerLost[i].SoundLocation = strTmpPath;
					spPlayerLost[i].Load();

					strTmpString = string.Format(strPlayerPushFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlayerPush,strTmpString);				
					spPlayerPush[i].SoundLocation = strTmpPath;
					spPlayerPush[i].Load();

					strTmpString = string.Format(strPlayerBustFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlayerBust,strTmpString);				
					spPlayerBust[i].SoundLocation = strTmpPath;
					spPlayerBust[i].Load();

					strTmpString = string.Format(strPlayerBJFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubPlayerBJ,strTmpString);				
					spPlayerBJ[i].SoundLocation = strTmpPath;
					spPlayerBJ[i].Load();

					strTmpString = string.Format(strDealerBJFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubDealerBJ,strTmpString);				
					spDealerBJ[i].SoundLocation = strTmpPath;
					spDealerBJ[i].Load();

					strTmpString = string.Format(strDealerBustFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubDealerBust,strTmpString);				
					spDealerBust[i].SoundLocation = strTmpPath;
					spDealerBust[i].Load();

					strTmpString = string.Format(strBadMovesFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubBadMoves,strTmpString);				
					spBadMoves[i].SoundLocation = strTmpPath;
					spBadMoves[i].Load();

					strTmpString = string.Format(strLuckyMovesFileNames,i);
					strTmpPath = string.Format("{0}{1}{2}",strlRegPath,strSubLuckyMoves,strTmpString);				
					spLuckyMoves[i].SoundLocation = strTmpPath;
					spLuckyMoves[i].Load();
				}
			}
			catch (FileNotFoundException)
			{
				string errMsg;
				errMsg = string.Format("Failed to find the required sound files.\nPlease reinstall Royal Felt Blackjack.");
				MessageBox.Show(errMsg);
				// Ends the process with exit code 1, so the constructor never returns after a
				// missing file.
				System.Environment.Exit(1);
			}
		}
		/// <summary>
		/// The array needs at least six entries, since PlayVoiceAction reads indices 0 to 5; the
		/// result is always true.
		/// </summary>
		public bool SetWinnerStatus(int[] nPlayerWinCodes)
		{
			nSoundPlayerWinCodes =  nPlayerWinCodes;
			return true;
		}
		/// <summary>
		/// nPlayer indexes six-slot arrays, so it must be 0 to 5 or an IndexOutOfRangeException is
		/// thrown; the result is always true.
		/// </summary>
		public bool SetWinnerSuggestedOddsStatus(int nPlayer,bool bxSuggestedAction, double dxSuggestedPercentage)
		{
			bSuggestedAction[nPlayer] = bxSuggestedAction;
			dSuggestedPercentage[nPlayer] = dxSuggestedPercentage;
			return true;
		}
		public void PlayVoiceAction()
		{
			if(bPlaySounds)
			{
				// Seats are handled in order 0 to 5, and each clip uses PlaySync, so clips play
				// back to back and the calling thread waits until all have finished.
				for(int i=0;i<6;i++)
				{
					switch(nSoundPlayerWinCodes[i])
					{
						case 1:
						{
							// A win that followed a suggested action rated below 35 percent counts
							// as lucky: flag true and 20 plays a lucky-moves clip, while 50 plays
							// a player-wins clip.
							if((35d > dSuggestedPercentage[i])&&(bSuggestedAction[i]==true))
								PlayLuckyMoves();
							else
								PlayPlayerWins();						
							break;
						}
						case 2:
						{
							// A loss after skipping a suggested action rated below 30 percent
							// counts as a bad move: flag false and 25 plays a bad-moves clip,
							// while 30 or more plays a player-lost clip.
							if((30d > dSuggestedPercentage[i])&&(bSuggestedAction[i]==false))
								PlayBadMoves();
							else
								PlayPlayerLost();
							break;
						}
						case 3:
						{
							PlayPlayerPush();
							break;
						}
						case 10:
						{
							PlayPlayerBust();
							break;
						}
						case 21:
						{
							PlayPlayerBJ();
							break;
						}
						case 22:
						{
							PlayDealerBJ();
							break;
						}
						case 11:
						{
							// Here the lucky case needs the flag false, unlike code 1: false with
							// 10 plays lucky-moves, and true with any percentage plays
							// dealer-bust.
							if((35d > dSuggestedPercentage[i])&&(bSuggestedAction[i]==false))
								PlayLuckyMoves();
							else
								PlayDealerBust();
							break;
						}
						default:
							// Any other code, such as 0, plays nothing for that seat and moves on
							// to the next.
							continue;
					}
				}
			}
		}
		public void PlayLuckyMoves()
		{
			if(bPlaySounds)
			{
				// Next(15) returns 0 to 14, matching the loaded indices.
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spLuckyMoves[nRanNumber].PlaySync();
			}
		}
		public void PlayBadMoves()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spBadMoves[nRanNumber].PlaySync();
			}
		}

		public void PlayPlaceBets()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				// Play starts the clip and returns at once, unlike PlaySync in the other methods,
				// so the caller is not blocked.
				spPlaceBets[nRanNumber].Play();
			}
		}

		private void PlayPlayerWins()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spPlayerWins[nRanNumber].PlaySync();
			}
		}

		private void PlayPlayerLost()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spPlayerLost[nRanNumber].PlaySync();
			}
		}
		private void PlayPlayerPush()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spPlayerPush[nRanNumber].PlaySync();
			}
		}
		private void PlayPlayerBust()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spPlayerBust[nRanNumber].PlaySync();
			}
		}
		private void PlayPlayerBJ()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spPlayerBJ[nRanNumber].PlaySync();
			}
		}
		private void PlayDealerBJ()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spDealerBJ[nRanNumber].PlaySync();
			}
		}
		private void PlayDealerBust()
		{
			if(bPlaySounds)
			{
				int nRanNumber = autoRand.Next(nPB_COUNT);
				spDealerBust[nRanNumber].PlaySync();
			}
		}
		#endregion
	}
}
