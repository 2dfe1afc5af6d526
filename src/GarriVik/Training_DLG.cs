/*
 * A practice-mode dialog. The caller seeds it with SetTrainingSettings, which stores a mode number
 * and raises that mode's flag, and reads the result with GetTrainingSettings once the dialog
 * closes. Continue derives the mode from whichever radio button is checked. Disable and the
 * disabled radio button both drop the mode to 0. SetMenuButton supplies the hover image and click
 * sound that both menu buttons share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace GarriVik
{
    /// <summary>
    /// Dialog that shows practice instructions and returns the chosen practice mode through
    /// GetTrainingSettings: 0 means off, 1 to 4 pick a mode.
    /// </summary>
    public class Training_DLG : Form
    {
        #region UIObjects
        private IContainer components;

        private RichTextBox richTextBox1;
        private Label label1;
        private Button btStart;
        private PictureBox pictureBox1;

        private Button btDisable;

        private RadioButton rbHitorStand;
        private RadioButton rbHitorDouble;
        private GroupBox groupBox1;
        private RadioButton rbSplitHands;
        private RadioButton rbAceHands;
        private RadioButton rbTrainingDisabled;

        private Image imMenuButton;
        #endregion
        #region Sounds
        private SoundPlayer spClick_Low;
        #endregion

        #region Vars
        /// <summary>
        /// Written by SetTrainingSettings, by the Continue and Disable handlers and by the disabled
        /// radio button's handler. GetTrainingSettings returns this value.
        /// </summary>
        private int nTrainMode;
        private bool bTraining;
        private bool bHitorStand;
        private bool bHitorDouble;
        private bool bAces;
        private bool bSplit;
        private bool bOneChange;
        #endregion

        protected override void Dispose(bool disposing)
        {

            if ((disposing) && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Training_DLG));
            richTextBox1 = new RichTextBox();
            label1 = new Label();
            btStart = new Button();
            pictureBox1 = new PictureBox();
            btDisable = new Button();
            rbHitorStand = new RadioButton();
            rbHitorDouble = new RadioButton();
            groupBox1 = new GroupBox();
            rbTrainingDisabled = new RadioButton();
            rbSplitHands = new RadioButton();
            rbAceHands = new RadioButton();

            ((ISupportInitialize) pictureBox1).BeginInit();
            groupBox1.SuspendLayout();

            SuspendLayout();

            richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTextBox1.BackColor = Color.FromArgb(150, 127, 76);
            richTextBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox1.ForeColor = Color.Black;
            richTextBox1.Location = new Point(150, 225);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(532, 225);
            richTextBox1.TabIndex = 1;
            richTextBox1.Text = resources.GetString("richTextBox1.Text");

            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.White;
            label1.Location = new Point(147, 206);
            label1.Name = "label1";
            label1.Size = new Size(147, 16);
            label1.TabIndex = 7;
            label1.Text = "Training Instructions";

            btStart.BackColor = Color.Transparent;
            btStart.FlatAppearance.BorderSize = 0;
            btStart.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btStart.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btStart.FlatStyle = FlatStyle.Flat;
            btStart.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btStart.ForeColor = Color.Black;
            btStart.Location = new Point(0, 130);
            btStart.Name = "btStart";
            btStart.Size = new Size(150, 59);
            btStart.TabIndex = 16;
            btStart.Text = "Continue";
            btStart.UseVisualStyleBackColor = false;
            btStart.MouseLeave += btStart_MouseLeave;
            btStart.Click += btStart_Click;
            btStart.MouseEnter += btStart_MouseHover;

            pictureBox1.Image = Properties.Resources.dvbj_text;
            pictureBox1.Location = new Point(150, 38);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(541, 90);
            pictureBox1.TabIndex = 17;
            pictureBox1.TabStop = false;

            btDisable.BackColor = Color.Transparent;
            btDisable.FlatAppearance.BorderSize = 0;
            btDisable.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btDisable.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btDisable.FlatStyle = FlatStyle.Flat;
            btDisable.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btDisable.ForeColor = Color.Black;
            btDisable.Location = new Point(0, 200);
            btDisable.Name = "btDisable";
            btDisable.Size = new Size(150, 59);
            btDisable.TabIndex = 19;
            btDisable.Text = "Disable";
            btDisable.UseVisualStyleBackColor = false;
            btDisable.Click += btDisable_Click;
            btDisable.MouseLeave += btDisable_MouseLeave;
            btDisable.MouseEnter += btDisable_MouseHover;

            rbHitorStand.AutoSize = true;
            rbHitorStand.ForeColor = Color.White;
            rbHitorStand.Location = new Point(12, 17);
            rbHitorStand.Name = "rbHitorStand";
            rbHitorStand.Size = new Size(81, 17);
            rbHitorStand.TabIndex = 27;
            rbHitorStand.TabStop = true;
            rbHitorStand.Text = "Hit or Stand";
            rbHitorStand.UseVisualStyleBackColor = true;

            rbHitorDouble.AutoSize = true;
            rbHitorDouble.ForeColor = Color.White;
            rbHitorDouble.Location = new Point(12, 37);
            rbHitorDouble.Name = "rbHitorDouble";
            rbHitorDouble.Size = new Size(87, 17);
            rbHitorDouble.TabIndex = 28;
            rbHitorDouble.TabStop = true;
            rbHitorDouble.Text = "Hit or Double";
            rbHitorDouble.UseVisualStyleBackColor = true;

            groupBox1.Controls.Add(rbTrainingDisabled);
            groupBox1.Controls.Add(rbSplitHands);
            groupBox1.Controls.Add(rbAceHands);
            groupBox1.Controls.Add(rbHitorDouble);
            groupBox1.Controls.Add(rbHitorStand);
            groupBox1.Location = new Point(150, 138);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(530, 63);
            groupBox1.TabIndex = 29;
            groupBox1.TabStop = false;
            groupBox1.Text = "Training Modes";

            rbTrainingDisabled.AutoSize = true;
            rbTrainingDisabled.ForeColor = Color.White;
            rbTrainingDisabled.Location = new Point(288, 15);
            rbTrainingDisabled.Name = "rbTrainingDisabled";
            rbTrainingDisabled.Size = new Size(107, 17);
            rbTrainingDisabled.TabIndex = 31;
            rbTrainingDisabled.TabStop = true;
            rbTrainingDisabled.Text = "Training Disabled";
            rbTrainingDisabled.UseVisualStyleBackColor = true;
            rbTrainingDisabled.CheckedChanged += rbTrainingDisabled_CheckedChanged;

            rbSplitHands.AutoSize = true;
            rbSplitHands.ForeColor = Color.White;
            rbSplitHands.Location = new Point(138, 35);
            rbSplitHands.Name = "rbSplitHands";
            rbSplitHands.Size = new Size(96, 17);
            rbSplitHands.TabIndex = 30;
            rbSplitHands.TabStop = true;
            rbSplitHands.Text = "Splitting Hands";
            rbSplitHands.UseVisualStyleBackColor = true;

            rbAceHands.AutoSize = true;
            rbAceHands.ForeColor = Color.White;
            rbAceHands.Location = new Point(138, 15);
            rbAceHands.Name = "rbAceHands";
            rbAceHands.Size = new Size(105, 17);
            rbAceHands.TabIndex = 29;
            rbAceHands.TabStop = true;
            rbAceHands.Text = "Hands with Aces";
            rbAceHands.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            BackgroundImage = Properties.Resources.sbanner;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(694, 462);
            Controls.Add(groupBox1);
            Controls.Add(btDisable);
            Controls.Add(pictureBox1);
            Controls.Add(btStart);
            Controls.Add(label1);
            Controls.Add(richTextBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Training_DLG";
            Text = "Training Instructions";
            
            ((ISupportInitialize)(pictureBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

 
        public Training_DLG()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the pointer enters either menu button, because the hover handlers
        /// use both values and PlaySync needs a non-null player.
        /// </summary>
        public void SetMenuButton(Image imxMenuButton, SoundPlayer spxClick_Low)
        {
            imMenuButton = imxMenuButton;
            spClick_Low = spxClick_Low;
        }

        private void PlayClick_Low_Form()
        {
            // Played on a pool thread, one at a time, so the highlight and repaint do not wait
            // for the sound.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate { lock (spClick_Low) { spClick_Low.PlaySync(); } });
        }
        public int GetTrainingSettings()
        {
            return nTrainMode;
        }

        /// <summary>
        /// Copies the flags onto the radio buttons; setting rbTrainingDisabled here can fire its
        /// handler and reset nTrainMode to 0.
        /// </summary>
        private void UpdateUI()
        {
            // All five radio buttons share one group box. Checking one therefore unchecks the
            // rest, and the final state depends on which later assignment sets true. For example,
            // with bTraining true and every other flag false, only rbTrainingDisabled ends up
            // checked.
            rbTrainingDisabled.Checked = bTraining;
            rbHitorStand.Checked = bHitorStand;
            rbHitorDouble.Checked = bHitorDouble;
            rbAceHands.Checked = bAces;
            rbSplitHands.Checked = bSplit;
        }
        /// <summary>
        /// Sets the flags for one mode but never clears the others, so calling it twice leaves both
        /// modes' flags set. Values outside 0 to 4 are stored in nTrainMode with no flag set.
        /// </summary>
        public void SetTrainingSettings(int nMode)
        {
            nTrainMode = nMode;
            bTraining = true;

            // For example, SetTrainingSettings(3) leaves nTrainMode at 3, bTraining true and bAces
            // true. For 0, bTraining is set back to false.
            switch (nMode)
            {
                case 0:
                    //Training disabled
                    bTraining = false;
                    break;
                case 1:
                    //Hit or Stand
                    bHitorStand = true;
                    break;
                case 2:
                    //Hit or Double
                    bHitorDouble = true;
                    break;
                case 3:
                    //Hands with Aces
                    bAces = true;
                    break;
                case 4:
                    //Splitting Hands
                    bSplit = true;
                    break;
            }
        }
        private void btStart_Click(object sender, EventArgs e)
        {
            // Later checks override earlier ones; if no mode is checked, nTrainMode keeps its
            // previous value, e.g. 2 from SetTrainingSettings(2).
            if (rbHitorStand.Checked)
                nTrainMode = 1;
            if (rbHitorDouble.Checked)
                nTrainMode = 2;
            if (rbAceHands.Checked)
                nTrainMode = 3;
            if (rbSplitHands.Checked)
                nTrainMode = 4;

            // bTraining follows the final mode, so it is false only when no mode button overrode a
            // value of 0.
            if (nTrainMode == 0)
                bTraining = false;
            else
                bTraining = true;
            bOneChange = false;
            Close();
        }

        /// <summary>
        /// After this handler, GetTrainingSettings returns 0.
        /// </summary>
        private void btDisable_Click(object sender, EventArgs e)
        {
            DisableTraining();
            Close();
        }
        /// <summary>
        /// Resets nTrainMode to 0 and clears every mode flag before refreshing the buttons.
        /// </summary>
        private void DisableTraining()
        {
            // Set true so that UpdateUI checks rbTrainingDisabled, which also unchecks every mode
            // button in the group.
            bTraining = true;
            bHitorStand = false;
            bHitorDouble = false;
            bAces = false;
            bSplit = false;
            nTrainMode = 0;
            UpdateUI();
        }

        /// <summary>
        /// Clears only the mode flags. nTrainMode and bTraining keep their values.
        /// </summary>
        private void ResetTraining()
        {
            bHitorStand = false;
            bHitorDouble = false;
            bAces = false;
            bSplit = false;
        }
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking. Picking any mode button therefore
        /// also zeroes nTrainMode, until Continue recomputes it from the checked button.
        /// </summary>
        private void rbTrainingDisabled_CheckedChanged(object sender, EventArgs e)
        {
            nTrainMode = 0;
        }

        /// <summary>
        /// Wired to MouseEnter, so the highlight shows and the sound plays every time the pointer
        /// enters the button.
        /// </summary>
        private void btStart_MouseHover(object sender, EventArgs e)
        {
            btStart.Image = imMenuButton;
            PlayClick_Low_Form();
        }

        /// <summary>
        /// Clearing the image removes the hover highlight.
        /// </summary>
        private void btStart_MouseLeave(object sender, EventArgs e)
        {
            btStart.Image = null;
        }

        /// <summary>
        /// Shares the image and sound with the Continue button, so it needs SetMenuButton to have
        /// run first.
        /// </summary>
        private void btDisable_MouseHover(object sender, EventArgs e)
        {
            btDisable.Image = imMenuButton;
            PlayClick_Low_Form();
        }

        private void btDisable_MouseLeave(object sender, EventArgs e)
        {
            btDisable.Image = null;
        }





    }
}
