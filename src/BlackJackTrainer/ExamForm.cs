using System;
using System.Drawing;
using System.Windows.Forms;

namespace BlackJackTrainer
{
    public class ExamForm : System.Windows.Forms.Form
    {
        //Action rows: Hit, Stand, Double, Split, Surrender
        private const int nHIT = 0;
        private const int nSTAND = 1;
        private const int nDOUBLE = 2;
        private const int nSPLIT = 3;
        private const int nSURRENDER = 4;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbHitScore;
        private System.Windows.Forms.Label lbStandScore;
        private System.Windows.Forms.Label lbDoubleScore;
        private System.Windows.Forms.Label lbSplitScore;
        private System.Windows.Forms.Label lbSurrenderScore;
        private System.Windows.Forms.Label lbHandCount;
        private System.Windows.Forms.Label lbExamStatus;
        private System.Windows.Forms.Button btStartExam;
        private System.Windows.Forms.Button btStopExam;
        private System.Windows.Forms.Button btClose;
        //Private attributes
        private int[] nCorrect = new int[5];
        private int[] nTotal = new int[5];
        private int nHandCount;
        private bool bExamMode;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbHitScore = new System.Windows.Forms.Label();
            this.lbStandScore = new System.Windows.Forms.Label();
            this.lbDoubleScore = new System.Windows.Forms.Label();
            this.lbSplitScore = new System.Windows.Forms.Label();
            this.lbSurrenderScore = new System.Windows.Forms.Label();
            this.lbHandCount = new System.Windows.Forms.Label();
            this.lbExamStatus = new System.Windows.Forms.Label();
            this.btStartExam = new System.Windows.Forms.Button();
            this.btStopExam = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hit (correct / all)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Stand";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(12, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Double";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(12, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Split";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(12, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Surrender";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(12, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Hands played";
            // 
            // lbHitScore
            // 
            this.lbHitScore.AutoSize = true;
            this.lbHitScore.ForeColor = System.Drawing.Color.White;
            this.lbHitScore.Location = new System.Drawing.Point(150, 12);
            this.lbHitScore.Name = "lbHitScore";
            this.lbHitScore.Size = new System.Drawing.Size(40, 13);
            this.lbHitScore.TabIndex = 6;
            // 
            // lbStandScore
            // 
            this.lbStandScore.AutoSize = true;
            this.lbStandScore.ForeColor = System.Drawing.Color.White;
            this.lbStandScore.Location = new System.Drawing.Point(150, 35);
            this.lbStandScore.Name = "lbStandScore";
            this.lbStandScore.Size = new System.Drawing.Size(40, 13);
            this.lbStandScore.TabIndex = 7;
            // 
            // lbDoubleScore
            // 
            this.lbDoubleScore.AutoSize = true;
            this.lbDoubleScore.ForeColor = System.Drawing.Color.White;
            this.lbDoubleScore.Location = new System.Drawing.Point(150, 58);
            this.lbDoubleScore.Name = "lbDoubleScore";
            this.lbDoubleScore.Size = new System.Drawing.Size(40, 13);
            this.lbDoubleScore.TabIndex = 8;
            // 
            // lbSplitScore
            // 
            this.lbSplitScore.AutoSize = true;
            this.lbSplitScore.ForeColor = System.Drawing.Color.White;
            this.lbSplitScore.Location = new System.Drawing.Point(150, 81);
            this.lbSplitScore.Name = "lbSplitScore";
            this.lbSplitScore.Size = new System.Drawing.Size(40, 13);
            this.lbSplitScore.TabIndex = 9;
            // 
            // lbSurrenderScore
            // 
            this.lbSurrenderScore.AutoSize = true;
            this.lbSurrenderScore.ForeColor = System.Drawing.Color.White;
            this.lbSurrenderScore.Location = new System.Drawing.Point(150, 104);
            this.lbSurrenderScore.Name = "lbSurrenderScore";
            this.lbSurrenderScore.Size = new System.Drawing.Size(40, 13);
            this.lbSurrenderScore.TabIndex = 10;
            // 
            // lbHandCount
            // 
            this.lbHandCount.AutoSize = true;
            this.lbHandCount.ForeColor = System.Drawing.Color.White;
            this.lbHandCount.Location = new System.Drawing.Point(150, 127);
            this.lbHandCount.Name = "lbHandCount";
            this.lbHandCount.Size = new System.Drawing.Size(40, 13);
            this.lbHandCount.TabIndex = 11;
            // 
            // lbExamStatus
            // 
            this.lbExamStatus.AutoSize = true;
            this.lbExamStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lbExamStatus.Location = new System.Drawing.Point(12, 153);
            this.lbExamStatus.Name = "lbExamStatus";
            this.lbExamStatus.Size = new System.Drawing.Size(90, 13);
            this.lbExamStatus.TabIndex = 12;
            // 
            // btStartExam
            // 
            this.btStartExam.Location = new System.Drawing.Point(12, 178);
            this.btStartExam.Name = "btStartExam";
            this.btStartExam.Size = new System.Drawing.Size(80, 26);
            this.btStartExam.TabIndex = 13;
            this.btStartExam.Text = "Start Exam";
            this.btStartExam.UseVisualStyleBackColor = true;
            this.btStartExam.Click += new System.EventHandler(this.btStartExam_Click);
            // 
            // btStopExam
            // 
            this.btStopExam.Location = new System.Drawing.Point(98, 178);
            this.btStopExam.Name = "btStopExam";
            this.btStopExam.Size = new System.Drawing.Size(80, 26);
            this.btStopExam.TabIndex = 14;
            this.btStopExam.Text = "Stop Exam";
            this.btStopExam.UseVisualStyleBackColor = true;
            this.btStopExam.Click += new System.EventHandler(this.btStopExam_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(184, 178);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 26);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // ExamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Green;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(276, 216);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbHitScore);
            this.Controls.Add(this.lbStandScore);
            this.Controls.Add(this.lbDoubleScore);
            this.Controls.Add(this.lbSplitScore);
            this.Controls.Add(this.lbSurrenderScore);
            this.Controls.Add(this.lbHandCount);
            this.Controls.Add(this.lbExamStatus);
            this.Controls.Add(this.btStartExam);
            this.Controls.Add(this.btStopExam);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExamForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exam Menu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //Public methods
        public ExamForm()
        {
            InitializeComponent();
        }//End ExamForm

        public void UpdateUI()
        {
            Label[] lbScores = { lbHitScore, lbStandScore, lbDoubleScore, lbSplitScore, lbSurrenderScore };

            for (int nAction = 0; nAction < lbScores.Length; nAction++)
                lbScores[nAction].Text = String.Format("{0} / {1}", nCorrect[nAction], nTotal[nAction]);

            lbHandCount.Text = Convert.ToString(nHandCount);
            lbExamStatus.Text = bExamMode ? "Exam running" : "No exam running";
        }//End UpdateUI

        public bool GetExamMode()
        {
            return bExamMode;
        }//End GetExamMode

        public void IncHandCount()
        {
            nHandCount++;
        }//End IncHandCount

        public void IncHit(bool bCorrect)
        {
            IncAction(nHIT, bCorrect);
        }//End IncHit

        public void IncStand(bool bCorrect)
        {
            IncAction(nSTAND, bCorrect);
        }//End IncStand

        public void IncDouble(bool bCorrect)
        {
            IncAction(nDOUBLE, bCorrect);
        }//End IncDouble

        public void IncSplit(bool bCorrect)
        {
            IncAction(nSPLIT, bCorrect);
        }//End IncSplit

        public void IncSurrender(bool bCorrect)
        {
            IncAction(nSURRENDER, bCorrect);
        }//End IncSurrender

        //private Methods
        private void IncAction(int nAction, bool bCorrect)
        {
            nTotal[nAction]++;
            if (bCorrect)
                nCorrect[nAction]++;
        }//End IncAction

        private void btStartExam_Click(object sender, EventArgs e)
        {
            // A new exam counts from zero.
            Array.Clear(nCorrect, 0, nCorrect.Length);
            Array.Clear(nTotal, 0, nTotal.Length);
            nHandCount = 0;
            bExamMode = true;
            Close();
        }//End btStartExam_Click

        private void btStopExam_Click(object sender, EventArgs e)
        {
            // The results stay to read.
            bExamMode = false;
            UpdateUI();
        }//End btStopExam_Click
    }//End Class ExamForm
}
