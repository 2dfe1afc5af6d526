/*
 * Holds one set of blackjack table rules and player options as plain values: deck and split
 * counts, payout and dealer rules, and flags for sound, card-count display, exam mode and
 * licensing. Each field is read and written through its own Get/Set pair, and SetDefaults resets
 * every option except the licensed flag.
 */
namespace GameSettings
{
    /// <summary>
    /// Being a struct, it is copied on assignment or when passed by value, so a setter called on a
    /// copy leaves the original unchanged. default(sGS) has zero decks and splits and every flag
    /// false until SetDefaults or the constructor runs.
    /// </summary>
    public struct sGS
    {
        /// <summary>
        /// Stored exactly as given, because no setter or constructor checks the range, so zero or
        /// negative counts are kept.
        /// </summary>
        int nNumberofDecks;
        int nNumberofSplits;
        bool bDealerHitsSoft17;
        bool bBlackJackPays3to2;
        bool bAutoShuffler;
        bool bInsurancePays2to1;
        bool bDealerPeekAceOnly;
        bool bSoundOn;
        bool bShowCountCards;
        bool bExamMode;
        bool bLicensed;

        /// <summary>
        /// The parameter order differs from the field order, since the dealer-peek flag comes
        /// before the sound and insurance flags. Positional callers must follow this list, not the
        /// field list.
        /// </summary>
        public sGS(int nxNumberofDecks, int nxNumberofSplits, bool bxDealerHitsSoft17, bool bxBlackJackPays3to2, bool bxAutoShuffler, bool bxDealerPeekAceOnly, bool bxSoundOn, bool bxInsurancePays2to1, bool bxShowCountCards, bool bxExamMode, bool bxLicensed)
        {
            nNumberofDecks = nxNumberofDecks;
            nNumberofSplits = nxNumberofSplits;
            bDealerHitsSoft17 = bxDealerHitsSoft17;
            bBlackJackPays3to2 = bxBlackJackPays3to2;
            bAutoShuffler = bxAutoShuffler;
            bDealerPeekAceOnly = bxDealerPeekAceOnly;
            bSoundOn = bxSoundOn;
            bInsurancePays2to1 = bxInsurancePays2to1;
            bShowCountCards = bxShowCountCards;
            bExamMode = bxExamMode;
            bLicensed = bxLicensed;
        }
        /// <summary>
        /// Sets the table defaults, for example one deck, one split and 3:2 blackjack. bLicensed is
        /// not touched, so a licensed state survives a reset.
        /// </summary>
        public void SetDefaults()
        {
            SetNumberofDecks(1);
            SetNumberofSplits(1);
            SetDealerHitsSoft17(true);
            SetBlackJackPays3to2(true);
            SetAutoShuffler(false);
            SetDealerPeekAceOnly(true);
            SetSoundOn(true);
            SetInsurancePays2to1(true);
            SetShowCardCounting(true);
            SetExamMode(false);
        }

        public bool GetLicensedMode() { return bLicensed; }
        public void SetLicensedMode(bool bxLicensed) { bLicensed = bxLicensed; }
        public bool GetExamMode() { return bExamMode; }
        public void SetExamMode(bool bxExamMode) { bExamMode = bxExamMode; }

        public bool GetShowCardCounting() { return bShowCountCards; }
        public void SetShowCardCounting(bool bxShowCountCards) { bShowCountCards = bxShowCountCards; }

        public bool GetInsurancePays2to1() { return bInsurancePays2to1; }
        public void SetInsurancePays2to1(bool bxInsurancePays2to1) { bInsurancePays2to1 = bxInsurancePays2to1; }

        public int GetNumberofDecks() { return nNumberofDecks; }
        public int GetNumberofSplits() { return nNumberofSplits; }
        public bool GetDealerHitsSoft17() { return bDealerHitsSoft17; }
        public bool GetBlackJackPays3to2() { return bBlackJackPays3to2; }
        public bool GetAutoShuffler() { return bAutoShuffler; }
        public bool GetDealerPeekAceOnly() { return bDealerPeekAceOnly; }

        public void SetNumberofDecks(int nxNumberofDecks) { nNumberofDecks = nxNumberofDecks; }
        public void SetNumberofSplits(int nxNumberofSplits) { nNumberofSplits = nxNumberofSplits; }
        public void SetDealerHitsSoft17(bool bxDealerHitsSoft17) { bDealerHitsSoft17 = bxDealerHitsSoft17; }
        public void SetBlackJackPays3to2(bool bxBlackJackPays3to2) { bBlackJackPays3to2 = bxBlackJackPays3to2; }
        public void SetAutoShuffler(bool bxAutoShuffler) { bAutoShuffler = bxAutoShuffler; }
        public void SetDealerPeekAceOnly(bool bxDealerPeekAceOnly) { bDealerPeekAceOnly = bxDealerPeekAceOnly; }
        public void SetSoundOn(bool bxSoundOn) { bSoundOn = bxSoundOn; }
        public bool GetSoundOn() { return bSoundOn; }
    }
}
