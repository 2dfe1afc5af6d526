/*
 * Loads four WAV files into SoundPlayer objects at construction and plays each one only while a
 * shared on/off flag is set. The constructor creates the players and then calls LoadSoundFiles,
 * which builds each path from the prefix it was given and preloads the file. If a file is missing,
 * the user sees a message and the process exits. Every Play method blocks until its sound
 * finishes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;

namespace SoundLib
{
    public class SoundClass
    {
        private const string strPath = @"..\..\..\..\Sounds\";
        
        /// <summary>
        /// Prefix that is joined directly to each file name with no separator added, so it must end
        /// in one, as in "C:\Sounds\" + "boo.wav".
        /// </summary>
        private string strlRegPath;

        private SoundPlayer spTa_Da;
        private SoundPlayer spCardDropLoud;
        private SoundPlayer spShuffle;
        private SoundPlayer spBoo;

        /// <summary>
        /// LoadSoundFiles reads this array by index: 0 is shuffle, 1 is the loud card drop, 2 is
        /// ta-da and 3 is boo.
        /// </summary>
        private string[] strASoundFileNames = new string[4] {
			"FShuffle.wav",
			"FastDualCard2.wav",
			"ta_da.wav",
			"boo.wav"
		};
        /// <summary>
        /// Checked by every Play method; sounds start enabled.
        /// </summary>
        private Boolean bPlaySounds = true;

        public SoundClass(string strRegPath)
        {
            strlRegPath = strRegPath;

            spTa_Da = new SoundPlayer();
            spCardDropLoud = new SoundPlayer();
            spShuffle = new SoundPlayer();
            spBoo = new SoundPlayer();

            // Must run after the players are created, since loading sets each player's
            // SoundLocation.
            LoadSoundFiles();
        }

        public void ToggleSounds()
        {
            if (bPlaySounds)
            {
                bPlaySounds = false;
            }
            else
            {
                bPlaySounds = true;
            }
        }

        public Boolean GetSoundOnOff()
        {
            return bPlaySounds;
        }

        public void SetSoundsOnOff(Boolean bSoundOnOff)
        {
            bPlaySounds = bSoundOnOff;
        }

        public void PlayShuffleSound()
        {
            if (bPlaySounds)
            {
                // PlaySync returns only when the sound ends, so the calling thread waits for the
                // whole clip.
                spShuffle.PlaySync();
            }
        }

        public void PlayDropCardLoudSound()
        {
            if (bPlaySounds)
            {
                spCardDropLoud.PlaySync();
            }
        }

        public void PlayTa_DaSound()
        {
            if (bPlaySounds)
            {
                spTa_Da.PlaySync();
            }
        }

        public void PlayBooSound()
        {
            if (bPlaySounds)
            {
                spBoo.PlaySync();
            }
        }

	    public void PlayDropCardSound() {
		    if (bPlaySounds) {
			    // Plays the same loud card-drop clip, since no separate quiet clip is loaded.
			    PlayDropCardLoudSound();
		    }
	    }

        public void LoadSoundFiles()
        {
            // Only FileNotFoundException is handled here; any other exception from Load reaches
            // the caller.
            try
            {
                String strSoundFilePath;

                strSoundFilePath = String.Format("{0}{1}", strlRegPath, strASoundFileNames[0]);

                spShuffle.SoundLocation = strSoundFilePath;
                spShuffle.Load();

                strSoundFilePath = String.Format("{0}{1}", strlRegPath, strASoundFileNames[1]);

                spCardDropLoud.SoundLocation = strSoundFilePath;
                spCardDropLoud.Load();

                strSoundFilePath = String.Format("{0}{1}", strlRegPath, strASoundFileNames[2]);
                spTa_Da.SoundLocation = strSoundFilePath;
                spTa_Da.Load();
                
                strSoundFilePath = String.Format("{0}{1}", strlRegPath, strASoundFileNames[3]);
                spBoo.SoundLocation = strSoundFilePath;
                spBoo.Load();
            }
            catch (FileNotFoundException)
		    {
			    String strMessage = String.Format("Failed to find the required sound files.\nPlease reinstall BlackJack Master.");
			    MessageBox.Show(strMessage);

			    // Ends the whole process with a failure code, so callers never see a half-loaded
			    // instance.
			    Environment.Exit(1);
		    }

        }
    }
}
