using System;

namespace SimulationLib
{
	[Serializable()]
	public class SimulationClass
	{
// The Stand Win/Lost/Push Count Array. Indexes in order as tcount,playervalue,dealervalue.
// [40][22][12] = tcount -20=> +20 => 40. dealership 2->11 = 12. 4-21 playable + 2 buffer = 22
		private int[,,] nSumStandArray = new int[40,22,12];		
		/// <summary>
		/// Each win/lost/push array is paired with the sum array above it; a share is the outcome
		/// count divided by the sum at the same [count, player, dealer] index.
		/// </summary>
		private int[,,] nStandWinArray = new int[40,22,12];
		private int[,,] nStandLostArray = new int[40,22,12];
		private int[,,] nStandPushArray = new int[40,22,12];		

// same as normal arrays, except indexs only carded hands excluding Ace's [TC,PlayerVal,DealerVal]
		private int[,,] nSumAceStandArray = new int[40,22,12];		
		/// <summary>
		/// Used when the hand holds an ace; a hand is recorded in either the ace set or the plain
		/// set, never both.
		/// </summary>
		private int[,,] nStandAceWinArray = new int[40,22,12];
		private int[,,] nStandAceLostArray = new int[40,22,12];
		private int[,,] nStandAcePushArray = new int[40,22,12];
		
// The Hit Win/Lost/Push Count Array. Indexes in order as tcount,playervalue,dealervalue.
// [40][22][12] = tcount -20=> +20 => 40. dealership 2->11 = 12. 4-21 playable + 2 buffer = 22
		private int[,,] nSumHitArray = new int[40,22,12];		
		private int[,,] nHitWinArray = new int[40,22,12];
		private int[,,] nHitLostArray = new int[40,22,12];
		private int[,,] nHitPushArray = new int[40,22,12];		
		
// same as normal arrays, except indexs only carded hands excluding Ace's [TC,PlayerVal,DealerVal]
		private int[,,] nSumAceHitArray = new int[40,22,12];		
		private int[,,] nHitAceWinArray = new int[40,22,12];
		private int[,,] nHitAceLostArray = new int[40,22,12];
		private int[,,] nHitAcePushArray = new int[40,22,12];		 		
		
		private string strGFileName="";
		private double  nHandCount;
		private bool bDealerHitsSoft17 = true;
		private int  nTrueCountOffest; // the offset used on the array indexes
		private double nOutPutModCount; // the modulus for dumping output files
		private int  nNumberofDecks;	// the number os decks used in this sim
		
		/// <summary>
		/// One tenth of the total, e.g. 1,000,000 hands gives 100,000 between output dumps.
		/// </summary>
		public void SetTotalHandCount(double dTotalCount)
		{
			nOutPutModCount = dTotalCount / 10;
		}

		public int GetNumberofDecks()
		{
			return nNumberofDecks;
		}

		public bool GetDealerHitsSoft17()
		{
			return bDealerHitsSoft17;
		}


		public SimulationClass(string strDataFileName, int nlNumberofDecks, bool blDealerHitsSoft17)
		{
			strGFileName = strDataFileName;
			bDealerHitsSoft17 = blDealerHitsSoft17;
			nNumberofDecks = nlNumberofDecks;
			// Only the running hand count is cleared; the tally arrays start at zero from their
			// initializers and are never reset, so reusing an instance keeps adding to old
			// tallies.
			ResetHandCount();
			// it's assumed that most TC's are between -20 to +20
			// this is used to take the offset so that when indexing the arrays
			// we avoid negative indexing, which is a no no..
			nTrueCountOffest = 20; 

		}


		/// <summary>
		/// Takes an already normalized count in 0..39, not a raw true count; callers must pass it
		/// through NormalizeTrueCount first, as the Inc methods do. Returns false on any
		/// out-of-range index and then leaves every ref value untouched.
		/// </summary>
		public bool GetHandProbabilities(int nTrueCount,int nPlayerValue, int nDealer1stCardValue, bool bAce,
										 ref double dRetStandLostPercent,
										 ref double dRetStandPushPercent,
										 ref double dRetStandWinPercent,
										 ref double dRetHitLostPercent,
										 ref double dRetHitPushPercent,
										 ref double dRetHitWinPercent)
		{
			// These bounds match the array sizes: 40 count buckets, and player/dealer values index
			// directly, so 22 and 12 slots leave indexes 0..3 and 0..1 unused.
			if (nTrueCount > 39 || nTrueCount < 0) return false;
			if (nPlayerValue > 21 || nPlayerValue < 4) return false;
			if (nDealer1stCardValue > 11 || nDealer1stCardValue < 2) return false;

			GetStandLostPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetStandLostPercent);
			GetStandPushPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetStandPushPercent);
			GetStandWinPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetStandWinPercent);
			GetHitLostPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetHitLostPercent);
			GetHitPushPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetHitPushPercent);
			GetHitWinPercent(nTrueCount,nPlayerValue,nDealer1stCardValue,bAce,ref dRetHitWinPercent);

			return true;
		}


		private void GetStandLostPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue,bool bAce,ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;
				
			if (bAce)
			{
					// The sum is held in a double so the division below is floating point;
					// dividing the int arrays directly would truncate every share to 0 or 1.
					dTmpAvg = nSumAceStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];

					// An empty bucket (sum 0) yields 0 rather than dividing by zero, so "no data"
					// and "never lost" look the same to callers.
					if (dTmpAvg >0)
						dTmpPercent = (nStandAceLostArray[nTrueCount,nPlayerValue,nDealer1stCardValue]) / dTmpAvg;
			}
			else
			{
					dTmpAvg = nSumStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
					if (dTmpAvg >0) 
						dTmpPercent = (nStandLostArray[nTrueCount,nPlayerValue,nDealer1stCardValue]) / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;

		}

		private void GetStandPushPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue,bool bAce,ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;

			if (bAce)
			{
				dTmpAvg = nSumAceStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg >0)
					dTmpPercent = nStandAcePushArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}
			else
			{
				dTmpAvg = nSumStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg>0) 
					dTmpPercent = nStandPushArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;
		}

		private void GetStandWinPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue,bool bAce, ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;

			if (bAce)
			{
				dTmpAvg = nSumAceStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nStandAceWinArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}
			else
			{
				dTmpAvg = nSumStandArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nStandWinArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;
		}

		private void GetHitLostPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue, bool bAce, ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;
						
			if (bAce)
			{
				dTmpAvg = nSumAceHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitAceLostArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}
			else
			{
				dTmpAvg = nSumHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitLostArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;
		}

		private void GetHitPushPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue, bool bAce,ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;
						
			if (bAce)
			{
				dTmpAvg = nSumAceHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitAcePushArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}
			else
			{
				dTmpAvg = nSumHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitPushArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;
		}


		private void GetHitWinPercent(int nTrueCount,int nPlayerValue, int nDealer1stCardValue, bool bAce,ref double dRetPercentage)
		{
			double dTmpPercent = 0;
			double dTmpAvg = 0;
			
			if (bAce)
			{
				dTmpAvg = nSumAceHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitAceWinArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}
			else
			{
				dTmpAvg = nSumHitArray[nTrueCount,nPlayerValue,nDealer1stCardValue];
				if (dTmpAvg > 0) 
					dTmpPercent = nHitWinArray[nTrueCount,nPlayerValue,nDealer1stCardValue] / dTmpAvg;
			}

			dRetPercentage = dTmpPercent;
		}


		public void ResetHandCount()
		{
			nHandCount = 0;
		}
		public double GetHandCount()
		{
			return nHandCount;
		}

		/// <summary>
		/// Shifts by 20 and clamps into 0..39: a raw count of -3 maps to 17, +25 would be 45 and is
		/// stored as 39, -25 as 0. Counts past either end are merged into the edge bucket, so those
		/// buckets mix several counts.
		/// </summary>
		public int NormalizeTrueCount( int nTrueCount)
		{
			// because the "internal" counting methods assume a high count of +1 for plus cards true count -20 is possible
			// because of course in a single deck we coulds have 20 plus cards and 20 minus cards and thus if -20 is stored into an array  peek
			// INDEX OutOfBoundsException will be thrown
			nTrueCount += nTrueCountOffest;

			// this stops an array out of bounds on acessing this array.. simple cheat method
			if (nTrueCount > 39)
				nTrueCount = 39;
			else if (nTrueCount < 0)
				nTrueCount = 0;

			return nTrueCount;
		}


		public void IncStandDataCount(int nTrueCount, 
		                               int nPlayerVal, 
		                               int nDealerVal, 
									   int nNumDecks,
									   int nWinnderCode,
									   bool bAceinHand) 
		{

			// normalize the true count
			nTrueCount = NormalizeTrueCount(nTrueCount);

			switch (nWinnderCode)
			{
				case 1:	// player wins
					if (bAceinHand) 
						nStandAceWinArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nStandWinArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

				case 2: // player losts
					if (bAceinHand) 
						nStandAceLostArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nStandLostArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

				case 3: // player Pushes, BlackJack=BlackJack
					if (bAceinHand) 
						nStandAcePushArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nStandPushArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

			}

			
			// The sum is incremented even when the winner code is not 1, 2 or 3, so win + loss +
			// push can be less than the sum and the three shares then add up to less than 1.
			if (bAceinHand) 
				nSumAceStandArray[nTrueCount,nPlayerVal,nDealerVal]++;
			else
				nSumStandArray[nTrueCount,nPlayerVal,nDealerVal]++;

			// Counts both stand and hit records, so it is the number of recorded outcomes, not
			// distinct hands, if one hand is recorded both ways.
			nHandCount++;

		}


		public void IncHitDataCount(int nTrueCount, 
									int nPlayerVal, 
									int nDealerVal, 
									int nNumDecks,
									int nWinnderCode,
									bool bAceinHand) 

		{

			// normalize the true count
			nTrueCount = NormalizeTrueCount(nTrueCount);

			// Same layout and rules as the stand tally; the only difference is which set of arrays
			// is incremented.
			switch (nWinnderCode)
			{
				case 1:	// player wins
					if (bAceinHand) 
						nHitAceWinArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nHitWinArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

				case 2: // player losts
					if (bAceinHand) 
						nHitAceLostArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nHitLostArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

				case 3: // player Pushes, BlackJack=BlackJack
					if (bAceinHand) 
						nHitAcePushArray[nTrueCount,nPlayerVal,nDealerVal]++;
					else
						nHitPushArray[nTrueCount,nPlayerVal,nDealerVal]++;
					break;

			}

			
			if (bAceinHand) 
				nSumAceHitArray[nTrueCount,nPlayerVal,nDealerVal]++;
			else
				nSumHitArray[nTrueCount,nPlayerVal,nDealerVal]++;
				
			nHandCount++;

		}

	} // end of SimulationClass Class
} // end of namespace
