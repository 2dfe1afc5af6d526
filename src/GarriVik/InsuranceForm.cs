/*
 * A yes/no dialog. Clicking either button stores the answer in a bool and closes the form, and the
 * caller reads that bool afterwards. Images passed to SetInsuranceButtons are cached in a two-slot
 * array and then applied to the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarriVik
{
    /// <summary>
    /// Yes/No dialog; read the answer with GetInsuranceSelection after it closes.
    /// </summary>
    public class InsuranceForm : Form
    {
        #region UIObjects
        /// <summary>
        /// Slot 0 holds the image for the YES button and slot 1 the image for the NO button. Both
        /// stay null until SetInsuranceButtons fills them.
        /// </summary>
        private Image[] imInsurButtons = new Image[2];
        #endregion
        #region Vars
        private bool bTakeInsurance;
        #endregion

        #region Constructors/Destructors
        private IContainer components;
        private Label label1;
        private Button btYesIns;
        private Button btNoIns;

        protected override void Dispose(bool disposing)
        {

            if ((disposing) && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }


        public InsuranceForm()
        {
            InitializeComponent();
        }
        

        #endregion

        #region UIFunctions
        /// <summary>
        /// Reapplies the cached images. If called before SetInsuranceButtons, both buttons get a
        /// null image.
        /// </summary>
        public void SetInsuranceSuggestedButtons()
        {
            btYesIns.Image = imInsurButtons[0];
            btNoIns.Image = imInsurButtons[1];
        }
        /// <summary>
        /// Call after construction, since it writes images straight onto the buttons.
        /// </summary>
        public void SetInsuranceButtons(Image imGreenButton, Image imRedButton)
        {
            imInsurButtons[0] = imGreenButton;
            imInsurButtons[1] = imRedButton;
            SetInsuranceSuggestedButtons();
        }
        #endregion

        /// <summary>
        /// Returns false if the form was closed without pressing either button.
        /// </summary>
        public bool GetInsuranceSelection()
        {
            
            return bTakeInsurance;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InsuranceForm));
            label1 = new Label();
            btYesIns = new Button();
            btNoIns = new Button();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.White;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(265, 25);
            label1.TabIndex = 0;
            label1.Text = "Would you like insurance?";
            //
            // btYesIns
            //
            btYesIns.BackColor = Color.Transparent;
            btYesIns.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            btYesIns.FlatAppearance.BorderSize = 0;
            btYesIns.FlatAppearance.MouseDownBackColor = Color.FromArgb(102, 87, 53);
            btYesIns.FlatAppearance.MouseOverBackColor = Color.FromArgb(193, 176, 130);
            btYesIns.FlatStyle = FlatStyle.Flat;
            btYesIns.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btYesIns.ForeColor = Color.White;
            btYesIns.Location = new Point(12, 56);
            btYesIns.Name = "btYesIns";
            btYesIns.Size = new Size(110, 55);
            btYesIns.TabIndex = 84;
            btYesIns.Text = "YES";
            btYesIns.UseVisualStyleBackColor = false;
            btYesIns.Click += new EventHandler(btYesIns_Click);
            //
            // btNoIns
            //
            btNoIns.BackColor = Color.Transparent;
            btNoIns.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            btNoIns.FlatAppearance.BorderSize = 0;
            btNoIns.FlatAppearance.MouseDownBackColor = Color.FromArgb(102, 87, 53);
            btNoIns.FlatAppearance.MouseOverBackColor = Color.FromArgb(193, 176, 130);
            btNoIns.FlatStyle = FlatStyle.Flat;
            btNoIns.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btNoIns.ForeColor = Color.White;
            btNoIns.Location = new Point(167, 56);
            btNoIns.Name = "btNoIns";
            btNoIns.Size = new Size(110, 55);
            btNoIns.TabIndex = 85;
            btNoIns.Text = "NO";
            btNoIns.UseVisualStyleBackColor = false;
            btNoIns.Click += new EventHandler(btNoIns_Click);
            //
            // InsuranceForm
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(292, 123);
            Controls.Add(btNoIns);
            Controls.Add(btYesIns);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InsuranceForm";
            Text = "InsuranceForm";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btYesIns_Click(object sender, EventArgs e)
        {
            // The answer is stored before Close, so it is already in place when the caller reads
            // it after the dialog returns.
            bTakeInsurance = true;
            Close();
        }

        private void btNoIns_Click(object sender, EventArgs e)
        {
            bTakeInsurance = false;
            Close();
        }


    }
}
