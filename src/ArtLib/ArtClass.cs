using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace ArtLib
{
	/// <summary>
	/// This class will serve all of the needed function for the artwork application of Velbeno Vegas Blackjack
	/// </summary>
	public class ArtClass
	{
		///Class Constants
		public const int nyATOffest = 30;			///Adjusts the display of the cards based upon the @ symbol for the face value
		/// <summary>
		/// Folder names appended to the base path; each ends with a separator so a file name can
		/// follow directly.
		/// </summary>
		public const String strSubPath = "Table/";
		public const String strSubCardPath = "Cards1/";
        public const String strSubButtonsPath = "Buttons/";
		public const String strSubChipsPath = "Chips/";
		
		///Local constants
		private static int nMaxTableTiles = 6;			///Number of different tiles that can appear on the table
		private static int nMaxDealerComments = 8;		///Number of images that can be shown near the dealers cards
		private static int nMaxChip = 8;				///Number of Chip types that can appear in the game

		private const int nMAX_CHIP_TYPES = 8;			///Maximum number of different chip values available;

		/// Public class variables

		public Image [] imCardBack = new Image[1];					///Image of the card back
		public Image [] imCardShadow = new Image[1];				///Image of the card shadow
		public Image [] imTableTiles = new Image[nMaxTableTiles];	///Image array of all the possible tiles
		public Image [,] imCards = new Image[4,13];					///Card Images for game
		public Image [] imDealerComments = new Image[nMaxDealerComments];	///Dealer action images
		public Image [] imBetButtons = new Image[1];				///Bet Button initial image
		public Image [] imTriangle = new Image[1];					/// Triangle showing current active hand
		public int nxTriangle = 45;									///Triangle width
		public int nyTriangle = 31;									///Triangle length
		public int nxActionTiles=300;							///Width of Action Tiles
		public int nyActionTiles=50;							///Length of Action Tiles

		/// <summary>
		/// Starting sizes only; LoadCardImages replaces them with each tile's real width and
		/// height.
		/// </summary>
		public int [] nxTableBannersW = new int[] {400,410,446,584,360,378};
		public int [] nyTableBannersL = new int[] {52,56,53,74,35,41};

		public int [] nxTableBanners = new int[6];	///X locations of the banners
		public int [] nyTableBanners = new int[]{122,122,198,180,176,178};		///Y locations of the banners
		
		public String strTilePath = "";								///String Path to the Tiles
		public String strCardPath = "";								///Path to the Cards
		public String strActTilesPath = "";							///Path to the Action Tiles
		public String strChipsPath = "";							///Path to the chips

		private String strlRegPath;									///Base path of the art work files
		private ButtonLib.ButtonClass lButtons;						///Button images, loaded from the same base path

		private bool bBJ3to2 = true;								///Flag if table pays 3 to 2 for BJ
		private bool bDealerHS17 = true;							///Flag if Dealer Hits on a soft 17
		private bool bINS2to1 = true;								///Flag if dealer pays 2 to 1 for insurance

		private bool bShowCountCards = true;						///Flag to display Card Counting

		///List of the tiles to load
		private String [] strTileName = new String[] 
		{
			"BJ3to2.png",
			"BJ6to5.png",
			"Dealer_HS17.png",
			"Dealer_S17.png",
			"INS2to1.png",
			"no_ins.png"
		};

		////List of dealer comments to load
		private String [] strDealerComments = new String[]
		{
			"PlaceBets.png",
			"PlayerBJ.png",
			"PlayerWins.png",
			"PlayerPush.png",
			"PlayerLost.png",
			"DealerBJ.png",
			"Check4DlrBJ.png",
			"Insurance.png"
		};

		/// List of the Active hand indicator	
		private String [] strTriangle = new String[]
		{
			"Triangle.png"
		};

		///List of the chip images to load
		private String [] strChipName = new String[]
		{
			"5dchip_50.png",
			"25dchip_50.png",
			"50dchip_50.png",
			"100dchip_50.png",
			"500dchip_50.png",
			"1Kdchip_50.png",
			"5Kdchip_50.png",
			"10Kdchip_50.png"
		};
		
		/// Betting chip denominations
		private int [] nBETTING_CHIP_VALUES = new int []	{	5,
															 25,
															 50,
															100,
															500,
															1000,
															5000,
															10000 };	///Do not change order here! Used for determining chip sets.
	
		/// Counting values for the chips
		private int [,] nCHIP_COUNT = new int [nMAX_CHIP_TYPES,6];			///Bet chip count array
		private int [,] nCHIP_WIN_COUNT = new int [nMAX_CHIP_TYPES,6];	///Win chip count array
		private int [,] nCHIP_DOUBLE_COUNT = new int [nMAX_CHIP_TYPES,6];	///Double bet chip count array

		public Image [] imChip = new Image[nMaxChip];	///Image Location for the chips

		private int nxDealer = 200;							///X Coordinate of the action tile
		private int nyDealer = 20;							///Y Coordinate of the action tile
		private int nwDealer = 150;							///Width of the action tile
		private int nlDealer = 100;							///Length of the action tile

		private int nwChip = 50;								///Width of the chips
		private int nlChip = 50;								///Length of the chips

		private bool gbShowWinnerImg = false;					///Flag to indicate if the image should be shown.
		private bool gbShowCheckDlrBJImg = false;				///Flag to indicate if the image should be shown.
		private bool gbShowPlaceBetImg = true;					///Flag to indicate if the image should be shown.
		private bool gbShowCards = false;						///Flag to indicate if the cards should be shown.
		private bool bHandComplete;								///Flag to indicate the hand is complete and the dealer's cards are shown
		private bool bSplitHands;								///Flag to indicate the active hand indicator should be shown
		private int nCurrentActiveHand;							///Hand currently being played

		private int [] nArtPlayerWinCodes = new int[6];			///Comments to be shown on each round

		/// Card display variables
		public int nxCard = 73;										///Width of the cards
		public int nyCard = 100;									///Length of the cards
		private int nHandsinPlay = 1;								///Number of hands to be play.

		private String [] strCardSuiteName = new String[]
		{
			"Diamonds",
			"Hearts",
			"Spades",
			"Clubs"
		};

		private String [] strCardSuiteLetter = new String[] 
		{
			"D",
			"H",
			"S",
			"C"
		};

		private String [] strCardValName = new String[]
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

		/// Card Hand and Player values
		public int [,] nCardValue = new int[6,16];				///Each row is the Player pointing to the Card value
		public int [,] nCardSuite = new int[6,16];				///Each row is the Player pointing to the Card suite
		public int [] nPlayerCardValue = new int[6];			///Keeps track of the card values
		public int [] nxCardCoord = new int[6];					///Each row is the player and the x coordinate of the card
		public int [] nyCardCoord = new int[6];					///Each row is the player and the y coordinate of the card
		public bool [,] bCardShown = new bool[6,16];			///Each row is the player and if the corresponding card should be shown
		public double [] nBetAmount = new double[6];			///Each row is the current bet amount
		public double [] nWinAmount = new double[6];			///Each row is the current win amount
		public double [] nDoubleAmount = new double[6];		///Each row is the current double bet amount
		public double [] nStandWinPercent = new double[6];		///Each row is the Stand Win Percentage
		public double [] nHitWinPercent = new double[6];		///Each row is the Hit Win Percentage 
		public int [] nSuggest = new int[6];					///Each row is the suggested play according to HiLo

		Font objFontFront;
		Font objFontShadow;

        public ArtClass(String strRegPath, bool bxShowCountCards)
		{
			///Set up the graphics file locations
			this.strlRegPath = strRegPath;
            this.bShowCountCards = bxShowCountCards;

			// Paths are joined by plain concatenation, so strRegPath must end with a directory
			// separator.
			strTilePath=strlRegPath+strSubPath;
			strCardPath=strlRegPath+strSubCardPath;
			strChipsPath = strlRegPath+strSubChipsPath;

			/// Load the card images into the class
			LoadCardImages();
			lButtons = new ButtonLib.ButtonClass(strlRegPath);
			objFontFront = new Font("Microsoft Sans Serif", 14,FontStyle.Bold);
			objFontShadow = new Font("Microsoft Sans Serif", 14,FontStyle.Bold);
			
			// Sets the dealer's card position and clears all card, bet and chip state.
			ResetCardDisplay();	///set the initial display values, like the coordinates

			ResetBetAmount();	///Reset all the bet amounts
			ResetChipBetAmount(); ///Reset all the chip bet amounts
			ResetWinAmount();	///Reset all the win amounts
			ResetChipWinAmount(); ///Reset all the chip win amounts
			ResetDoubleAmount();	///Reset all the double bet amounts
			ResetChipDoubleAmount(); ///Reset all the chip double bet amounts
			ResetStandWinPercent();	///Reset the stand win percentages

		}
		/// <summary>
		/// Reset the Bet Amount Array
		/// </summary>
		public void ResetBetAmount()
		{
			for(int i = 0; i < 6; i ++)
			{
				nBetAmount[i] = 0;	
			}
		}

		/// <summary>
		/// Reset the Win Amount Array
		/// </summary>
		public void ResetWinAmount()
		{
			for(int i = 0; i < 6; i ++)
			{
				nWinAmount[i] = 0;	
			}
		}

		/// <summary>
		/// Reset the Stand Win Percentage Array
		/// </summary>
        public void ResetStandWinPercent()
		{
			for(int i = 0; i < 6; i ++)
			{
				nStandWinPercent[i] = 0;
				nHitWinPercent[i] = 0;
				nSuggest[i] = 0;
			}
		}
		
		/// <summary>
		/// Reset the Double Bet Amount Array
		/// </summary>
		public void ResetDoubleAmount()
		{
			for(int i = 0; i < 6; i ++)
			{
				nDoubleAmount[i] = 0;	
			}
		}

		/// <summary>
		/// Resets the number of winning chips to show for each player
		/// </summary>
		public void ResetChipWinAmount()
		{
			for(int i = 0; i < nMAX_CHIP_TYPES; i++)
			{
				// Column 0 is the dealer and is never counted, so it is not cleared.
				for(int j = 1; j < 6; j++)
				{
					nCHIP_WIN_COUNT[i,j]=0;
				}
			}
		}

		/// <summary>
		/// Resets the number of betting chips to show for each player
		/// </summary>
		public void ResetChipBetAmount()
		{
			for(int i = 0; i < nMAX_CHIP_TYPES; i++)
			{
				for(int j = 1; j < 6; j++)
				{
					nCHIP_COUNT[i,j]=0;
				}
			}
		}

		/// <summary>
		/// Resets the number of double bet chips to show for each player
		/// </summary>
		public void ResetChipDoubleAmount()
		{
			for(int i = 0; i < nMAX_CHIP_TYPES; i++)
			{
				for(int j = 1; j < 6; j++)
				{
					nCHIP_DOUBLE_COUNT[i,j]=0;
				}
			}
		}

		/// <summary>
		/// Calculates the number of betting chips to show
		/// </summary>
		private void CalculateChipBetCount()
		{
			///Iterate through the array starting with the higher bets.
			CalculateChipCounts(ref nCHIP_COUNT, nBetAmount);
		}

		/// <summary>
		/// Calculates the number of betting chips to show
		/// </summary>
		private void CalculateChipWinCount()
		{
			///Iterate through the array starting with the higher bets.
			CalculateChipCounts(ref this.nCHIP_WIN_COUNT, this.nWinAmount);
		}


		/// <summary>
		/// Calculates the number of betting chips to show
		/// </summary>
		private void CalculateChipDoubleCount()
		{
			
			///Iterate through the array starting with the higher bets.
			CalculateChipCounts(ref nCHIP_DOUBLE_COUNT, nDoubleAmount);
		}

		/// <summary>
		/// Greedy split from the largest chip down. For example, 130 becomes one 100, one 25 and
		/// one 5. Any remainder below 5 (such as the 2.5 left from 7.5) draws no chip.
		/// </summary>
		private void CalculateChipCounts(ref int[,] nxChip_Count, double[] nxAmounts)
		{		///Iterate through the array starting with the higher bets.
			// Starts at 1 because row 0 is the dealer, who never has chips. Counts are added with
			// ++ rather than assigned, so the target array must be cleared first or the chips
			// double up.
			for(int i = 1; i<6; i++)///Store the player's amounts
			{
				double nxTemp = nxAmounts[i];

				///Iterate through the chip values
				for(int j = (nMAX_CHIP_TYPES-1); j>=0; j--)
				{
					// Indexes nBETTING_CHIP_VALUES, strChipName and imChip in step, so those three
					// lists must keep the same order.
					while(nxTemp >= nBETTING_CHIP_VALUES[j])
					{
						nxTemp -= nBETTING_CHIP_VALUES[j];
						nxChip_Count[j,i]++;
					}
				}
			}
		}


		/// <summary>
		/// Sets the Player Win amount 
		/// </summary>
		/// <param name="nPlayer">Player number (This is a 0 Based Array!)</param>
		/// <param name="nAmount">Bet amount</param>
		/// <returns>true, if successfull, otherwise false</returns>
		public bool SetPlayerWinAmount(int nPlayer, double nAmount)
		{
			if(nPlayer < 0 || nPlayer > 5)
				return false;

			this.nWinAmount[nPlayer] = nAmount;

			return true;
		}

		/// <summary>
		/// Sets the Player Final Situation 
		/// </summary>
		/// <param name="nPlayer">Player number (This is a 0 Based Array!)</param>
		/// <param name="nAmount">Bet amount</param>
		/// <returns>true, if successfull, otherwise false</returns>
		public bool SetPlayerStandWinPercent(int nPlayer, int nSuggested, double nStandWinPerc, double nHitWinPerc)
		{
			if(nPlayer < 0 || nPlayer > 5)
				return false;

			this.nStandWinPercent[nPlayer] = nStandWinPerc;
			this.nHitWinPercent[nPlayer] = nHitWinPerc;
			this.nSuggest[nPlayer] = nSuggested;
			return true;
		}

		/// <summary>
		/// Display Chip amounts
		/// </summary>
		public void DisplayWinChipAmount()
		{
			// This one does not clear first, so calling it twice without ResetChipWinAmount adds
			// the win chips again.
			CalculateChipWinCount();
		}

		/// <summary>
		/// Sets the Player Bet amount 
		/// </summary>
		/// <param name="nPlayer">Player number (This is a 0 Based Array!)</param>
		/// <param name="nAmount">Bet amount</param>
		/// <returns>true, if successfull, otherwise false</returns>
		public bool SetPlayerBetAmount(int nPlayer, double nAmount)
		{
			if(nPlayer < 0 || nPlayer > 5)
				return false;

			this.nBetAmount[nPlayer] = nAmount;

			return true;
		}

		/// <summary>
		/// Display Chip amounts
		/// </summary>
		public void DisplayBetChipAmount()
		{
			// Clearing first matters because CalculateChipCounts adds onto the existing counts.
			ResetChipBetAmount();
			CalculateChipBetCount();
		}


		/// <summary>
		/// Sets the Double Bet amount
		/// </summary>
		/// <param name="nPlayer">Player number (This is a 0 Based Array!)</param>
		/// <param name="nAmount">Bet amount</param>
		/// <returns>true, if successfull, otherwise false</returns>
		public bool SetPlayerDoubleAmount(int nPlayer, double nAmount)
		{
			if(nPlayer < 0 || nPlayer > 5)
				return false;

			this.nDoubleAmount[nPlayer] = nAmount;

			return true;
		}

		/// <summary>
		/// Display Chip Double amounts
		/// </summary>
		public void DisplayDoubleChipAmount()
		{
			// Clearing first matters because CalculateChipCounts adds onto the existing counts.
			ResetChipDoubleAmount();
			CalculateChipDoubleCount();
		}

		/// <summary>
		/// Toggles the display of the Card Counting variables
		/// </summary>
		public void DisableShowCardCounting()
		{
			bShowCountCards = false;
		}

		/// <summary>
		/// Toggles the display of the Card Counting variables
		/// </summary>
		public void ToggleShowCardCounting()
		{
			if(bShowCountCards)
				bShowCountCards = false;
			else
				bShowCountCards = true;
		}

		/// <summary>
		/// Toggles the BJ payout for the game.
		/// </summary>
		/// <param name="bxBJ3to2">If true, sets the table payout to 3 to 2</param>
		/// <param name="bxDealerHS17">If true, sets the dealer to hits on soft 17</param>
		/// <param name="bxINS2to1">If true, sets the insurance payout to 2 to 1</param>
		public void SetTableTiles(bool bxBJ3to2, bool bxDealerHS17, bool bxINS2to1)
		{
			bBJ3to2=bxBJ3to2;		///Flag if table pays 3 to 2 for BJ
			bDealerHS17=bxDealerHS17;		///Flag if Dealer Hits on a soft 17
			bINS2to1=bxINS2to1;		///Flag if dealer pays 2 to 1 for insurance
		}

		
		/// <summary>
		/// Method to reset the card display
		/// </summary>
		/// <returns></returns>
		public bool ResetCardDisplay()
		{
			ResetBetAmount();// reset the bet amount dispaly
			ResetChipBetAmount(); ///Reset all the chip bet amounts
			ResetChipWinAmount();
			ResetChipDoubleAmount(); ///Reset all the chip double bet amounts
			ResetWinAmount();
			ResetStandWinPercent();

			bHandComplete = false;//tell the graphics that the hand is not complete

			for(int i = 0; i < 6; i++)
			{
				for(int j = 0; j < 16; j++)
				{
					nCardValue[i,j]=0;		///Clear the card value storage array
					nCardSuite[i,j]=0;		///Clear the Card suite storage array
					bCardShown[i,j]=false;	///Clear the boolean indicated if the card is shown
				}

				// Only the dealer's x and every y are set here. The player x values set by
				// SetHandsInPlay are kept across resets.
				nxCardCoord[0]=319;
				nyCardCoord[0]= 70;
				
				nyCardCoord[1]=388;
				nyCardCoord[2]=388;
				nyCardCoord[3]=388;
				nyCardCoord[4]=388;
				nyCardCoord[5]=388;
			}
			
			return true;	///Return true if successfull
		}//end of ResetCardDisplay

		/// <summary>
		/// Method to indicate the hand is completed and to show the dealer's cards
		/// </summary>
		/// <returns></returns>
		public bool SetHandComplete()
		{
			bHandComplete = true;		/// set local version of the complete variable
			return true;
		}

		/// <summary>
		/// Method to set the dealer action on or off.
		/// </summary>
		/// <param name="bShowAction"></param>
		public void ShowActionTile(bool bShowAction)
		{
			gbShowWinnerImg=bShowAction;
		}


		/// <summary>
		/// Method to set the Check4 BJ for Dealer action message on or off.
		/// </summary>
		/// <param name="bShowAction"></param>
		public void ShowCheckDlrBJImg(bool bShowAction)
		{
			gbShowCheckDlrBJImg = bShowAction;
		}


		/// <summary>
		/// Method to set the placing bets message action on or off.
		/// </summary>
		/// <param name="bShowAction"></param>
		public void ShowPlaceBetImg(bool bShowAction)
		{
			gbShowPlaceBetImg = bShowAction;
		}

		/// <summary>
		/// Method to set the cards showing or not.
		/// </summary>
		/// <param name="bShowAction"></param>
		public void ShowCardImgs(bool bShowAction)
		{
			gbShowCards = bShowAction;
		}

		/// <summary>
		/// Method to save the winners status for the array
		/// </summary>
		/// <param name="nPlayerWinCodes">Array of integers as the winners code from the game class</param>
		/// <returns></returns>
		public bool SetWinnerStatus(int [] nPlayerWinCodes)
		{
			// Stores the caller's array reference, so later changes the caller makes to that array
			// show on the next repaint.
			nArtPlayerWinCodes = nPlayerWinCodes;//save for the display information

			return true;
		}


		/// <summary>
		/// Returns the number of cards shown in a hand
		/// </summary>
		/// <param name="nPlayer">0-5</param>
		/// <returns>the amount of active cards it is going to display</returns>
        private int GetNumberofCardstoShow(int nPlayer)
        {
            int Show = 0;
            for (int i = 0; i < 16; i++)
            {
                // Counts only the unbroken run of shown cards from index 0. A card shown after a
                // gap does not add to the scaling count.
                if (!this.bCardShown[nPlayer, i])
                    break;
                ++Show;
            }
            return Show;
        }

        public bool RepaintGraphics(Graphics ldc)
		{
		
			int nCardValue = 0;				///Local Card Value
			int nCardSuite = 0;				///Local Card Suite
			int nxCardCoord = 0;			///Local Card X coordinate

			int nPlayer = 0;				///Hand being drawn, 0 the dealer
			int nyCardCoord = 0;			///Local Card Y coordiate

			double nxCardOffset;			///Scaled card width
			double nyCardOffset;			///Scaled card length
			int nxCardSize = 0;				///Rounded scaled card width
			int nyCardSize = 0;				///Rounded scaled card length

			String strCountString = "";		///Card count to display

			int nGraph;						///Number of cards shown in the hand

			int nBannerSelect = 0;			///Current Banner to Display
			int nBannerCntrSelect = 0;		///Current Banner to Display
			int nBannerInsSelect = 0;		///Current Insurance Payout Banner to Display

			int nCard = 0;					///Card being drawn in the hand
			int nyChipCoord, nxChipCoord, nChipCount;

			int nxLocWinCo = 0;			///X Location of the Winning comment
			int nyLocWinCo = 0;			///Y Location of the Winning comment

			////Convert the booleans to the appropriate banner flags
			if(bBJ3to2)
				nBannerSelect=0;
			else
				nBannerSelect=1;

			if(bDealerHS17)
				nBannerCntrSelect=2;
			else
				nBannerCntrSelect=3;

			if(bINS2to1)
				nBannerInsSelect=4;
			else
				nBannerInsSelect=5;



			/// Show the banners
			ldc.DrawImage(imTableTiles[nBannerSelect], nxTableBanners[nBannerSelect],nyTableBanners[nBannerSelect],nxTableBannersW[nBannerSelect],nyTableBannersL[nBannerSelect]);
			ldc.DrawImage(imTableTiles[nBannerCntrSelect], nxTableBanners[nBannerCntrSelect],nyTableBanners[nBannerCntrSelect],nxTableBannersW[nBannerCntrSelect],nyTableBannersL[nBannerCntrSelect]);
			ldc.DrawImage(imTableTiles[nBannerInsSelect], nxTableBanners[nBannerInsSelect],nyTableBanners[nBannerInsSelect],nxTableBannersW[nBannerInsSelect],nyTableBannersL[nBannerInsSelect]);


			////See if cards should be shown
			if(gbShowCards)
			{
				////Loop through the hands
				for(nPlayer = 0; nPlayer < 6; nPlayer++)
				{
					////Check if we are on a new players cards
					if(bCardShown[nPlayer,0] == false)
					{
						///End loop if we are on a new player's cards
						break;	
					}

					///Scale the card size as cards are dealt.
					nGraph = GetNumberofCardstoShow(nPlayer);   /// total card count for this set
					nxCardOffset=nxCard;
					nyCardOffset=nyCard;
					// Cards shrink as more are shown: size = full * (1 - shown/16). With 4 cards,
					// width 73 * 0.75 = 54.75 becomes 55 and length 100 * 0.75 = 75. At 16 cards
					// the size would be 0.
					nxCardOffset *= (1d-(Convert.ToDouble(nGraph)/16d));
					nyCardOffset *= (1d-(Convert.ToDouble(nGraph)/16d));
					// Convert.ToInt32 rounds halves to the even number, so 54.5 becomes 54.
					nxCardSize = Convert.ToInt32(nxCardOffset);
					nyCardSize = Convert.ToInt32(nyCardOffset);

					
					////Loop through the number of cards per hand, not including the card back and counting.
					for(nCard = 0; nCard < 16; nCard++)
					{
						///Exit this loop if there are no more cards to process
						if((bCardShown[nPlayer,nCard] == false) && (nCard == 0))
						{
							break;	
						}

						if(bCardShown[nPlayer,nCard])
						{
							///Calculate the coordinates of each card
							nxCardCoord = this.nxCardCoord[nPlayer] + (nxCardSize - ArtClass.nyATOffest) * nCard;

							///Special Case for the first card.
							if(nCard == 0)
							{
								// The first card uses a multiplier of 2 where the others use their
								// index. Card 0 therefore sits at the same height offset as card
								// 2, and card 1 is the lowest.
								nyCardCoord = this.nyCardCoord[nPlayer] + (nyCardSize-60)*2;
							}
							else
							{
								// A scaled length below 60 makes this offset negative, so later
								// cards climb upward. For example, a 75-pixel length gives +15 per
								// card, and a 60-pixel length gives 0.
								nyCardCoord = this.nyCardCoord[nPlayer] + (nyCardSize - 60) * nCard;
							}
                            nCardValue = this.nCardValue[nPlayer, nCard];
                            nCardSuite = this.nCardSuite[nPlayer, nCard];

							////Show the dealer's cards
							if(bHandComplete != true && nPlayer == 0 && nCard ==0)
							{
								ldc.DrawImage(imCardShadow[0],nxCardCoord + 5,nyCardCoord + 5,nxCardSize, nyCardSize);
								ldc.DrawImage(imCardBack[0], nxCardCoord,nyCardCoord, nxCardSize, nyCardSize);
							}
							else
							{
								ldc.DrawImage(imCardShadow[0],nxCardCoord + 5,nyCardCoord + 5,nxCardSize, nyCardSize);
								////draw the cards
								ldc.DrawImage(imCards[nCardSuite,nCardValue],nxCardCoord,nyCardCoord, nxCardSize, nyCardSize);
								strCountString = "0";		///Reset the string

							
								// Indexes into strCardValName. A value of 8 or more (10, Jack,
								// Queen, King, Ace) shows "- 1". A value of 4 or less (2 to 6)
								// shows "+ 1". Values 5 to 7 (7, 8, 9) keep "0".
								if(bShowCountCards==true)
								{
									////Display the current card count to the player.  Duplicate text to get "Drop Shadow" effect!
									
									if(nCardValue >= 8)
										strCountString = "- 1";
									else if(nCardValue <= 4)  
										strCountString = "+ 1";

									////This will draw the count for each card.
									ldc.DrawString(strCountString,objFontShadow,new SolidBrush(Color.Black),(nxCardCoord - 1),(nyCardCoord + 39));
									ldc.DrawString(strCountString,objFontShadow,new SolidBrush(Color.Black),(nxCardCoord + 1),(nyCardCoord + 41));
									ldc.DrawString(strCountString,objFontShadow,new SolidBrush(Color.Black),(nxCardCoord - 1),(nyCardCoord + 41));
									ldc.DrawString(strCountString,objFontShadow,new SolidBrush(Color.Black),(nxCardCoord + 1),(nyCardCoord + 39));
                                    ldc.DrawString(strCountString, objFontFront,
                                                          new SolidBrush(Color.White), (nxCardCoord), (nyCardCoord + 40));
								}
							}//end of else
						}//end	 of if statement
					}///End of dealer cards 0 to 16
					
					///See if this is the current hand and draw the moving triangle.
					if(nPlayer == nCurrentActiveHand && bHandComplete == false && bSplitHands == true)
					{
						// Uses the x of the last card drawn in this hand, minus the triangle's
						// width, at a fixed y of 350.
						ldc.DrawImage(this.imTriangle[0],nxCardCoord - nxTriangle,350,nxTriangle,nyTriangle);							
					}

					if(nPlayer == 0)		///Dealer total and display
					{
						strCountString = String.Format("Dealer = {0}",this.nPlayerCardValue[nPlayer]);		///Convert the card count to a string
						////Show the card total for the dealer or the current hand on this drop shadow, 2 lines below the card
						ldc.DrawString(strCountString,objFontShadow,new SolidBrush(System.Drawing.Color.Black),(this.nxCardCoord[nPlayer] + 2),(this.nyCardCoord[nPlayer] + 152));
						ldc.DrawString(strCountString,objFontFront,new SolidBrush(System.Drawing.Color.White),(this.nxCardCoord[nPlayer]),(this.nyCardCoord[nPlayer] + 150));

					}
					else
					{
						strCountString = String.Format("Hand {0} = {1}",nPlayer,this.nPlayerCardValue[nPlayer]);		///Convert the card count to a string
						////Show the card total for the dealer or the current hand on this drop shadow, 2 lines below the card
						ldc.DrawString(strCountString,objFontShadow,new SolidBrush(System.Drawing.Color.Black),(this.nxCardCoord[nPlayer] + 2),(this.nyCardCoord[nPlayer] + 152));
						ldc.DrawString(strCountString,objFontFront,new SolidBrush(System.Drawing.Color.White),(this.nxCardCoord[nPlayer]),(this.nyCardCoord[nPlayer] + 150));
					

						// The win text replaces the suggestion line. Both are drawn at the same
						// +170 offset.
						if(this.nWinAmount[nPlayer] > 0.0d)
						{
							// The C format uses the current culture's currency symbol and
							// decimals.
							strCountString = System.String.Format("Win {0:C}",this.nWinAmount[nPlayer]);
							////Show the card total for the dealer or the current hand on this drop shadow, 2 lines below the card
							ldc.DrawString(strCountString,objFontShadow,new SolidBrush(System.Drawing.Color.Black),(this.nxCardCoord[nPlayer] + 5),(this.nyCardCoord[nPlayer] + 172));
							ldc.DrawString(strCountString,objFontFront,new SolidBrush(System.Drawing.Color.White),(this.nxCardCoord[nPlayer] + 3),(this.nyCardCoord[nPlayer] + 170));						
						}
						else
						{
							strCountString="";
							// Suggestion codes: 1 shows the stand percentage, while 2 to 7 show
							// the hit percentage under the labels listed. Any other code leaves
							// the text empty. The P format multiplies by 100, so 0.425 shows as
							// "42.50 %".
							switch(this.nSuggest[nPlayer])
							{
								case 2:
                                    strCountString = System.String.Format("{0} {1:P}","Hit",this.nHitWinPercent[nPlayer]);
									break;
								case 1:
                                    strCountString = System.String.Format("{0} {1:P}","Stand",this.nStandWinPercent[nPlayer]);
									break;
								case 4:
                                    strCountString = System.String.Format("{0} {1:P}","Double",this.nHitWinPercent[nPlayer]);
									break;
								case 6:
                                    strCountString = System.String.Format("{0} {1:P}","Split",this.nHitWinPercent[nPlayer]);
									break;
								case 5:
                                    strCountString = System.String.Format("{0} {1:P}","Double",this.nHitWinPercent[nPlayer]);
									break;
								case 3:
									strCountString = System.String.Format("{0} {1:P}","Hit",this.nHitWinPercent[nPlayer]);
									break;
								case 7:
                                    strCountString = System.String.Format("{0} {1:P}","Surrender",this.nHitWinPercent[nPlayer]);
									break;
								default:
									break;
							}
							ldc.DrawString(strCountString,objFontShadow,new SolidBrush(System.Drawing.Color.Black),(this.nxCardCoord[nPlayer] + 5),(this.nyCardCoord[nPlayer] + 172));
							ldc.DrawString(strCountString,objFontFront,new SolidBrush(System.Drawing.Color.White),(this.nxCardCoord[nPlayer] + 3),(this.nyCardCoord[nPlayer] + 170));						
						}
					}

					// Player hands only; the dealer (hand 0) gets no result overlay.
					if(this.gbShowWinnerImg && nPlayer > 0)
					{
						/////Set the coordinates and show the overlay depending on the player.
						nxLocWinCo = this.nxCardCoord[nPlayer];
						nyLocWinCo = this.nyCardCoord[nPlayer] - 130;

						// Win codes: 1 and 11 show the wins image, 2 and 10 show the lost image, 3
						// shows push, 21 shows player BJ and 22 shows dealer BJ. Any other code
						// draws nothing. Indexes refer to strDealerComments.
						switch(nArtPlayerWinCodes[nPlayer])
						{
							case 1:
								ldc.DrawImage(imDealerComments[2],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player wins
								break;
							case 2:
								ldc.DrawImage(imDealerComments[4],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player lost
								break;
							case 3:
								ldc.DrawImage(imDealerComments[3],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player push
								break;
							case 11:
								ldc.DrawImage(imDealerComments[2],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player wins
								break;
							case 22:
								ldc.DrawImage(imDealerComments[5],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Dealer BJ
								break;
							case 10:
								ldc.DrawImage(imDealerComments[4],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player lost
								break;
							case 21:
								ldc.DrawImage(imDealerComments[1],nxLocWinCo,nyLocWinCo,nwDealer,nlDealer);	///Player BJ
								break;
							default:
								break;
						}
					}///End of the game winner coment logic
				}
			}///End of if we should be showing cards

			///Place the betting chips if they should be on the table.
			for(int h = 1; h < 6; h++)
			{
				///Player will have all their chips show
				nyChipCoord = this.nyCardCoord[h] - 32;  //Raise the chips up;
				nxChipCoord = this.nxCardCoord[h]+60;	//Size change of cards...no need to offset
				nChipCount = 0;

				///Iterate through the chip values
				for(int k = (nMAX_CHIP_TYPES - 1); k >= 0; k--)
				{
					////Stack the chips as the bet amounts and show them
					if(0<this.nCHIP_COUNT[k,h])
					{
						////Loop the number of chips to show
						for(int l = 0; l<this.nCHIP_COUNT[k,h];l++)
						{
							ldc.DrawImage(imChip[k], nxChipCoord, nyChipCoord - 5 * nChipCount, this.nwChip, this.nlChip);
							nChipCount++;
						}
					}
				}
			}

			// Double chips use the same stacking, 110 pixels right, beside the bet stack.
			for(int a = 1; a < 6; a++)
			{
				///Player will have all their chips show
				nyChipCoord = this.nyCardCoord[a] - 32;
				nxChipCoord = this.nxCardCoord[a] + 110;
				nChipCount = 0;

				///Iterate through the chip values
				for(int k = (nMAX_CHIP_TYPES - 1); k >= 0; k--)
				{
					////Stack the chips as the bet amounts and show them
					if(0<this.nCHIP_DOUBLE_COUNT[k,a])
					{
						////Loop the number of chips to show
						for(int l = 0; l<this.nCHIP_DOUBLE_COUNT[k,a];l++)
						{
							ldc.DrawImage(imChip[k], nxChipCoord, nyChipCoord - 5 * nChipCount, this.nwChip, this.nlChip);
							nChipCount++;
						}
					}
				}
			}

			// Win chips stack 5 pixels right and 52 pixels up, above the bet stack.
			for(int i = 1; i < 6; i++)
			{
				///Player will have all their chips show
				nyChipCoord = this.nyCardCoord[i] - 52;
				nxChipCoord = this.nxCardCoord[i] + 5;
				nChipCount = 0;

				///Iterate through the chip values
				for(int k = (nMAX_CHIP_TYPES - 1); k >= 0; k--)
				{
					////Stack the chips as the bet amounts and show them
					if(0<this.nCHIP_WIN_COUNT[k,i])
					{
						////Loop the number of chips to show
						for(int l = 0; l<this.nCHIP_WIN_COUNT[k,i];l++)
						{
							ldc.DrawImage(imChip[k], nxChipCoord, nyChipCoord - 5 * nChipCount, this.nwChip, this.nlChip);
							nChipCount++;
						}
					}
				}
			}

			///On request, a "Check for dealer BJ"  will appear above the dealer cards.
			if(this.gbShowCheckDlrBJImg == true)
			{
				ldc.DrawImage(imDealerComments[6],nxDealer + 250,nyDealer + 24,nwDealer,nlDealer);
			}

			///On request, a "Please Place Your Bets"  will appear above the dealer cards.
			if(this.gbShowPlaceBetImg == true)
			{
				ldc.DrawImage(imDealerComments[0],nxDealer - 50,nyDealer + 24,nwDealer,nlDealer);
			}

			return true;///return true if successfull
		}//end of Repaint graphics


		/// <summary>
		/// Sets the number of hands, adjusts the card locations
		/// </summary>
		/// <param name="nHands">Number of hands, between 1 and 5</param>
		/// <returns></returns>
		public bool SetHandsInPlay(int nHands)
		{
			nHandsinPlay = nHands;

            // Spreads the hands across 800 pixels. With 2 hands the gap is 266, giving x = 193
            // and 459. Slot 0 is the dealer's, so the hands fill slots 1 to 5.
            int nCardGap = 800 / (nHandsinPlay + 1);

			for(int i = 1; i <= nHandsinPlay; i++)
			{
                this.nxCardCoord[i] = (nCardGap * i) - nxCard;
			}

			return true;
		}


		/// <summary>
		/// Method to set the player's total card value
		/// </summary>
		/// <param name="nPlayer">Player Number 0 to 5</param>
		/// <param name="nValue">New Card value</param>
		public void SetPlayerHandValues(int nPlayer, int nValue)
		{
			this.nPlayerCardValue[nPlayer]=nValue;
		}

		/// <summary>
		/// Method to setup the cards for the game
		/// </summary>
		/// <param name="nPlayer">Player Number (0 to 5)</param>
		/// <param name="nCard">Card Array Number (0 to 15)</param>
		/// <param name="nValue">Card value of the selected card (0 to 13)</param>
		/// <param name="nSuite">Card suite of the corresponding card (0 to 4)</param>
		/// <param name="bShow">Boolean if the card should be shown or not</param>
		/// <param name="nCurrentHand">The current hand being shown</param>
		/// <param name="bPlayingSplitHands">Boolean if the active hands are to be displayed</param>
		/// <returns>true if the card value was Set</returns>
		public bool SetCards(int nPlayer, int nCard, int nValue, int nSuite, bool bShow, int nCurrentHand, bool bPlayingSplitHands)
		{
			///Error Checking
			if(nPlayer < 0 || nPlayer > 5)
				return false;
			// Card index 0 to 15 matches the 16 columns of the card arrays.
			if(nCard < 0 || nCard > 15)
				return false;
			if(nValue < 0 || nValue >13)
				return false;
			if(nSuite < 0 || nSuite > 4)
				return false;

			///Save the player's card value and suite
			this.nCardValue[nPlayer,nCard]=nValue;
			this.nCardSuite[nPlayer,nCard]=nSuite;
			this.bCardShown[nPlayer,nCard]=bShow;
			// Every call overwrites the active hand and the split flag, so the last card set
			// decides where the triangle is drawn.
			this.nCurrentActiveHand = nCurrentHand;
			this.bSplitHands = bPlayingSplitHands;

			return true;
		}


		public Image GetBetButtons()
		{
			return imBetButtons[0];
		}

		/// <summary>
		/// Returns the up image of a button colour: 0 green, 1 red, 2 blue, 3 gold, 4 yellow, 5 menu
		/// </summary>
		public Image GetButtonToBackgroundImage(int nButtonColor)
		{
			return lButtons.GetButtonUpImage(nButtonColor);
		}

		/// <summary>
		/// Method to load the card images into the class
		/// </summary>
		public void LoadCardImages()
		{
			String strCardBack="CardBack.png";
			String strShadow="Shadow.png";

			try
			{
				String strFullPath = String.Format("{0}{1}",strCardPath,strCardBack);
				imCardBack[0]=Image.FromFile(strFullPath);

				strFullPath = String.Format("{0}{1}",strCardPath,strShadow);
				imCardShadow[0]=Image.FromFile(strFullPath);

				for(int i = 0; i < nMaxDealerComments;i++)
				{
					strFullPath = String.Format("{0}{1}",strTilePath,this.strDealerComments[i]);
					imDealerComments[i]=Image.FromFile(strFullPath);
				}

				strFullPath=String.Format("{0}{1}",strTilePath,strTriangle[0]);
				imTriangle[0]=Image.FromFile(strFullPath);

				for(int nTileCount = 0; nTileCount < nMaxTableTiles; nTileCount++)
				{
					strFullPath = String.Format("{0}{1}",strTilePath,this.strTileName[nTileCount]);
					imTableTiles[nTileCount]=Image.FromFile(strFullPath);

					// Centres each banner on x = 407; a 400-pixel-wide tile gets x = 407 - 200 =
					// 207. The stored widths and heights are then replaced by the loaded image's
					// own size.
					this.nxTableBanners[nTileCount] = (407-(imTableTiles[nTileCount].Width/2));
					this.nxTableBannersW[nTileCount] = imTableTiles[nTileCount].Width;
					this.nyTableBannersL[nTileCount] = imTableTiles[nTileCount].Height;
				}

				for(int i = 0; i < 4; i++)
				{
					for(int j = 0; j< 13; j++)
					{
						// File names join the suit letter and value name. For example, suit 1 and
						// value 12 load "HAce.png" from the card folder.
						strFullPath = String.Format("{0}{1}{2}.png",strCardPath,strCardSuiteLetter[i],strCardValName[j]);
						imCards[i,j]=Image.FromFile(strFullPath);
					}
				}

				int nChipIndex = 0;
				foreach(String strChip in strChipName)
				{
                    strFullPath=String.Format("{0}{1}",strChipsPath,strChip);
					imChip[nChipIndex]=Image.FromFile(strFullPath);
					nChipIndex++;
				}
			}
			catch(FileNotFoundException fnfError)
			{
				String strError = String.Format("Failed to find the required art work files.\nPlease reinstall Velbeno Vegas Blackjack\n{0}",fnfError.Message);
                System.Windows.Forms.MessageBox.Show(strError);
				System.Environment.Exit(0);
			}//end of try/catch
		}//end of LoadCardImages
	}

}
