/*
 * Runs the main window of a blackjack trainer: it deals hands through the GameMaster engine (gm),
 * draws the table through ArtClass (lArt), and shows odds-weighted action buttons that highlight
 * the engine's suggested play. The constructor shows a modal settings dialog and builds the engine
 * and art layer from its result, and a 100 ms timer drives sounds and short-lived table images. A
 * round runs PlaceBet → NewHand/NextHand → Hit/Stand/DoubleDown/Split/Surrender → AllPlayersDone →
 * Winner, then the bet buttons return for the next PlaceBet. After almost every engine call,
 * OutputStartingCards refreshes all text, bars, card graphics and suggestions from gm. Each action
 * first records whether it matched the stored suggestion (g_nSuggest), and in exam mode also
 * scores it on the exam form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using GameLib;
using ArtLib;
using GarriVik;

namespace BlackJackTrainer
{
    /// <summary>
    /// Owns the engine, the art layer and the dialog forms for its whole life; all state that
    /// survives between clicks lives either in gm or in the few private fields below.
    /// </summary>
    public class BlackJackTrainer : System.Windows.Forms.Form
    {
        private const int nCHECK_DLR_BLACKJACK = 4000;
        //Public Variables
        public GameMaster gm;
        /// <summary>
        /// Settings chosen in the startup dialog; the exam-mode flag in it is rewritten from the
        /// exam menu.
        /// </summary>
        public GameSettings.sGS lsGS;
        public SettingsForm lSettingsForm;
        public Training_DLG lTrainingForm;
        public AboutForm lAboutForm;
        public ExamForm lExamForm;
        /// <summary>
        /// Drawing layer; OnPaint hands all table painting to it, so any state change meant to show
        /// must be followed by Invalidate.
        /// </summary>
        public ArtLib.ArtClass lArt;
        public HighScoreForm lHighScoreForm;
        private System.ComponentModel.IContainer components;
        //Private Variables
        private System.Windows.Forms.Button btMultiSplitDeck;
        private System.Windows.Forms.Button btWinner;
        private System.Windows.Forms.Button btNewHand;
        private System.Windows.Forms.Button btNextHand;

        private System.Windows.Forms.ListBox lbOutput;
        private System.Windows.Forms.TextBox tbCurrentDecks;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPlayerBank;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbStartingBet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCurrentBet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbDealerPeekAceOnly;
        private System.Windows.Forms.CheckBox cbSoft17;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbCurrentHandsCount;
        private WinTieLossControl.WinTieLossControl HitwtlCtrl;
        private WinTieLossControl.WinTieLossControl StandwtlCtrl;
        private System.Windows.Forms.Button btAHIt;
        private System.Windows.Forms.Button btAStand;
        private System.Windows.Forms.Button btADouble;
        private System.Windows.Forms.Button btASplit;
        private System.Windows.Forms.Button btASurrender;
        private WinTieLossControl.WinTieLossControl DoublewtlCtrl;
        private WinTieLossControl.WinTieLossControl SplitwtlCtrl;
        private WinTieLossControl.WinTieLossControl SurrenderwtlCtrl;
        private System.Windows.Forms.ProgressBar pbDeckPosition;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btARaiseBet;
        private System.Windows.Forms.Button btALowerBet;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbCardCount;
        private WinTieLossControl.WinTieLossControl ctrlwtlCardCount;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btPlaceBet;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trainingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stage1HitOrStandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stage2HitOrDoubleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stage3AceHandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stage4SplittingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableTraiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instructionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleSoundsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toggleShowCardCountingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runExamToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbHandCardCount;
        private System.Windows.Forms.ToolStripMenuItem highScoresToolStripMenuItem;
        private System.Windows.Forms.Button btTest;
        //Private attributes
        private int nMAX_PLAYERS;
        /// <summary>
        /// Timer ticks left before the dealer-blackjack check image is hidden; 0 means no countdown
        /// is running.
        /// </summary>
        private int nART_COUNT_DOWN;
        /// <summary>
        /// When true, the action buttons show no suggestion or odds and every decision is scored on
        /// lExamForm.
        /// </summary>
        private bool bEXAM_MODE;
        /// <summary>
        /// Licensing flag read once at startup; later feature checks ask gm.GetLicensedMode
        /// instead.
        /// </summary>
        private bool bLic;
        /// <summary>
        /// Code of the engine's last suggested action (1 stand, 2 hit, 3 blackjack, 4 double, 5
        /// double ace, 6 split, 7 surrender, as the switch in UpdateSuggestButtons labels them);
        /// each action handler compares against it before acting.
        /// </summary>
        private int g_nSuggest;
        /// <summary>
        /// Percentage (0–100 scale) attached to the last suggestion and passed to gm with each
        /// decision.
        /// </summary>
        private double g_dSuggestPerc;

        /// <summary>
        /// Standard designer disposal: releases the component container that owns timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring; the Raise/Lower buttons share positions with
        /// Double/Surrender and PLACE BET overlaps Hit/Stand, so the code keeps only one of those
        /// groups visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlackJackTrainer));
            this.btMultiSplitDeck = new System.Windows.Forms.Button();
            this.btWinner = new System.Windows.Forms.Button();
            this.btNewHand = new System.Windows.Forms.Button();
            this.btNextHand = new System.Windows.Forms.Button();
            this.lbOutput = new System.Windows.Forms.ListBox();
            this.tbCurrentDecks = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPlayerBank = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbStartingBet = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCurrentBet = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbDealerPeekAceOnly = new System.Windows.Forms.CheckBox();
            this.cbSoft17 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCurrentHandsCount = new System.Windows.Forms.TextBox();
            this.btAHIt = new System.Windows.Forms.Button();
            this.btAStand = new System.Windows.Forms.Button();
            this.btADouble = new System.Windows.Forms.Button();
            this.btASplit = new System.Windows.Forms.Button();
            this.btASurrender = new System.Windows.Forms.Button();
            this.pbDeckPosition = new System.Windows.Forms.ProgressBar();
            this.label8 = new System.Windows.Forms.Label();
            this.btARaiseBet = new System.Windows.Forms.Button();
            this.btALowerBet = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCardCount = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btPlaceBet = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleSoundsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleShowCardCountingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trainingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stage1HitOrStandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stage2HitOrDoubleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stage3AceHandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stage4SplittingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableTraiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runExamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highScoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.tbHandCardCount = new System.Windows.Forms.TextBox();
            this.btTest = new System.Windows.Forms.Button();
            this.ctrlwtlCardCount = new WinTieLossControl.WinTieLossControl();
            this.SurrenderwtlCtrl = new WinTieLossControl.WinTieLossControl();
            this.SplitwtlCtrl = new WinTieLossControl.WinTieLossControl();
            this.DoublewtlCtrl = new WinTieLossControl.WinTieLossControl();
            this.StandwtlCtrl = new WinTieLossControl.WinTieLossControl();
            this.HitwtlCtrl = new WinTieLossControl.WinTieLossControl();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btMultiSplitDeck
            // 
            this.btMultiSplitDeck.Location = new System.Drawing.Point(483, 244);
            this.btMultiSplitDeck.Name = "btMultiSplitDeck";
            this.btMultiSplitDeck.Size = new System.Drawing.Size(91, 26);
            this.btMultiSplitDeck.TabIndex = 26;
            this.btMultiSplitDeck.Text = "MultiSplitDeck";
            this.btMultiSplitDeck.UseVisualStyleBackColor = true;
            this.btMultiSplitDeck.Visible = false;
            this.btMultiSplitDeck.Click += new System.EventHandler(this.btMultiSplitDeck_Click);
            // 
            // btWinner
            // 
            this.btWinner.Location = new System.Drawing.Point(87, 447);
            this.btWinner.Name = "btWinner";
            this.btWinner.Size = new System.Drawing.Size(75, 26);
            this.btWinner.TabIndex = 25;
            this.btWinner.Text = "Winner";
            this.btWinner.UseVisualStyleBackColor = true;
            this.btWinner.Visible = false;
            this.btWinner.Click += new System.EventHandler(this.btWinner_Click);
            // 
            // btNewHand
            // 
            this.btNewHand.Location = new System.Drawing.Point(168, 447);
            this.btNewHand.Name = "btNewHand";
            this.btNewHand.Size = new System.Drawing.Size(75, 26);
            this.btNewHand.TabIndex = 19;
            this.btNewHand.Text = "NewHand";
            this.btNewHand.UseVisualStyleBackColor = true;
            this.btNewHand.Visible = false;
            this.btNewHand.Click += new System.EventHandler(this.btNewHand_Click);
            // 
            // btNextHand
            // 
            this.btNextHand.Location = new System.Drawing.Point(7, 447);
            this.btNextHand.Name = "btNextHand";
            this.btNextHand.Size = new System.Drawing.Size(75, 26);
            this.btNextHand.TabIndex = 18;
            this.btNextHand.Text = "NextHand";
            this.btNextHand.UseVisualStyleBackColor = true;
            this.btNextHand.Visible = false;
            this.btNextHand.Click += new System.EventHandler(this.btNextHand_Click);
            // 
            // lbOutput
            // 
            this.lbOutput.FormattingEnabled = true;
            this.lbOutput.Location = new System.Drawing.Point(298, 36);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(222, 108);
            this.lbOutput.TabIndex = 29;
            this.lbOutput.Visible = false;
            // 
            // tbCurrentDecks
            // 
            this.tbCurrentDecks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentDecks.Location = new System.Drawing.Point(729, 224);
            this.tbCurrentDecks.Name = "tbCurrentDecks";
            this.tbCurrentDecks.Size = new System.Drawing.Size(62, 29);
            this.tbCurrentDecks.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Green;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(730, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 24);
            this.label6.TabIndex = 36;
            this.label6.Text = "Decks";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.ForestGreen;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(5, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 24);
            this.label4.TabIndex = 35;
            this.label4.Text = "Player Bank";
            // 
            // tbPlayerBank
            // 
            this.tbPlayerBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlayerBank.Location = new System.Drawing.Point(5, 171);
            this.tbPlayerBank.Name = "tbPlayerBank";
            this.tbPlayerBank.Size = new System.Drawing.Size(104, 29);
            this.tbPlayerBank.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.ForestGreen;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(5, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 33;
            this.label3.Text = "Starting Bet";
            // 
            // tbStartingBet
            // 
            this.tbStartingBet.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStartingBet.Location = new System.Drawing.Point(5, 53);
            this.tbStartingBet.Name = "tbStartingBet";
            this.tbStartingBet.Size = new System.Drawing.Size(104, 29);
            this.tbStartingBet.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.ForestGreen;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(5, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 24);
            this.label2.TabIndex = 31;
            this.label2.Text = "Current Bet";
            // 
            // tbCurrentBet
            // 
            this.tbCurrentBet.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentBet.Location = new System.Drawing.Point(5, 112);
            this.tbCurrentBet.Name = "tbCurrentBet";
            this.tbCurrentBet.Size = new System.Drawing.Size(104, 29);
            this.tbCurrentBet.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(491, 338);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Dealer checks on 10\'s & Ace";
            this.label7.Visible = false;
            // 
            // cbDealerPeekAceOnly
            // 
            this.cbDealerPeekAceOnly.AutoSize = true;
            this.cbDealerPeekAceOnly.Location = new System.Drawing.Point(480, 309);
            this.cbDealerPeekAceOnly.Name = "cbDealerPeekAceOnly";
            this.cbDealerPeekAceOnly.Size = new System.Drawing.Size(149, 17);
            this.cbDealerPeekAceOnly.TabIndex = 41;
            this.cbDealerPeekAceOnly.Text = "Dealer Peeks on Ace only";
            this.cbDealerPeekAceOnly.UseVisualStyleBackColor = true;
            this.cbDealerPeekAceOnly.Visible = false;
            // 
            // cbSoft17
            // 
            this.cbSoft17.AutoSize = true;
            this.cbSoft17.Location = new System.Drawing.Point(480, 286);
            this.cbSoft17.Name = "cbSoft17";
            this.cbSoft17.Size = new System.Drawing.Size(115, 17);
            this.cbSoft17.TabIndex = 40;
            this.cbSoft17.Text = "Dealer Hits Soft 17";
            this.cbSoft17.UseVisualStyleBackColor = true;
            this.cbSoft17.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(480, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "DataSetHandsCounter";
            this.label5.Visible = false;
            // 
            // tbCurrentHandsCount
            // 
            this.tbCurrentHandsCount.Location = new System.Drawing.Point(411, 109);
            this.tbCurrentHandsCount.Name = "tbCurrentHandsCount";
            this.tbCurrentHandsCount.Size = new System.Drawing.Size(109, 20);
            this.tbCurrentHandsCount.TabIndex = 38;
            this.tbCurrentHandsCount.Visible = false;
            // 
            // btAHIt
            // 
            this.btAHIt.BackColor = System.Drawing.SystemColors.Control;
            this.btAHIt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAHIt.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btAHIt.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAHIt.Location = new System.Drawing.Point(12, 476);
            this.btAHIt.Name = "btAHIt";
            this.btAHIt.Size = new System.Drawing.Size(150, 63);
            this.btAHIt.TabIndex = 52;
            this.btAHIt.Text = "HIT";
            this.btAHIt.UseVisualStyleBackColor = false;
            this.btAHIt.Click += new System.EventHandler(this.btAHIt_Click);
            // 
            // btAStand
            // 
            this.btAStand.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAStand.Location = new System.Drawing.Point(169, 476);
            this.btAStand.Name = "btAStand";
            this.btAStand.Size = new System.Drawing.Size(150, 63);
            this.btAStand.TabIndex = 54;
            this.btAStand.Text = "STAND";
            this.btAStand.UseVisualStyleBackColor = true;
            this.btAStand.Click += new System.EventHandler(this.btAStand_Click);
            // 
            // btADouble
            // 
            this.btADouble.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btADouble.Location = new System.Drawing.Point(326, 476);
            this.btADouble.Name = "btADouble";
            this.btADouble.Size = new System.Drawing.Size(150, 63);
            this.btADouble.TabIndex = 55;
            this.btADouble.Text = "DOUBLE";
            this.btADouble.UseVisualStyleBackColor = true;
            this.btADouble.Click += new System.EventHandler(this.btADouble_Click);
            // 
            // btASplit
            // 
            this.btASplit.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btASplit.Location = new System.Drawing.Point(640, 476);
            this.btASplit.Name = "btASplit";
            this.btASplit.Size = new System.Drawing.Size(150, 63);
            this.btASplit.TabIndex = 56;
            this.btASplit.Text = "SPLIT";
            this.btASplit.UseVisualStyleBackColor = true;
            this.btASplit.Click += new System.EventHandler(this.btASplit_Click);
            // 
            // btASurrender
            // 
            this.btASurrender.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btASurrender.Location = new System.Drawing.Point(483, 476);
            this.btASurrender.Name = "btASurrender";
            this.btASurrender.Size = new System.Drawing.Size(150, 63);
            this.btASurrender.TabIndex = 57;
            this.btASurrender.Text = "SURRENDER";
            this.btASurrender.UseVisualStyleBackColor = true;
            this.btASurrender.Click += new System.EventHandler(this.btASurrender_Click);
            // 
            // pbDeckPosition
            // 
            this.pbDeckPosition.Location = new System.Drawing.Point(673, 171);
            this.pbDeckPosition.Name = "pbDeckPosition";
            this.pbDeckPosition.Size = new System.Drawing.Size(119, 26);
            this.pbDeckPosition.TabIndex = 61;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Green;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(673, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 24);
            this.label8.TabIndex = 62;
            this.label8.Text = "Deck Position";
            // 
            // btARaiseBet
            // 
            this.btARaiseBet.BackColor = System.Drawing.Color.White;
            this.btARaiseBet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btARaiseBet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btARaiseBet.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btARaiseBet.Location = new System.Drawing.Point(326, 476);
            this.btARaiseBet.Name = "btARaiseBet";
            this.btARaiseBet.Size = new System.Drawing.Size(150, 63);
            this.btARaiseBet.TabIndex = 63;
            this.btARaiseBet.Text = "RAISE";
            this.btARaiseBet.UseVisualStyleBackColor = false;
            this.btARaiseBet.Click += new System.EventHandler(this.btARaiseBet_Click);
            // 
            // btALowerBet
            // 
            this.btALowerBet.BackColor = System.Drawing.SystemColors.Control;
            this.btALowerBet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btALowerBet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btALowerBet.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btALowerBet.Location = new System.Drawing.Point(483, 476);
            this.btALowerBet.Name = "btALowerBet";
            this.btALowerBet.Size = new System.Drawing.Size(150, 63);
            this.btALowerBet.TabIndex = 64;
            this.btALowerBet.Text = "LOWER";
            this.btALowerBet.UseVisualStyleBackColor = false;
            this.btALowerBet.Click += new System.EventHandler(this.btALowerBet_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Green;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(560, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(182, 24);
            this.label9.TabIndex = 66;
            this.label9.Text = "Running Card Count";
            // 
            // tbCardCount
            // 
            this.tbCardCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCardCount.Location = new System.Drawing.Point(748, 27);
            this.tbCardCount.Name = "tbCardCount";
            this.tbCardCount.Size = new System.Drawing.Size(44, 26);
            this.tbCardCount.TabIndex = 65;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btPlaceBet
            // 
            this.btPlaceBet.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPlaceBet.Location = new System.Drawing.Point(90, 476);
            this.btPlaceBet.Name = "btPlaceBet";
            this.btPlaceBet.Size = new System.Drawing.Size(150, 63);
            this.btPlaceBet.TabIndex = 68;
            this.btPlaceBet.Text = "PLACE BET";
            this.btPlaceBet.UseVisualStyleBackColor = true;
            this.btPlaceBet.Click += new System.EventHandler(this.btPlaceBet_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Green;
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.trainingToolStripMenuItem,
            this.highScoresToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(796, 24);
            this.menuStrip1.TabIndex = 69;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleSoundsToolStripMenuItem1,
            this.toggleShowCardCountingToolStripMenuItem});
            this.settingsToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // toggleSoundsToolStripMenuItem1
            // 
            this.toggleSoundsToolStripMenuItem1.Name = "toggleSoundsToolStripMenuItem1";
            this.toggleSoundsToolStripMenuItem1.Size = new System.Drawing.Size(232, 22);
            this.toggleSoundsToolStripMenuItem1.Text = "Toggle Sounds";
            this.toggleSoundsToolStripMenuItem1.Click += new System.EventHandler(this.toggleSoundsToolStripMenuItem1_Click);
            // 
            // toggleShowCardCountingToolStripMenuItem
            // 
            this.toggleShowCardCountingToolStripMenuItem.Name = "toggleShowCardCountingToolStripMenuItem";
            this.toggleShowCardCountingToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.toggleShowCardCountingToolStripMenuItem.Text = "Toggle Card Counting";
            this.toggleShowCardCountingToolStripMenuItem.Click += new System.EventHandler(this.toggleShowCardCountingToolStripMenuItem_Click);
            // 
            // trainingToolStripMenuItem
            // 
            this.trainingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instructionsToolStripMenuItem,
            this.stage1HitOrStandToolStripMenuItem,
            this.stage2HitOrDoubleToolStripMenuItem,
            this.stage3AceHandsToolStripMenuItem,
            this.stage4SplittingToolStripMenuItem,
            this.disableTraiToolStripMenuItem,
            this.runExamToolStripMenuItem});
            this.trainingToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trainingToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.trainingToolStripMenuItem.Name = "trainingToolStripMenuItem";
            this.trainingToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.trainingToolStripMenuItem.Text = "Training";
            // 
            // instructionsToolStripMenuItem
            // 
            this.instructionsToolStripMenuItem.Name = "instructionsToolStripMenuItem";
            this.instructionsToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.instructionsToolStripMenuItem.Text = "Instructions";
            this.instructionsToolStripMenuItem.Click += new System.EventHandler(this.instructionsToolStripMenuItem_Click);
            // 
            // stage1HitOrStandToolStripMenuItem
            // 
            this.stage1HitOrStandToolStripMenuItem.Name = "stage1HitOrStandToolStripMenuItem";
            this.stage1HitOrStandToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.stage1HitOrStandToolStripMenuItem.Text = "Stage1: Hit or Stand";
            this.stage1HitOrStandToolStripMenuItem.Click += new System.EventHandler(this.stage1HitOrStandToolStripMenuItem_Click);
            // 
            // stage2HitOrDoubleToolStripMenuItem
            // 
            this.stage2HitOrDoubleToolStripMenuItem.Name = "stage2HitOrDoubleToolStripMenuItem";
            this.stage2HitOrDoubleToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.stage2HitOrDoubleToolStripMenuItem.Text = "Stage2: Hit or Double";
            this.stage2HitOrDoubleToolStripMenuItem.Click += new System.EventHandler(this.stage2HitOrDoubleToolStripMenuItem_Click);
            // 
            // stage3AceHandsToolStripMenuItem
            // 
            this.stage3AceHandsToolStripMenuItem.Name = "stage3AceHandsToolStripMenuItem";
            this.stage3AceHandsToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.stage3AceHandsToolStripMenuItem.Text = "Stage3: Ace hands";
            this.stage3AceHandsToolStripMenuItem.Click += new System.EventHandler(this.stage3AceHandsToolStripMenuItem_Click);
            // 
            // stage4SplittingToolStripMenuItem
            // 
            this.stage4SplittingToolStripMenuItem.Name = "stage4SplittingToolStripMenuItem";
            this.stage4SplittingToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.stage4SplittingToolStripMenuItem.Text = "Stage4: Splitting";
            this.stage4SplittingToolStripMenuItem.Click += new System.EventHandler(this.stage4SplittingToolStripMenuItem_Click);
            // 
            // disableTraiToolStripMenuItem
            // 
            this.disableTraiToolStripMenuItem.Name = "disableTraiToolStripMenuItem";
            this.disableTraiToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.disableTraiToolStripMenuItem.Text = "Disable Training";
            this.disableTraiToolStripMenuItem.Click += new System.EventHandler(this.disableTraiToolStripMenuItem_Click);
            // 
            // runExamToolStripMenuItem
            // 
            this.runExamToolStripMenuItem.Name = "runExamToolStripMenuItem";
            this.runExamToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.runExamToolStripMenuItem.Text = "Exam Menu";
            this.runExamToolStripMenuItem.Click += new System.EventHandler(this.runExamToolStripMenuItem_Click);
            // 
            // highScoresToolStripMenuItem
            // 
            this.highScoresToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highScoresToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.highScoresToolStripMenuItem.Name = "highScoresToolStripMenuItem";
            this.highScoresToolStripMenuItem.Size = new System.Drawing.Size(101, 20);
            this.highScoresToolStripMenuItem.Text = "HighScores";
            this.highScoresToolStripMenuItem.Click += new System.EventHandler(this.highScoresToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Green;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(638, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 24);
            this.label1.TabIndex = 71;
            this.label1.Text = "Card Count";
            // 
            // tbHandCardCount
            // 
            this.tbHandCardCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHandCardCount.Location = new System.Drawing.Point(748, 85);
            this.tbHandCardCount.Name = "tbHandCardCount";
            this.tbHandCardCount.Size = new System.Drawing.Size(44, 26);
            this.tbHandCardCount.TabIndex = 70;
            // 
            // btTest
            // 
            this.btTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTest.Location = new System.Drawing.Point(659, 387);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(125, 67);
            this.btTest.TabIndex = 72;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Visible = false;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // ctrlwtlCardCount
            // 
            this.ctrlwtlCardCount.Location = new System.Drawing.Point(642, 58);
            this.ctrlwtlCardCount.LossVal = 0;
            this.ctrlwtlCardCount.Maximum = 100;
            this.ctrlwtlCardCount.Minimum = 0;
            this.ctrlwtlCardCount.Name = "ctrlwtlCardCount";
            this.ctrlwtlCardCount.Size = new System.Drawing.Size(150, 23);
            this.ctrlwtlCardCount.TabIndex = 67;
            this.ctrlwtlCardCount.TieVal = 0;
            this.ctrlwtlCardCount.WinVal = 0;
            // 
            // SurrenderwtlCtrl
            // 
            this.SurrenderwtlCtrl.Location = new System.Drawing.Point(483, 542);
            this.SurrenderwtlCtrl.LossVal = 0;
            this.SurrenderwtlCtrl.Maximum = 100;
            this.SurrenderwtlCtrl.Minimum = 0;
            this.SurrenderwtlCtrl.Name = "SurrenderwtlCtrl";
            this.SurrenderwtlCtrl.Size = new System.Drawing.Size(150, 23);
            this.SurrenderwtlCtrl.TabIndex = 60;
            this.SurrenderwtlCtrl.TieVal = 0;
            this.SurrenderwtlCtrl.WinVal = 0;
            // 
            // SplitwtlCtrl
            // 
            this.SplitwtlCtrl.Location = new System.Drawing.Point(640, 542);
            this.SplitwtlCtrl.LossVal = 0;
            this.SplitwtlCtrl.Maximum = 100;
            this.SplitwtlCtrl.Minimum = 0;
            this.SplitwtlCtrl.Name = "SplitwtlCtrl";
            this.SplitwtlCtrl.Size = new System.Drawing.Size(150, 23);
            this.SplitwtlCtrl.TabIndex = 59;
            this.SplitwtlCtrl.TieVal = 0;
            this.SplitwtlCtrl.WinVal = 0;
            // 
            // DoublewtlCtrl
            // 
            this.DoublewtlCtrl.Location = new System.Drawing.Point(326, 542);
            this.DoublewtlCtrl.LossVal = 0;
            this.DoublewtlCtrl.Maximum = 100;
            this.DoublewtlCtrl.Minimum = 0;
            this.DoublewtlCtrl.Name = "DoublewtlCtrl";
            this.DoublewtlCtrl.Size = new System.Drawing.Size(150, 23);
            this.DoublewtlCtrl.TabIndex = 58;
            this.DoublewtlCtrl.TieVal = 0;
            this.DoublewtlCtrl.WinVal = 0;
            // 
            // StandwtlCtrl
            // 
            this.StandwtlCtrl.Location = new System.Drawing.Point(169, 542);
            this.StandwtlCtrl.LossVal = 0;
            this.StandwtlCtrl.Maximum = 100;
            this.StandwtlCtrl.Minimum = 0;
            this.StandwtlCtrl.Name = "StandwtlCtrl";
            this.StandwtlCtrl.Size = new System.Drawing.Size(150, 23);
            this.StandwtlCtrl.TabIndex = 48;
            this.StandwtlCtrl.TieVal = 0;
            this.StandwtlCtrl.WinVal = 0;
            // 
            // HitwtlCtrl
            // 
            this.HitwtlCtrl.Location = new System.Drawing.Point(12, 542);
            this.HitwtlCtrl.LossVal = 0;
            this.HitwtlCtrl.Maximum = 100;
            this.HitwtlCtrl.Minimum = 0;
            this.HitwtlCtrl.Name = "HitwtlCtrl";
            this.HitwtlCtrl.Size = new System.Drawing.Size(150, 23);
            this.HitwtlCtrl.TabIndex = 46;
            this.HitwtlCtrl.TieVal = 0;
            this.HitwtlCtrl.WinVal = 0;
            // 
            // BlackJackTrainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BlackJackTrainer.Properties.Resources.BJTable3;
            this.ClientSize = new System.Drawing.Size(796, 568);
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbHandCardCount);
            this.Controls.Add(this.btPlaceBet);
            this.Controls.Add(this.ctrlwtlCardCount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbCardCount);
            this.Controls.Add(this.btALowerBet);
            this.Controls.Add(this.btARaiseBet);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pbDeckPosition);
            this.Controls.Add(this.SurrenderwtlCtrl);
            this.Controls.Add(this.SplitwtlCtrl);
            this.Controls.Add(this.DoublewtlCtrl);
            this.Controls.Add(this.btASurrender);
            this.Controls.Add(this.btASplit);
            this.Controls.Add(this.btADouble);
            this.Controls.Add(this.btAStand);
            this.Controls.Add(this.btAHIt);
            this.Controls.Add(this.StandwtlCtrl);
            this.Controls.Add(this.HitwtlCtrl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbDealerPeekAceOnly);
            this.Controls.Add(this.cbSoft17);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbCurrentHandsCount);
            this.Controls.Add(this.tbCurrentDecks);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPlayerBank);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbStartingBet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCurrentBet);
            this.Controls.Add(this.lbOutput);
            this.Controls.Add(this.btMultiSplitDeck);
            this.Controls.Add(this.btWinner);
            this.Controls.Add(this.btNewHand);
            this.Controls.Add(this.btNextHand);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "BlackJackTrainer";
            this.Text = "BlackJack Master";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //Public methods
        public BlackJackTrainer()
        {
            // Controls must exist before anything below touches them, since ToggleButtons and
            // OutputStartingCards write to them.
            InitializeComponent();

            //Create sub forms
            lSettingsForm = new SettingsForm();
            // Sub-forms are created once and reused; each is shown modally from a menu handler.
            lTrainingForm = new Training_DLG();
            lAboutForm = new AboutForm();
            lExamForm = new ExamForm();
            lHighScoreForm = new HighScoreForm();
            //Set Defaults GAME SETTINGS
            lSettingsForm.SetBJDefaults();

            //Show settings form
            lSettingsForm.ShowDialog();
            // ShowDialog blocks, so the engine is built only after the user has closed the
            // settings dialog.
            lsGS = lSettingsForm.sflsGS;
            // Create main game engine using settings

            nMAX_PLAYERS = lsGS.GetNumberofSplits() + 2;
            // Player slots run from 1 to nMAX_PLAYERS - 1 in OutputStartingCards, with slot 0 left
            // for the dealer; with 3 splits allowed, nMAX_PLAYERS is 5 and slots 1–4 are shown.
            gm = new GameMaster(lsGS);

            //Create Graphics engine
            lArt = new ArtClass(gm.GetArtRegistryPaths(), lsGS.GetShowCardCounting());
            // Passes the three table rules to the art layer.
            lArt.SetTableTiles(lsGS.GetBlackJackPays3to2(), lsGS.GetDealerHitsSoft17(), lsGS.GetInsurancePays2to1());
            // Gives the training dialog its button background (image index 5) and the value
            // gm.GetClick_Low() returns.
            lTrainingForm.SetMenuButton(lArt.GetButtonToBackgroundImage(5), gm.GetClick_Low());
            // Turns double buffering on and sets the bet button backgrounds; both need lArt, so
            // they must run after it is created.
            SetDoubleBuffering();
            SetBetButtonImages();

            // Exam mode starts from the saved settings and can later be changed through the exam
            // menu.
            bEXAM_MODE = lsGS.GetExamMode();

            //Get license mode
            bLic = lsGS.GetLicensedMode();
            // An unlicensed run starts with card-count display off in the art layer; the menu
            // toggle is also gated by BlockFeatureifUnLic.
            if (!bLic)
            {
                lArt.DisableShowCardCounting();
            }
            // Each 100 ms tick plays queued sounds and advances nART_COUNT_DOWN; see timer1_Tick.
            timer1.Interval = 100;
            timer1.Enabled = true;

            //Hide buttons untill new hand is clicked
            ToggleButtons(false);

            //Output Starting cards
            OutputStartingCards();

        }//End BlackJackTrainer

        //private Methods
        private void SetDoubleBuffering()
        {   //Enable double buffered painting
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes WinForms paint into an
            // off-screen buffer in WM_PAINT only, which removes flicker when lArt redraws the
            // whole table on each Invalidate.
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer, true);

        }//End SetDoubleBuffering
        /// <summary>
        /// Every visual change goes through here: handlers change lArt state and call Invalidate,
        /// and lArt redraws the whole table onto the form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //Redraw all images
            Graphics gra = e.Graphics;
            lArt.RepaintGraphics(gra);

        }//End OnPaint
        /// <summary>
        /// Reached only from the hidden NextHand debug button; normal play goes through PlaceBet.
        /// </summary>
        private void btNextHand_Click(object sender, EventArgs e)
        {
            NextHand();

        }//End btNextHand_Click
        /// <summary>
        /// Deals a hand while keeping the engine's hand counter, so hand numbering continues;
        /// NewHand is the same flow but restarts the counter.
        /// </summary>
        private void NextHand()
        {//Play the next hand using existing dataset
            // Clears the previous hand's drop-card state and table images before gm deals, so old
            // cards are not drawn over the new ones.
            gm.resetPlayDropCard();
            lArt.ShowActionTile(false);
            //Clear graphics
            lArt.ResetCardDisplay();
            //Inc hand count
            gm.IncHandCount();

            //Play New Hand, dataset random
            gm.RunNextHand2();

            //If baseline setting is used only output starting cards, otherwise output all the cards from all the hands
            OutputStartingCards();
            // Insurance is offered before the dealer peek, so the player decides without knowing
            // whether the dealer has blackjack.
            OfferInsurance();

            // When the dealer's hand can be peeked, the check image shows for 6 ticks (about 600
            // ms); if the dealer has blackjack, the round ends at once through the automatic
            // Stand, which the exam does not score.
            if (gm.IsaDealerPeekableHand())
            {
                // Starts the countdown that timer1_Tick uses to hide the check image again.
                CheckDlrCountdown(6);
                //Peek for dealer ace
                if (gm.DealerPeekAce())
                {
                    ToggleButtons(false);
                    Stand(false);
                    return;
                }
            }
            //Check for BLACKJACK
            if (gm.CheckForBlackJack(1))
            {
                ToggleButtons(false);
                Stand(false);
                return;
            }

            //Show Buttons
            ToggleButtons(true);

            //Check if hand is splittable, hide/show
            CheckifHandSplittable();
            //Update GRaphics, read from gm
            UpdateGraphics();
        }//End NextHand
        /// <summary>
        /// Also wired to a hidden debug button; PlaceBet calls NewHand only when the hand count is
        /// 0.
        /// </summary>
        private void btNewHand_Click(object sender, EventArgs e)
        {
            NewHand();
        }//End NewHand_Click
        /// <summary>
        /// Starts play from a fresh hand counter: ResetHandCount then IncHandCount leaves the count
        /// at 1, so every later PlaceBet goes to NextHand.
        /// </summary>
        private void NewHand()
        {
            //Reset player card selection defaults
            gm.resetPlayDropCard();
            // Same reset and peek sequence as NextHand; only the counter reset and the RunNewHand
            // call differ.
            lArt.ShowActionTile(false);
            //Clear graphics
            lArt.ResetCardDisplay();
            //Start Hand Counter
            gm.ResetHandCount();
            gm.IncHandCount();

            //Play New Hand, dataset random New
            gm.RunNewHand();
            //If baseline setting is used only output starting cards, otherwise output all the cards from all the hands
            OutputStartingCards();
            // Same order as NextHand: insurance, then peek, then the player blackjack check on
            // slot 1, then the action buttons.
            OfferInsurance();

            if (gm.IsaDealerPeekableHand())
            {
                CheckDlrCountdown(6);
                //Peek for dealer ace
                if (gm.DealerPeekAce())
                {

                    ToggleButtons(false);
                    Stand(false);
                    return;
                }
            }
            //Check for BLACKJACK
            if (gm.CheckForBlackJack(1))
            {
                ToggleButtons(false);
                Stand(false);
                return;
            }

            //Show Buttons
            ToggleButtons(true);

            //Check if hand is splittable, hide/show
            CheckifHandSplittable();
            //Update GRaphics, read from gm
            UpdateGraphics();
        }//End NewHand

        /// <summary>
        /// Copies every hand's cards from gm into lArt and records the highest occupied slot so the
        /// art layer knows how many hands to lay out.
        /// </summary>
        private void UpdateGraphics()
        {
            // Buffers hold up to 16 cards per hand; a card value of 255 marks the end of the hand.
            int[] nPlayerCards = new int[16];
            int[] nPlayerSuites = new int[16];
            int nPlayersinHand = 0;
            // The current hand and split flag go to every SetCards call so lArt can mark the hand
            // being played.
            int nCurrentHand = gm.GetCurrentHand();
            bool bPlayingSplitHands = gm.GetPlayingSplitHands();
            //GetPlayer cards get the current player card count and the visibility of the cards also

            for (int nPlayer = 0; nPlayer < 6; nPlayer++)// means 6 hands
            {
                // Fixed loop over six slots, independent of nMAX_PLAYERS; a slot whose first card
                // is 255 leaves the inner loop at once and draws nothing.
                gm.GetPlayerCards(nPlayer, ref nPlayerCards, ref nPlayerSuites);

                // nPlayersinHand ends as the last slot whose first card is not 255; with the
                // dealer in 0 and one split hand in 2, it becomes 2.
                for (int i = 0; i < 16; i++)// means ONE card in a players hand
                {
                    //Get the number of hands dealt
                    if (255 != nPlayerCards[0])
                        nPlayersinHand = nPlayer;
                    //if card == null then we are at the end of the hand
                    if (255 == nPlayerCards[i])
                        break;
                    //Only show dealers first card - Art class
                    lArt.SetCards(nPlayer, i, nPlayerCards[i], nPlayerSuites[i], true, nCurrentHand, bPlayingSplitHands);
                }//end for.. i
            }//end for.. nplayer

            // The ProgressBar keeps its default 0–100 range, so the percentage from gm must stay
            // inside it or the setter throws.
            lArt.SetHandsInPlay(nPlayersinHand);
            //Return
            pbDeckPosition.Value = gm.GetCardPositionPercentage();

            //Invalidate panel so that it gets called on paint
            this.Invalidate();
        }//End UpdateGraphics

        /// <summary>
        /// Central refresh: rebuilds the hidden debug list, the count, bank and bet boxes, the card
        /// graphics and hand values, then the suggestion buttons and bars; every action ends by
        /// calling it.
        /// </summary>
        private void OutputStartingCards()
        {

            int nP1 = 0;
            int nP2 = 0;
            int nD = 0;
            bool bSoft = false;
            bool bDealerShowCard = false;
            int nCardsDealt = 0;
            String newString = "";
            int tccount = 0;
            int tcdenom = 0;

            // The list is rebuilt from scratch on each call, so anything added before this call is
            // lost; Winner appends its result after calling here for that reason.
            lbOutput.Items.Clear();

            //Set the current card
            newString = String.Format("Current card {0}, percentage in deck {1}%", gm.GetCardPointer(), gm.GetCardPositionPercentage());
            // lbOutput is never made visible, but it is still filled each time for debugging.
            lbOutput.Items.Add(newString);

            //Set the card count
            gm.GetTrueCardCount(ref tccount, ref tcdenom);
            // GetTrueCardCount fills both out values; the second is shown as decks remaining.
            newString = String.Format("Running card count {0}, true card count {1}, decks remaining {2}", gm.GetRunningCardCount(), tccount, tcdenom);
            lbOutput.Items.Add(newString);

            //Print it to bank
            tbCardCount.Text = Convert.ToString(tccount);

            // Maps the true count onto the card-count bar: (count + 20) / 40 puts -20 at 0, 0 at
            // 0.5 and +20 at 1; a count of 4 gives 24 / 40 = 0.6, so the bar shows 60 win and 40
            // loss.
            double dInfoCountWinVal = tccount + 20;
            dInfoCountWinVal /= 40;
            // Counts outside -20..+20 give a fraction below 0 or above 1, and so bar values
            // outside 0..100.
            UpdateCardCountControls(dInfoCountWinVal, 0, (1.0 - dInfoCountWinVal));

            //Set Hand Card Count
            tbHandCardCount.Text = String.Format("{0}", gm.GetCurrentHandCardCount());

            //Get the hand count
            String hcount = String.Format("Hand {0}", gm.GetHandCount());
            // Lines for each player slot follow the hand number; slot 0 (the dealer) is not listed
            // here.
            lbOutput.Items.Add(hcount);

            //Get the player cards, if you have split cards there might be 2 or more hands available.
            String[] pcards = new String[20];

            // Each slot's array is refilled with empty strings for its first 16 entries; entries
            // 16–19 stay null, so the foreach stops at the first null, and empty entries are
            // skipped.
            for (int i = 1; i < nMAX_PLAYERS; i++)
            {

                //Fill array
                for (int j = 0; j < 16; j++)
                    pcards[j] = "";

                //Fills many player hands,
                if (gm.GetPlayerCardsStr(i, ref pcards, ref bDealerShowCard))
                {
                    //Output Array - Null, Empty string, or cards
                    foreach (String s in pcards)
                    {
                        //if card == null then we are at the end of the hand
                        if (s == null)
                            break;

                        // Empty strings are padding left by the refill above and are not listed.
                        if ("" != s)
                            lbOutput.Items.Add(s);
                    }//foreach
                }//End if
            }//end for
            //Calculate the values of players hands and the dealers current cards
            nP1 = gm.GetPlayerRealCardsValue(0, ref bSoft, ref nCardsDealt);
            // The engine returns 99 for a blackjack; it is shown as 21 on the table.
            nP2 = gm.GetPlayerRealCardsValue(1, ref bSoft, ref nCardsDealt);
            //Get visible 2nd player Split hand
            nD = gm.GetPlayerRealCardsValue(2, ref bSoft, ref nCardsDealt);

            //Also check for a blackjack, then show 21 on the main display
            if (99 == nP2)
                nP2 = 21;
            //Also check for a blackjack, then show 21 on the main display
            if (99 == nD)
                nD = 21;
            //Also check for a blackjack, then show 21 on the main display
            if (99 == nP1)
                nP1 = 21;

            //Bank stuff
            int nCurrentHand = gm.GetCurrentHand();

            // Bank and bets are read for the hand being played, so after a split the boxes follow
            // the current hand.
            double dPlayerBank = gm.GetPlayerBankroll(nCurrentHand);
            int nCurrentBet = gm.GetCurrentBet(nCurrentHand);
            int nStartingBet = gm.GetStartingBet();

            //Print it to bank
            tbPlayerBank.Text = String.Format("{0:C}", dPlayerBank);
            // The C format uses the current culture's currency symbol and decimals.
            tbStartingBet.Text = String.Format("{0:C}", nStartingBet);
            tbCurrentBet.Text = String.Format("{0:C}", nCurrentBet);

            //Dataset variables Display
            tbCurrentHandsCount.Text = String.Format("{0}", gm.GetDataSetHandCount());//HIDDEN
            // Read-only dataset values mirrored into the (mostly hidden) controls for inspection.
            tbCurrentDecks.Text = String.Format("{0}", gm.GetDataSetNumberofDecks());

            // The two rule checkboxes are hidden and only mirror gm's dataset; changing them has
            // no effect on play.
            cbSoft17.Checked = gm.GetDataSetDealerHitsSoft17();
            cbDealerPeekAceOnly.Checked = gm.GetDataSetDealerPeekAceOnly();

            //Update Graphics DO THIS BEFORE STANDING
            UpdateGraphics();

            //Display player hand values
            bool bDumpVar = false;
            // The dealer's value is recomputed here after UpdateGraphics and written to art slot
            // 0, so the shown total matches the drawn dealer cards.
            nD = gm.GetAutoDealerCardsValue(ref bDumpVar);

            //Also check for a blackjack, then show 21 on the main display
            if (99 == nD)
                nD = 21;

            // Art slot 0 is the dealer; player values go into slots 1 and up below.
            lArt.SetPlayerHandValues(0, nD);//Show dealer card first card, should be in start cards anywat

            //Display player hand values
            for (int nPlayer = 1; nPlayer < nMAX_PLAYERS; nPlayer++)// means 6 hands
            {
                // A 99 (blackjack) from the engine is shown as 21, as above.
                nP1 = gm.GetPlayerRealCardsValue(nPlayer, ref bSoft, ref nCardsDealt);
                if (99 == nP1)
                    nP1 = 21;
                // Hand values are shown for every slot up to nMAX_PLAYERS - 1, including slots
                // with no hand.
                lArt.SetPlayerHandValues(nPlayer, nP1);
            }

            //Update Buttons with suggested colors and size using weights            
            UpdateButtonsandSliderContols();


        }//End OutputStartingCards()

        /// <summary>
        /// Asks the engine for the suggested action and the stand/hit odds, stores the suggestion
        /// for the action handlers, and colours and labels the five action buttons from it.
        /// </summary>
        private void UpdateButtonsandSliderContols()
        {
            //variables
            String sTD = "";
            // The suggestion code uses the numbering listed at g_nSuggest.
            int nSuggestion = 0;
            double dSuggestedCardValue = 0.0;
            int nCurrentHand = gm.GetCurrentHand();//Get current player, someone has to be playing
            //Hit
            double dHWinPerc= 0.0;
            double dHPushPerc= 0.0;
            double dHLossperc= 0.0;
            //Stand
            double dSWinPerc= 0.0;
            double dSPushPerc= 0.0;
            double dSLossPerc= 0.0;
            //Surrender
            double dSurWinPerc= 0.0;
            bool bSuggestedBetChange = false;
            int nAlternateSuggestion = 0;

            // Zeroes the hit and stand bars first; in exam mode nothing below sets them again, so
            // no odds stay on screen.
            UpdateHitControls(dHWinPerc, dHPushPerc, dHLossperc);
            UpdateStandControls(dSWinPerc, dSPushPerc, dSLossPerc);

            //Get suggestions, output to a text variable, get weights
            nSuggestion = gm.CalcSuggestedAction2(ref sTD, ref dSLossPerc, ref dSPushPerc, ref dSWinPerc,
                                                      ref dHLossperc, ref dHPushPerc, ref dHWinPerc,
                                                      ref dSuggestedCardValue, ref bSuggestedBetChange, ref nAlternateSuggestion);
            // The suggested action's win-or-push share, as the engine's message gives it, for the
            // dealer's voice.
            g_nSuggest = nSuggestion;
            // The stored percentage follows the suggestion: stand and surrender use the stand
            // win+push share, split uses the engine's suggested card value, and all others use the
            // hit share; stand odds of 0.42 win and 0.08 push give 50.
            if (1 == nSuggestion || 7 == nSuggestion)
                g_dSuggestPerc = (dSWinPerc + dSPushPerc) * 100;
            else if (6 == nSuggestion)
                g_dSuggestPerc = dSuggestedCardValue * 100;
            else
                g_dSuggestPerc = (dHWinPerc + dHPushPerc) * 100;

            // In exam mode every button gets the same neutral image and the other bars are zeroed,
            // so the player sees no hint.
            if (bEXAM_MODE)//Exam Mode Only updated the bet buttons if your are in training mode
            {
                // The exam path does not read nSuggestion; g_nSuggest above is still set so the
                // player's decision can be scored.
                UpdateSuggestButtonsforExam();
                UpdateSplitControls(0, 0, 0);
                UpdateDoubleControls(0, 0, 0);
                UpdateSurrenderControls(0, 0, 0);
            }
            else
            {
                // UpdateSuggestButtons resets every bar to zero, so it must run before the bar
                // updates that follow or it would wipe them.
                UpdateSuggestButtons(nSuggestion);
                UpdateHitControls(dHWinPerc, dHPushPerc, dHLossperc);
                UpdateStandControls(dSWinPerc, dSPushPerc, dSLossPerc);
                // The split bar shows the engine's suggested card value as its win share with a
                // full loss share; double and surrender default to 0 win and 100 loss.
                UpdateSplitControls(dSuggestedCardValue, 0, 1);
                UpdateDoubleControls(0, 0, 1);
                UpdateSurrenderControls(0, 0, 1);
                // Only a suggested double or surrender gets real odds on its bar; double reuses
                // the hit odds.
                switch (nSuggestion)
                {
                    case 4:// Double
                        UpdateDoubleControls(dHWinPerc, dHPushPerc, dHLossperc);
                        break;
                    case 5:// DoubleAce
                        UpdateDoubleControls(dHWinPerc, dHPushPerc, dHLossperc);
                        break;
                    case 7:// Surrender
                        // The surrender figure is whatever share neither hit nor stand wins or
                        // pushes: hit 0.30+0.05 and stand 0.25+0.05 give 1 - 0.65 = 0.35.
                        dSurWinPerc = 1 - (dHWinPerc + dHPushPerc + dSWinPerc + dSPushPerc);
                        UpdateSurrenderControls(dSurWinPerc, 0, 1);
                        break;
                }//End switch

            }//End if-else

        }//End UpdateButtonsandSliderContols

        /// <summary>
        /// Zeroes all five win/tie/loss bars and sets each button's label to its name with 0 %.
        /// </summary>
        private void ResetAllSliders()
        {
            UpdateHitControls(0, 0, 0);
            UpdateStandControls(0, 0, 0);
            UpdateDoubleControls(0, 0, 0);
            UpdateSplitControls(0, 0, 0);
            UpdateSurrenderControls(0, 0, 0);
        }//End ResetAllSliders
        /// <summary>
        /// Background image 1 is the unhighlighted state; UpdateSuggestButtons then sets image 0 on
        /// the suggested button.
        /// </summary>
        private void ResetAllButtons()
        {
            btAHIt.Image = lArt.GetButtonToBackgroundImage(1);
            btAStand.Image = lArt.GetButtonToBackgroundImage(1);
            btASplit.Image = lArt.GetButtonToBackgroundImage(1);
            btADouble.Image = lArt.GetButtonToBackgroundImage(1);
            btASurrender.Image = lArt.GetButtonToBackgroundImage(1);
        }//End ResetAllButtons
        /// <summary>
        /// Raise, Lower and Place Bet sit over the Double/Surrender/Hit positions, so the code
        /// shows them only between hands when ToggleButtons has hidden the action buttons.
        /// </summary>
        public void EnableBetButtons(bool bEnable)
        {
            this.btARaiseBet.Visible = bEnable;
            this.btALowerBet.Visible = bEnable;
            this.btPlaceBet.Visible = bEnable;
        }//End EnableBetButtons
        /// <summary>
        /// Set once at startup; the bet buttons keep image 2 for the whole run.
        /// </summary>
        private void SetBetButtonImages()
        {
            this.btARaiseBet.Image = lArt.GetButtonToBackgroundImage(2);
            this.btALowerBet.Image = lArt.GetButtonToBackgroundImage(2);
            this.btPlaceBet.Image = lArt.GetButtonToBackgroundImage(2);
        }//End SetBetButtonImages

        /// <summary>
        /// Exam view: all action buttons get the same image 2, so none stands out.
        /// </summary>
        private void UpdateSuggestButtonsforExam()
        {
            btAHIt.Image = lArt.GetButtonToBackgroundImage(2);
            btAStand.Image = lArt.GetButtonToBackgroundImage(2);
            btADouble.Image = lArt.GetButtonToBackgroundImage(2);
            btASplit.Image = lArt.GetButtonToBackgroundImage(2);
            btADouble.Image = lArt.GetButtonToBackgroundImage(2);
            btASurrender.Image = lArt.GetButtonToBackgroundImage(2);
        }//End UpdateSuggestButtonsforExam

        /// <summary>
        /// Highlights one button with image 0 after clearing all buttons and bars; codes 2 and 3
        /// both highlight Hit, and 4 and 5 both highlight Double.
        /// </summary>
        private void UpdateSuggestButtons(int nButton)
        {
            // Resetting first means that, on an unknown code, no button stays highlighted from the
            // previous suggestion.
            ResetAllButtons();
            ResetAllSliders();
            //GREEN BG IMAGES
            switch (nButton)
            {
                case 1:// Stand
                    btAStand.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 2:// Hit
                    btAHIt.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 3:// Blackjack
                    btAHIt.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 4:// Double 
                    btADouble.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 5:// DoubleAce
                    btADouble.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 6:// Split
                    btASplit.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
                case 7:// Surrender
                    btASurrender.Image = lArt.GetButtonToBackgroundImage(0);
                    break;
            }//End switch
        }//End UpdateSuggestButtons

        /// <summary>
        /// The five Update*Controls methods share one pattern: fractions 0..1 become 0..100 bar
        /// values, and the button label shows the win+push share in percent.
        /// </summary>
        private void UpdateSurrenderControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {
            String sSLabel;

            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour, so 0.425 may show as 42 rather than 43.
            SurrenderwtlCtrl.WinVal = Convert.ToInt32(dWinPerc * 100);
            SurrenderwtlCtrl.TieVal = Convert.ToInt32(dPushPerc * 100);
            SurrenderwtlCtrl.LossVal = Convert.ToInt32(dLossPerc * 100);

            // The P format multiplies by 100 and adds the culture's percent sign, so 0.5 is shown
            // as about 50 %.
            sSLabel = String.Format("{0}\n({1,1:P})", "SURRENDER", (dWinPerc + dPushPerc));
            btASurrender.Text = sSLabel;

        }//End UpdatedSurrenderControls

        private void UpdateSplitControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {
            String sSLabel;

            SplitwtlCtrl.WinVal = Convert.ToInt32(dWinPerc * 100);
            SplitwtlCtrl.TieVal = Convert.ToInt32(dPushPerc * 100);
            SplitwtlCtrl.LossVal = Convert.ToInt32(dLossPerc * 100);

            sSLabel = String.Format("{0}\n({1,1:P})", "SPLIT", (dWinPerc + dPushPerc));
            btASplit.Text = sSLabel;

        }//End UpdatedSplitControls

        private void UpdateDoubleControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {
            String sSLabel;

            DoublewtlCtrl.WinVal = Convert.ToInt32(dWinPerc * 100);
            DoublewtlCtrl.TieVal = Convert.ToInt32(dPushPerc * 100);
            DoublewtlCtrl.LossVal = Convert.ToInt32(dLossPerc * 100);

            sSLabel = String.Format("{0}\n({1,1:P})", "DOUBLE", (dWinPerc + dPushPerc));
            btADouble.Text = sSLabel;

        }//End UpdatedDoubleControls

        private void UpdateHitControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {
            String sSLabel;

            HitwtlCtrl.WinVal = Convert.ToInt32(dWinPerc * 100);
            HitwtlCtrl.TieVal = Convert.ToInt32(dPushPerc * 100);
            HitwtlCtrl.LossVal = Convert.ToInt32(dLossPerc * 100);

            sSLabel = String.Format("{0}\n({1,1:P})", "HIT", (dWinPerc + dPushPerc));
            btAHIt.Text = sSLabel;

        }//End UpdatedHitControls

        private void UpdateStandControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {


            String sSLabel;

            StandwtlCtrl.WinVal = Convert.ToInt32(dWinPerc * 100);
            StandwtlCtrl.TieVal = Convert.ToInt32(dPushPerc * 100);
            StandwtlCtrl.LossVal = Convert.ToInt32(dLossPerc * 100);

            sSLabel = String.Format("{0}\n({1,1:P})", "STAND", (dWinPerc + dPushPerc));
            btAStand.Text = sSLabel;

        }//End UpdatedStandControls

        /// <summary>
        /// The card-count bar has no label; the count text is written separately into tbCardCount.
        /// </summary>
        private void UpdateCardCountControls(double dWinPerc, double dPushPerc, double dLossPerc)
        {

            // With win and loss summing to 1 and tie 0, the bar is split between them as
            // OutputStartingCards computes.
            ctrlwtlCardCount.WinVal = Convert.ToInt32(dWinPerc * 100);
            ctrlwtlCardCount.TieVal = Convert.ToInt32(dPushPerc * 100);
            ctrlwtlCardCount.LossVal = Convert.ToInt32(dLossPerc * 100);

        }//End UpdateCardCountControls

        /// <summary>
        /// Between hands, changes the bet on slot 0 and refreshes; card images are hidden so the
        /// table shows only the betting state until PlaceBet shows them again.
        /// </summary>
        private void btARaiseBet_Click(object sender, EventArgs e)
        {
            lArt.ShowCardImgs(false);
            // The engine decides the step and limits; this handler only refreshes the display
            // afterwards.
            gm.RaiseCurrentBet(0);
            OutputStartingCards();
            this.Invalidate();
        }//End RaiseBet_Click

        private void btALowerBet_Click(object sender, EventArgs e)
        {
            lArt.ShowCardImgs(false);
            gm.LowerCurrentBet(0);
            OutputStartingCards();
            this.Invalidate();
        }//End LowerBet_Click

        /// <summary>
        /// Shows or hides every action button together with its odds bar, so a button never shows
        /// without its bar.
        /// </summary>
        private void ToggleButtons(bool bOnOff)
        {
            //Play Hand controls buttons
            btAStand.Visible = bOnOff;
            StandwtlCtrl.Visible = bOnOff;

            btAHIt.Visible = bOnOff;
            HitwtlCtrl.Visible = bOnOff;

            btADouble.Visible = bOnOff;
            DoublewtlCtrl.Visible = bOnOff;

            btASurrender.Visible = bOnOff;
            SurrenderwtlCtrl.Visible = bOnOff;

            btASplit.Visible = bOnOff;
            SplitwtlCtrl.Visible = bOnOff;

        }//End ToggleButtons

        /// <summary>
        /// The helpers below each toggle one button/bar pair or a fixed group of pairs.
        /// </summary>
        private void ToggleDoubleDownButtons(bool bOnOff)
        {
            //Double the Bet
            btADouble.Visible = bOnOff;
            DoublewtlCtrl.Visible = bOnOff;
        }//End ToggleDoubleDown

        private void ToggleSplitButtons(bool bOnOff)
        {
            //Split the Hand
            btASplit.Visible = bOnOff;
            SplitwtlCtrl.Visible = bOnOff;
        }//End ToggleSplitButton

        private void ToggleSurrendButtons(bool bOnOff)
        {
            //Surrend Button
            btASurrender.Visible = bOnOff;
            SurrenderwtlCtrl.Visible = bOnOff;
        }//End ToggleSurrendButtons

        /// <summary>
        /// Used after a split: split and surrender go away while Double stays, so doubling after a
        /// split remains possible.
        /// </summary>
        private void ToggleOffSplitSurrendButtons(bool bOnOff)
        {
            //Toggle some progamic buttons
            ToggleSplitButtons(bOnOff);
            ToggleSurrendButtons(bOnOff);
        }//End ToggleOffSplitSurrendButtons

        /// <summary>
        /// Used once a hand has taken any action: Double, Split and Surrender are offered only on
        /// the first decision.
        /// </summary>
        private void ToggleOffAdvButtons(bool bOnOff)
        {
            //Toggle some progamic buttons
            ToggleDoubleDownButtons(bOnOff);
            ToggleSplitButtons(bOnOff);
            ToggleSurrendButtons(bOnOff);
        }//End ToggleOffAdvButtons

        /// <summary>
        /// Shows the Split pair only when the engine reports the current hand can be split; callers
        /// use it for the side effect and ignore the return value.
        /// </summary>
        private bool CheckifHandSplittable()
        {   //Check if hand is splittable before displaying split button
            int nCurrentHand = 0;
            bool bSplittable = false;

            nCurrentHand = gm.GetCurrentHand();

            // Reads the current hand at call time, so after a Stand moves play to the next split
            // hand, the check applies to that hand.
            bSplittable = gm.IsPlayerHandSplittable(nCurrentHand);

            if (!bSplittable)
                ToggleSplitButtons(false);
            else
                ToggleSplitButtons(true);

            return bSplittable;
        }//End CheckifHandSplittable

        private void ntHit_Click(object sender, EventArgs e)
        {
            Hit();
        }//End Hit_Click
        /// <summary>
        /// Records whether the hit matched the suggestion (hit or blackjack), deals a card to the
        /// current hand, and passes play on when that hand ends.
        /// </summary>
        private void Hit()
        {
            // Must run before gm.PlayerHits changes the hand, so the decision is recorded against
            // the odds shown when the player clicked.
            gm.SetWinnerSuggestedOddsStatus(gm.GetCurrentHand(), 2 == g_nSuggest || 3 == g_nSuggest, g_dSuggestPerc);
            // In exam mode every hit counts as one decision, right or wrong by the stored
            // suggestion.
            if (bEXAM_MODE)
            {
                if (2 == g_nSuggest || 3 == g_nSuggest)//Hit or Blackjack Decision
                    lExamForm.IncHit(true);
                else
                    lExamForm.IncHit(false);
            }

            int nCurrentHand = 0;
            bool bAnyPlayersLeft = true;

            // Once a hand has been hit it can no longer double, split or surrender.
            ToggleOffAdvButtons(false);

            // A hand already out of play only beeps; the refresh still runs.
            nCurrentHand = gm.GetCurrentHand();
            //Has current player played all his cards, if so then StandBy till all other players are done.
            if (GetPlayerinHand(nCurrentHand))
            {
                //Play Game (hit), will reshuffle deck if needed, bust etc...
                bAnyPlayersLeft = gm.PlayerHits(nCurrentHand);

                // A false result from PlayerHits takes the current hand out of play.
                if (!bAnyPlayersLeft)
                {
                    //Remove player from hand
                    SetPlayerinHand(nCurrentHand, false);

                    // If no hands remain, the round is settled; otherwise the next hand gets a
                    // fresh first decision, so Double returns and Split is rechecked.
                    if (!gm.GetAnyPlayersinHands())
                        AllPlayersDone();
                    else
                    {
                        // Surrender stays hidden here; only Double and Split are offered for the
                        // next hand.
                        ToggleDoubleDownButtons(true);
                        CheckifHandSplittable();
                    }//End if-else
                }//End if 
            }
            else//Player might have busted, or stood so lets give out a prompt.
            {//Output Cards
                // Clicking Hit for a hand that is no longer in play only beeps.
                System.Media.SystemSounds.Asterisk.Play();
            }//End if-else

            //Update Card text and graphics
            OutputStartingCards();

        }//End Hit

        /// <summary>
        /// Ends the round: hides the action buttons, settles every hand through Winner, then shows
        /// the betting controls and prompt for the next PlaceBet.
        /// </summary>
        private void AllPlayersDone()
        {   //Toggle take bet buttons
            ToggleButtons(false);

            //Find a winner
            Winner();

            // The bet buttons return only after Winner, so a new bet cannot start while hands are
            // still being settled.
            EnableBetButtons(true);
            lArt.ShowPlaceBetImg(true);
            gm.PlayPlaceBetsSound();
            this.Invalidate();
        }//End AllPlayersDone

        /// <summary>
        /// Thin wrappers; the in-hand flags are held by gm, not by the form.
        /// </summary>
        private bool GetPlayerinHand(int nPlayer)
        {   //Play Hand controls buttons
            return gm.GetPlayerinHand(nPlayer);
        }//End GetPlayerinHand
        private void SetPlayerinHand(int nPlayer, bool bInHand)
        {   //Play Hand controls buttons
            gm.SetPlayerinHand(nPlayer, bInHand);
        }//End SetPlayerinHand

        private void btStand_Click(object sender, EventArgs e)
        {
            Stand();
        }//End Stand_Click
        /// <summary>
        /// bPlayerDecision is false for the automatic Stand at a blackjack, which the exam does
        /// not score.
        /// </summary>
        private void Stand(bool bPlayerDecision = true)
        {
            // Scored as right only when the suggestion was Stand (code 1); the automatic Stand
            // after a dealer or player blackjack still records this, but skips the exam count
            // below.
            gm.SetWinnerSuggestedOddsStatus(gm.GetCurrentHand(), 1 == g_nSuggest, g_dSuggestPerc);
            // The bPlayerDecision check keeps the automatic Stand out of the exam score.
            if (bEXAM_MODE && bPlayerDecision)
            {
                if (1 == g_nSuggest)//Stand 1
                    lExamForm.IncStand(true);
                else
                    lExamForm.IncStand(false);
            }

            // Standing ends the current hand, so its extra actions go; the next hand gets them
            // back below if play continues.
            ToggleOffAdvButtons(false);

            //Stand -> Next Player
            if (gm.PlayerStands())
            { //Stand is equal to a win or end of a hand, visually do something
                lArt.SetHandComplete();
            }

            // The refresh runs before the round check, so the totals on screen are current when
            // Winner runs.
            OutputStartingCards();
            // The round also ends when every remaining hand is standing, not only when all hands
            // are out.
            if (!gm.GetAnyPlayersinHands() || gm.AllPlayersStanding())
                AllPlayersDone();
            else
            {
                ToggleDoubleDownButtons(true);
                CheckifHandSplittable();
            }//End 
        }//End Stand

        private void btDouble_Click(object sender, EventArgs e)
        {
            DoubleDown();
        }//End btDouble_Click
        /// <summary>
        /// Doubles the current hand after the license check, records the decision against a double
        /// suggestion (4 or 5), and passes play on as Stand does.
        /// </summary>
        private void DoubleDown()
        {//double down is a win only, you not get busted after the draw.

            //Check for Lic setting, if found UNlic alert, return;
            if (!BlockFeatureifUnLic())
                return;

            // Because the license check returns first, an unlicensed double is neither recorded
            // nor scored.
            gm.SetWinnerSuggestedOddsStatus(gm.GetCurrentHand(), 4 == g_nSuggest || 5 == g_nSuggest, g_dSuggestPerc);
            if (bEXAM_MODE)
            {
                if (4 == g_nSuggest || 5 == g_nSuggest)
                    lExamForm.IncDouble(true);
                else
                    lExamForm.IncDouble(false);
            }

            // The same follow-up as Stand: refresh, then settle or re-offer first-decision buttons
            // for the next hand.
            ToggleOffAdvButtons(false);
            // A true return marks the hand complete on the table.
            if (gm.PlayerDoublesDown())
            { //Stand is equal to a win or end of a hand, visually do something
                //But we are not done, thus we need to do something visually
                lArt.SetHandComplete();
            }

            // Round end uses the same test as Stand: no hands left in play, or all of them
            // standing.
            OutputStartingCards();
            if (!gm.GetAnyPlayersinHands() || gm.AllPlayersStanding())
                AllPlayersDone();
            else
            {
                ToggleDoubleDownButtons(true);
                CheckifHandSplittable();
            }//End if-else

        }//End btDouble_Click

        private void btSplit_Click(object sender, EventArgs e)
        {
            Split();
        }//End btSplit_Click
        /// <summary>
        /// Splits the current hand and records the decision against suggestion 6; the refreshed
        /// state then decides whether Split shows again.
        /// </summary>
        private void Split()
        {   //Split double counts, you can double after a split
            // Recorded against the hand being played before gm.SplitHand changes it.
            gm.SetWinnerSuggestedOddsStatus(gm.GetCurrentHand(), 6 == g_nSuggest, g_dSuggestPerc);
            if (bEXAM_MODE)
            {
                if (6 == g_nSuggest)
                    lExamForm.IncSplit(true);
                else
                    lExamForm.IncSplit(false);
            }

            // The engine creates the new hand; OutputStartingCards then draws it and recomputes
            // the suggestion for the hand now current.
            gm.SplitHand();
            OutputStartingCards();
            // Surrender goes away for the split hands and Double is left as is; the next line may
            // show Split again if the new current hand is another pair.
            ToggleOffSplitSurrendButtons(false);
            CheckifHandSplittable();

        }//End Split

        private void btSurrender_Click(object sender, EventArgs e)
        {
            Surrender();
        }//End btSurrender_Click

        /// <summary>
        /// Gives up the current hand only, takes it out of play, and settles the round if no hands
        /// remain.
        /// </summary>
        private void Surrender()
        {
            gm.SetWinnerSuggestedOddsStatus(gm.GetCurrentHand(), 7 == g_nSuggest, g_dSuggestPerc);
            if (bEXAM_MODE)
            {
                if (7 == g_nSuggest)
                    lExamForm.IncSurrender(true);
                else
                    lExamForm.IncSurrender(false);
            }

            // Read after the scoring call, but nothing in between changes it, so both use the same
            // hand.
            int nCurrentHand = gm.GetCurrentHand();//Surrender for current hand only

            // Unlike the other actions, this path does not hide the extra buttons; the refresh or
            // the round end that follows updates the display.
            gm.PlayerSurrenders(nCurrentHand);
            SetPlayerinHand(nCurrentHand, false);

            // When other split hands remain, only the display is refreshed and play continues on
            // them.
            if (!gm.GetAnyPlayersinHands())
                AllPlayersDone();
            else
                OutputStartingCards();

        }//End Surrender

        private void btWinner_Click(object sender, EventArgs e)
        {
            Winner();
        }//End btWinner_Click
        /// <summary>
        /// Asks the engine to settle all hands, passes the per-slot results to the art layer, then
        /// appends the result text after the list refresh.
        /// </summary>
        private void Winner()
        {
            string sWhoWin;
            // One result entry per slot, matching the six slots UpdateGraphics draws.
            Int32[] hands = new Int32[6];

            // gm fills the array and returns the summary text.
            sWhoWin = gm.Winner(ref hands);
            //Clear Buttons

            lArt.SetWinnerStatus(hands);

            // The refresh clears lbOutput, so the result line is added after it to stay in the
            // list.
            OutputStartingCards();
            // The summary goes only to the hidden debug list; the table shows results through
            // SetWinnerStatus and the action tile.
            lbOutput.Items.Add(sWhoWin);
            lArt.SetHandComplete();
            ToggleOffAdvButtons(false);
            lArt.ShowActionTile(true);
        }//End Winner

        private void btMultiSplitDeck_Click(object sender, EventArgs e)
        {
            SetMultiSplitDeck();
        }//End btnMutiSplitDeck_Click
        /// <summary>
        /// Loads the engine's multi-split deck from a hidden button and redraws.
        /// </summary>
        private void SetMultiSplitDeck()
        {   //FOR TESTING ONLY
            gm.SetMultiSplitDeck();

            //Re Output cards
            OutputStartingCards();
        }//End SetMultiSplitDeck

        private void btRaiseBet_Click(object sender, EventArgs e)
        {
            gm.RaiseCurrentBet(0);
            OutputStartingCards();
        }//End btnRaiseBet_Click

        private void btLowerBet_Click(object sender, EventArgs e)
        {
            gm.LowerCurrentBet(0);
            OutputStartingCards();
        }//End btnLowerBet_Click

        //Advance buttons
        private void btAHIt_Click(object sender, EventArgs e)
        {
            Hit();
        }//End btAHit_Click
        private void btAStand_Click(object sender, EventArgs e)
        {
            Stand();
        }//End btAStand_Click
        private void btADouble_Click(object sender, EventArgs e)
        {
            DoubleDown();
        }//End btADouble_Click
        private void btASplit_Click(object sender, EventArgs e)
        {
            Split();
        }//End btASplit_Click
        private void btASurrender_Click(object sender, EventArgs e)
        {
            Surrender();
        }//End btASurrender_Click

        private void btUpdateButtons_Click(object sender, EventArgs e)
        {
            UpdateButtonsandSliderContols();
        }//End btUpdateButtons_Click
        /// <summary>
        /// Runs every 100 ms: plays queued sounds and counts down the dealer-check image, hiding it
        /// on the tick that sees 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Sound playback is driven from here, so a sound queued by an action plays within one
            // tick.
            gm.PlayDropCardSound();
            gm.PlayGamesSound();

            // Starting from 6, ticks see 6, 5, 4, 3, 2, 1; the image is hidden on the sixth tick,
            // about 600 ms after CheckDlrCountdown.
            if (1 == nART_COUNT_DOWN)
            {
                lArt.ShowCheckDlrBJImg(false);
                Invalidate();
            }//End if
            // Stops at 0, so without a new CheckDlrCountdown the hide step never runs again.
            if (nART_COUNT_DOWN > 0)
                nART_COUNT_DOWN--;

        }//End Time1_Tick

        private void btPlaceBet_Click(object sender, EventArgs e)
        {
            PlaceBet();
        }//End btPlaceBet_Click
        /// <summary>
        /// Starts a round from the betting state: hides the bet prompt and buttons, shows card
        /// images, then deals.
        /// </summary>
        private void PlaceBet()
        {   //Clear Buttons
            // In exam mode every placed bet counts as one exam hand.
            if (bEXAM_MODE)
                lExamForm.IncHandCount();

            lArt.ShowPlaceBetImg(false);
            EnableBetButtons(false);
            lArt.ShowCardImgs(true);
            Invalidate();//You need to refresh the form

            // A hand count of 0 means no hand has run since start, so NewHand resets and starts
            // counting; after that NextHand continues the count.
            if (0 == gm.GetHandCount())//If this is the first hand invoke new hand
                NewHand();
            else
                NextHand();
        }//End PlaceBet

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseForm();
        }//end exitToolStripMenuItem
        /// <summary>
        /// Saves the high score and ends the process at once.
        /// </summary>
        private void CloseForm()
        {
            // The high score is written before exit, since nothing after Environment.Exit runs.
            gm.UpdateHighScore();
            // Environment.Exit ends the process with code 0 without returning to the message loop.
            Environment.Exit(0);
        }//End CloseForm

        private void stage1HitOrStandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HitOrStandTraining();
        }//End stage1HitOrStandToolStripMenuItem_Click
        /// <summary>
        /// Stage 1 is free to use; the new mode takes effect at the next dealt hand because no bet
        /// is placed here.
        /// </summary>
        private void HitOrStandTraining()
        {
            gm.SetTrainingMode(1);          
        }//End HitOrStandTraining

        private void stage2HitOrDoubleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Check for Lic setting, if found UNlic alert, return;
            if (BlockFeatureifUnLic())
                HitOrDoubleTraining();
        }//End stage2HitOrDoubleToolStripMenuItem_Click
        private void HitOrDoubleTraining()
        {
            gm.SetTrainingMode(2);
        }//End HitOrDoubleTraining

        private void stage3AceHandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Check for Lic setting, if found UNlic alert, return;
            if (BlockFeatureifUnLic())
                AceHandsToolTraining();
        }//End stage3AceHandsToolStripMenuItem_Click
        /// <summary>
        /// Stages 3 and 4 also call PlaceBet, so picking them deals a training hand at once.
        /// </summary>
        private void AceHandsToolTraining()
        {
            gm.SetTrainingMode(3);
            PlaceBet();
        }//End AceHandsToolTraining

        private void stage4SplittingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SplittingTraining();
        }//End stage4SplittingToolStripMenuItem_Click
        /// <summary>
        /// Mode 4 is free to use and, like stage 3, deals a hand at once through PlaceBet.
        /// </summary>
        private void SplittingTraining()
        {
            //Set to split training
            gm.SetTrainingMode(4);
            //Place bet to setup
            PlaceBet();
        }//End SplittingTraining

        /// <summary>
        /// Mode 0 turns training off; OfferInsurance only offers insurance in this mode.
        /// </summary>
        private void disableTraiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gm.SetTrainingMode(0);
        }//End disableTraiToolStripMenuItem_Click

        /// <summary>
        /// Shows the training dialog preset to the current mode and applies any new mode it
        /// returns.
        /// </summary>
        private void instructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Show instructions
            lTrainingForm.SetTrainingSettings(gm.GetTrainingMode());
            lTrainingForm.ShowDialog();

            // A changed mode goes through the Training menu's own handlers.
            int nTrainMode = lTrainingForm.GetTrainingSettings();
            // An unchanged mode does nothing, so reopening the dialog does not deal a new hand.
            if (nTrainMode != gm.GetTrainingMode())
            {
                // Going through the menu handlers applies the same license checks and immediate
                // deal for stages 3 and 4; values outside 0–4 match no case and are ignored.
                switch (nTrainMode)
                {
                    case 0:
                        disableTraiToolStripMenuItem_Click(sender, e);
                        break;
                    case 1:
                        stage1HitOrStandToolStripMenuItem_Click(sender, e);
                        break;
                    case 2:
                        stage2HitOrDoubleToolStripMenuItem_Click(sender, e);
                        break;
                    case 3:
                        stage3AceHandsToolStripMenuItem_Click(sender, e);
                        break;
                    case 4:
                        stage4SplittingToolStripMenuItem_Click(sender, e);
                        break;
                }//End switch
            }
        }//End instructionsToolStripMenuItem_Click

        /// <summary>
        /// Modal; play waits until the dialog closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Show disclaimer
            lAboutForm.ShowDialog();
        }//End aboutToolStripMenuItem_Click

        private void toggleSoundsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            gm.ToggleSounds();
        }//End toggleSoundsToolStripMenuItem1_Click

        /// <summary>
        /// Changes what the art layer draws, so the form is invalidated to repaint right away.
        /// </summary>
        private void toggleShowCardCountingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlicensed runs see the license message and the display stays as it is.
            if (BlockFeatureifUnLic())
            {
                lArt.ToggleShowCardCounting();
                this.Invalidate();
            }
        }//End toggleShowCardCountingToolStripMenuItem_Click

        //Exam mode
        private void runExamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exam form is refreshed before showing, then its mode is read back after it
            // closes.
            lExamForm.UpdateUI();
            lExamForm.ShowDialog();

            //Collect data
            if (lExamForm.GetExamMode())
            {
                // The field and the settings copy are both updated so later reads of either agree.
                bEXAM_MODE = true;
                lsGS.SetExamMode(true);
            }
            else
            {
                bEXAM_MODE = false;
                lsGS.SetExamMode(false);
            }//End if-else
        }//End runExamToolStripMenuItem_Click


        //Test/Debug mode stuff
        private void btTest_Click(object sender, EventArgs e)
        {
            UpdateButtonsandSliderContols();
        }//End btTest_Click

        /// <summary>
        /// Closing the window goes through the same path as File &gt; Exit, so the high score is
        /// also saved here.
        /// </summary>
        private void Form1_Closing(object sender, EventArgs e)
        {
            //Close the form fully and gracefully
            CloseForm();
        }

        private void highScoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lHighScoreForm.ShowDialog();
        }

        /// <summary>
        /// Returns true when gm reports licensed mode; otherwise it shows the license message and
        /// returns false, so callers carry on only on true.
        /// </summary>
        private Boolean BlockFeatureifUnLic()
        {
            Boolean bMsg = false;
            //Check for Lic setting, if found UNlic alert, return;
            if (!gm.GetLicensedMode())
            {
                // The message box is modal, so the caller's action waits and then is skipped.
                MessageBox.Show("This feature is unavailable in the unlicensed version,\nplease register to use this feature.", "License Warning.",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);

                bMsg = false;
            }
            else
                bMsg = true;

            return bMsg;
        }//End bLic

        /// <summary>
        /// Offers insurance when the dealer's up card is an ace, the table pays insurance and no
        /// training stage is on (training takes no bets).
        /// </summary>
        private void OfferInsurance()
        {
            // The engine sets bAceFound, but only the returned value is used here.
            bool bAceFound = false;
            // Returns early unless the dealer's second card counts 11, the table pays insurance
            // and training is off (mode 0).
            if (11 != gm.GetDealerSecondCardsValue(ref bAceFound) || !lsGS.GetInsurancePays2to1() || 0 != gm.GetTrainingMode())
                return;

            // A new dialog each time, disposed when the block ends.
            using (InsuranceForm lInsuranceForm = new InsuranceForm())
            {
                lInsuranceForm.SetInsuranceButtons(lArt.GetButtonToBackgroundImage(0), lArt.GetButtonToBackgroundImage(1));
                lInsuranceForm.ShowDialog();
                // Only an accepted offer changes state, and the refresh then shows the new bet and
                // bank.
                if (lInsuranceForm.GetInsuranceSelection())
                {
                    gm.MakeInsuranceBet();
                    OutputStartingCards();
                }
            }
        }//End OfferInsurance

        /// <summary>
        /// Shows the dealer-check image and arms the countdown; timer1_Tick hides it after nTimeout
        /// ticks of 100 ms.
        /// </summary>
        private void CheckDlrCountdown(int nTimeout)
        {
            lArt.ShowCheckDlrBJImg(true);
            // A new call while a countdown runs restarts it from nTimeout.
            nART_COUNT_DOWN = nTimeout;
            Invalidate();
        }//End CheckDlrCountDown



    }//End Class BlackJackTrainer
}
