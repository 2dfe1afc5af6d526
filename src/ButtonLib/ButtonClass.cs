using System;
using System.Drawing;
using System.Windows.Forms;

namespace ButtonLib
{
    public class ButtonClass
    {
        
        static int nMaxButtonColors = 6;//there are six different color options ranging from 0-5
        static int nMaxButton = 7;//there are seven different buttons ranging from 0-6
        public string strButtonsPath = "";
        public const string strSubButtonsPath = "FlatButtons/";
        private string[] strBtColor = {"up_gr", "up_rd", "up_bl", "up_gd", "up_yl", "menut_bt_upbl"}; //strings for the button images from the up position
        public Image[] imButtons = new Image[nMaxButtonColors];//the list of images placed on the buttons in the up position
        private string[] strBtDwColor = { "dw_gr", "dw_rd", "dw_bl2", "dw_gd", "dw_yl", "menut_bt_dwbl" };//strings for the button images from the down position
        public Image[] imDwButtons = new Image[nMaxButtonColors];//list of images placed on the buttons in the down position
        private Button[] btButtButtons = new Button[nMaxButton];//this is the list of all buttons on the form
        private bool[] bButtUp = new bool[nMaxButton];// a boolean value for each button to tell whether they are up or down
        private bool[] bButtEnabled = new bool[nMaxButton];//a boolean value for each button to tell whether they are enabled or disabled...they are disabled when they cannot be used by the user
        private int[] nButtColor = new int[nMaxButton];//the suggested color to use for each button

        public ButtonClass(string strRegPath)
        {
            // Plain concatenation, so strRegPath must already end in a path separator. "C:/App/"
            // gives "C:/App/FlatButtons/".
            strButtonsPath = strRegPath + strSubButtonsPath;
            LoadButtonImages();
        }

        public void SetButtonsResource(int nButton, Button btButton)
        {
            // An out-of-range index is silently ignored, as in the other setters.
            if ((0 > nButton) || (nMaxButton <= nButton))
            {
                return;
            }
            btButtButtons[nButton] = btButton;
        }

        public void ResetAllButtons()
        {
            // Starts at 1, so button 0 keeps whatever enabled state it already had.
            for (int i = 1; i < nMaxButton; ++i)
            {
                SetButtonColorState(i, 1);
                SetButtonEnableState(i, false);
                SetButtUpState(i, true);
            }
            SetButtonColorState(0, 2);
            SetButtUpState(0, true);

            // Must follow the loop. The loop disables button 6 and gives it colour 1, and these
            // lines override that with colour 5, enabled.
            SetButtonColorState(6, 5);
            SetButtUpState(6, true);
            SetButtonEnableState(6, true);

        }

        /// <summary>
        /// Leaves every enabled state alone and never touches button 0. Only colour and up state
        /// are reset.
        /// </summary>
        public void ResetAllSuggestedButtons()
        {
            for (int i = 1; i < nMaxButton; ++i)
            {
                SetButtonColorState(i, 1);
                SetButtUpState(i, true);
            }
            // Again overrides the loop's colour 1 for button 6.
            SetButtonColorState(6, 5);
        }


        public void SetButtUpState(int nButton, bool bButtonUp)
        {
            if ((0 > nButton) || (nMaxButton <= nButton))
            {
                return;
            }
            bButtUp[nButton] = bButtonUp;
        }


        public void SetButtonEnableState(int nButton, bool bEnabled)
        {
            if ((0 > nButton) || (nMaxButton <= nButton))
            {
                return;
            }
            bButtEnabled[nButton] = bEnabled;
        }

        public void SetButtonColorState(int nButton, int nSuggestedColor)
        {
            if ((0 > nButton) || (nMaxButton <= nButton))
            {
                return;
            }
            // An invalid colour is ignored, so the button keeps its previous colour. Before any
            // call, that is colour 0 from array initialisation.
            if ((0 > nSuggestedColor) || (nMaxButtonColors <= nSuggestedColor))
            {
                return;
            }
            nButtColor[nButton] = nSuggestedColor;
        }


        /// <summary>
        /// The setters only change the arrays. Nothing reaches the form until this runs, and it
        /// reads all seven slots, so each must have been given a button through SetButtonsResource.
        /// </summary>
        public void UpdateButtons()
        {
            for (int i = 0; i < nMaxButton; ++i)
            {
                if (bButtUp[i])
                {
                    btButtButtons[i].Image = imButtons[nButtColor[i]]; //buttons in the UP state get the up image
                }
                else
                {
                    btButtButtons[i].Image = imDwButtons[nButtColor[i]]; //buttons in the DOWN state get the down image
                }
                btButtButtons[i].Enabled = bButtEnabled[i];
            }
        }
        public Image GetButtonUpImage(int nButtonColor)
        {
            return imButtons[nButtonColor];
        }

        public Image GetDwButtonDownImage(int nButtonColor)
        {
            return imDwButtons[nButtonColor];
        }
        //this code opens all the images on the each button so that they can be turned on and off between the up and down states
        private void LoadButtonImages()
        {
            for (int i = 0; i < nMaxButtonColors; ++i)
            {
               string strFilePath = String.Format("{0}{1}.png", strButtonsPath, strBtColor[i]);
               imButtons[i] = Image.FromFile(strFilePath);
            }

            for (int i = 0; i < nMaxButtonColors; ++i)
            {
               string strFilePath = String.Format("{0}{1}.png", strButtonsPath,strBtDwColor[i]);
               imDwButtons[i] = Image.FromFile(strFilePath);
 
            }
        }
    }
}
