/*
 * Draws one bar split into green, yellow and red bands whose widths follow the win, tie and loss
 * values. Each setter stores its value and calls Invalidate, so every change leads to a fresh
 * OnPaint. OnPaint clamps the three values into Minimum..Maximum, sums them, and turns each share
 * into pixels. The red band takes whatever width remains, so integer rounding never leaves a gap
 * at the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinTieLossControl
{
    /// <summary>
    /// One bar split into its win (green), tie (yellow) and loss (red) parts, each in proportion
    /// to its value. Values are held inside Minimum..Maximum when drawn.
    /// </summary>
    public class WinTieLossControl : UserControl
    {
        private int nWinVal;
        private int nTieVal;
        private int nLossVal;
        private int nMinimum;
        private int nMaximum = 100;

        public WinTieLossControl()
        {
            // Double buffering and painting only in WM_PAINT stop the bar from flickering as it is
            // redrawn after each setter call.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }//End WinTieLossControl

        public int WinVal
        {
            get { return nWinVal; }
            set { nWinVal = value; Invalidate(); }
        }

        public int TieVal
        {
            get { return nTieVal; }
            set { nTieVal = value; Invalidate(); }
        }

        public int LossVal
        {
            get { return nLossVal; }
            set { nLossVal = value; Invalidate(); }
        }

        public int Minimum
        {
            get { return nMinimum; }
            set { nMinimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return nMaximum; }
            set { nMaximum = value; Invalidate(); }
        }

        private int GetBoundedValue(int nValue)
        {
            return Math.Max(nMinimum, Math.Min(nMaximum, nValue));
        }//End GetBoundedValue

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gra = e.Graphics;
            int nWin = GetBoundedValue(nWinVal);
            int nTie = GetBoundedValue(nTieVal);
            int nLoss = GetBoundedValue(nLossVal);
            int nTotal = nWin + nTie + nLoss;

            gra.Clear(Color.DimGray);
            // When the clamped values sum to zero, only the gray background and the border are
            // drawn, which also avoids dividing by zero.
            if (nTotal > 0)
            {
                int nWinWidth = Width * nWin / nTotal;
                int nTieWidth = Width * nTie / nTotal;
                gra.FillRectangle(Brushes.Green, 0, 0, nWinWidth, Height);
                gra.FillRectangle(Brushes.Yellow, nWinWidth, 0, nTieWidth, Height);
                // The red band fills the rest rather than using its own share; with Width 100 and
                // values 1, 1, 1, green and yellow get 33 each and red gets 100 - 66 = 34.
                gra.FillRectangle(Brushes.Red, nWinWidth + nTieWidth, 0, Width - nWinWidth - nTieWidth, Height);
            }
            // Width - 1 and Height - 1 keep the outline inside the control, because DrawRectangle
            // covers one pixel more than the size it is given.
            gra.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }//End OnPaint
    }//End Class WinTieLossControl
}
