namespace GameLib
{
	/// <summary>
	/// Result codes of GameMaster.FindWinner; Winner, ArtClass and VoiceClass read the same numbers.
	/// </summary>
	public enum eFindWinnerMessage
	{
		ePlayerWins = 1,
		ePlayerLost = 2,
		ePush = 3,
		eDealerWinsPlayerBust = 10,
		ePlayerWinsDealerBust = 11,
		ePlayerWinsBlackJack = 21,
		eDealerWinsBlackJack = 22
	}
}
