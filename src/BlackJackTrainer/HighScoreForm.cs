using System;
using System.Drawing;
using System.Windows.Forms;
using HighScoreLib;
using HighScoresClass;

namespace BlackJackTrainer
{
    public class HighScoreForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbScores;
        private System.Windows.Forms.Button btClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbScores = new System.Windows.Forms.ListBox();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbScores
            // 
            this.lbScores.BackColor = System.Drawing.Color.White;
            this.lbScores.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbScores.FormattingEnabled = true;
            this.lbScores.Location = new System.Drawing.Point(12, 12);
            this.lbScores.Name = "lbScores";
            this.lbScores.Size = new System.Drawing.Size(560, 196);
            this.lbScores.TabIndex = 0;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(497, 218);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 26);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // HighScoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Green;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(584, 256);
            this.Controls.Add(this.lbScores);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HighScoreForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "High Scores";
            this.ResumeLayout(false);

        }

        //Public methods
        public HighScoreForm()
        {
            InitializeComponent();
            LoadScores();
        }//End HighScoreForm

        //private Methods
        private void LoadScores()
        {
            // Scores are saved when a session ends, so those of earlier sessions are read here.
            HS_Data pHSData = null;
            String[] strScores = new String[10];

            new HighScoreClass().GetHighScores(ref pHSData);
            pHSData.GetScores(ref strScores);

            lbScores.Items.Add("Rank  Bankroll\tHands\tWon\tWin %\tDate");
            lbScores.Items.AddRange(strScores);
        }//End LoadScores
    }//End Class HighScoreForm
}
