/*
 * A value-type bundle of blackjack table rules (deck count, split count, table minimum, payout and
 * dealer options) and presentation flags (sound, dealer talk, card-count display, exam mode,
 * licensing), exposed only through paired getters and setters. Values come in through the full
 * constructor or through SetDefaults, and no setter checks ranges. Because it is a struct, each
 * assignment or argument pass copies every field, so setters called on a copy leave the original
 * unchanged.
 */
namespace GameSettings
{
    /// <summary>
    /// A default(sGS) holds zero in every int field and false in every bool field, which differs
    /// from what SetDefaults produces.
    /// </summary>
    public struct sGS
    {
        private int nNumberofDecks;
        private int nNumberofSplits;
        private int nTableMin;
        private int nStandardGame;
        private bool bDealerHitsSoft17;
        private bool bBlackJackPays3to2;
        private bool bAutoShuffler;
        private bool bInsurancePays2to1;
        private bool bDealerPeekAceOnly;
        private bool bSoundOn;
        private bool bDealerTalkOn;
        private bool bShowCountCards;
        private bool bExamMode;
        private bool bLicensed;
        /// <summary>
        /// Positional callers must follow the parameter order, not the field order: the insurance
        /// flag comes after the dealer-talk flag here, although its field is declared before the
        /// dealer-peek field.
        /// </summary>
        public sGS(int nxNumberofDecks,int nxNumberofSplits,int nxTableMin,
        int nxStandardGame,bool bxDealerHitsSoft17,
        bool bxBlackJackPays3to2,bool bxAutoShuffler,
        bool bxDealerPeekAceOnly,bool bxSoundOn,bool bxDealerTalkOn,bool bxInsurancePays2to1,
        bool bxShowCountCards, bool bxExamMode, bool bxLicensed)
        {
            // This is a very important constructor because this must set all the values
            // for all game data. 
            nNumberofDecks = nxNumberofDecks;
            nNumberofSplits = nxNumberofSplits;
            nTableMin = nxTableMin;
            nStandardGame = nxStandardGame;
            bDealerHitsSoft17 = bxDealerHitsSoft17;
            bBlackJackPays3to2 = bxBlackJackPays3to2;
            bAutoShuffler = bxAutoShuffler;
            bDealerPeekAceOnly = bxDealerPeekAceOnly;
            bSoundOn = bxSoundOn;
            bDealerTalkOn = bxDealerTalkOn;
            bInsurancePays2to1 = bxInsurancePays2to1;
            bShowCountCards = bxShowCountCards;
            bExamMode = bxExamMode;
            bLicensed = bxLicensed;
        }

        /// <summary>
        /// Resets 13 of the 14 fields and leaves bLicensed untouched, so a licensed state survives
        /// a reset. Setting it through the setters means any future checks added to them also apply
        /// to the defaults.
        /// </summary>
        public void SetDefaults()
        {
            SetNumberofDecks(1);
            // Table minimum and standard game both go to 0; nothing in this struct gives 0 a
            // special meaning.
            SetTableMin(0);
            SetStandardGame(0);
            SetNumberofSplits(1);
            SetDealerHitsSoft17(true);
            SetBlackJackPays3to2(true);
            SetAutoShuffler(false);
            SetDealerPeekAceOnly(true);
            SetSoundOn(true);
            SetDealerTalkOn(true);
            SetInsurancePays2to1(true);
            SetShowCardCounting(true);
            SetExamMode(false);
        }

        /// <summary>
        /// bLicensed changes only through the constructor or SetLicensedMode, never through
        /// SetDefaults.
        /// </summary>
        public bool GetLicensedMode()
        {
            return bLicensed;
        }

        public void SetLicensedMode(bool bxLicensed)
        {
            bLicensed = bxLicensed;
        }

        public bool GetExamMode()
        {
            return bExamMode;
        }

        public void SetExamMode(bool bxExamMode)
        {
            bExamMode = bxExamMode;
        }

        public bool GetShowCardCounting()
        {
            return bShowCountCards;
        }

        /// <summary>
        /// The getter and setter say CardCounting while the field is bShowCountCards; both pairs
        /// use the same field.
        /// </summary>
        public void SetShowCardCounting(bool bxShowCountCards)
        {
            bShowCountCards = bxShowCountCards;
        }

        public bool GetInsurancePays2to1()
        {
            return bInsurancePays2to1;
        }

        public void SetInsurancePays2to1(bool bxInsurancePays2to1)
        {
            this.bInsurancePays2to1 = bxInsurancePays2to1;
        }

        public int GetNumberofDecks()
        {
            return nNumberofDecks;
        }

        public int GetNumberofSplits()
        {
            return nNumberofSplits;
        }

        public bool GetDealerHitsSoft17()
        {
            return bDealerHitsSoft17;
        }

        public bool GetBlackJackPays3to2()
        {
            return bBlackJackPays3to2;
        }

        public bool GetAutoShuffler()
        {
            return bAutoShuffler;
        }

        public bool GetDealerPeekAceOnly()
        {
            return bDealerPeekAceOnly;
        }
        public int GetTableMin()
        {
            return nTableMin;
        }
        public int GetStandardGame()
        {
            return nStandardGame;
        }

        /// <summary>
        /// Any int is stored as given, including zero or negative values.
        /// </summary>
        public void SetTableMin(int nxTableMin)
        {
            nTableMin = nxTableMin;
        }

        public void SetStandardGame(int nxStandardGame)
        {
            nStandardGame = nxStandardGame;
        }


        /// <summary>
        /// No range check: SetNumberofDecks(0) or a negative count is kept as it is, so readers of
        /// GetNumberofDecks must handle such values themselves.
        /// </summary>
        public void SetNumberofDecks(int nxNumberofDecks)
        {
            this.nNumberofDecks = nxNumberofDecks;
        }

        /// <summary>
        /// The split count is stored without limits; SetDefaults sets it to 1.
        /// </summary>
        public void SetNumberofSplits(int nxNumberofSplits)
        {
            this.nNumberofSplits = nxNumberofSplits;
        }

        public void SetDealerHitsSoft17(bool bxDealerHitsSoft17)
        {
            this.bDealerHitsSoft17 = bxDealerHitsSoft17;
        }

        public void SetBlackJackPays3to2(bool bxBlackJackPays3to2)
        {
            this.bBlackJackPays3to2 = bxBlackJackPays3to2;
        }

        public void SetAutoShuffler(bool bxAutoShuffler)
        {
            this.bAutoShuffler = bxAutoShuffler;
        }

        public void SetDealerPeekAceOnly(bool bxDealerPeekAceOnly)
        {
            this.bDealerPeekAceOnly = bxDealerPeekAceOnly;
        }

        /// <summary>
        /// Sound and dealer talk are separate flags, so either can be on while the other is off.
        /// </summary>
        public void SetSoundOn(bool bxSoundOn)
        {
            this.bSoundOn = bxSoundOn;
        }
        public bool GetSoundOn()
        {
            return bSoundOn;
        }

        public void SetDealerTalkOn(bool bxDealerTalkOn)
        {
            this.bDealerTalkOn = bxDealerTalkOn;
        }
        public bool GetDealerTalkOn()
        {
            return bDealerTalkOn;
        }
    }

}
