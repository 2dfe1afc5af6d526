/*
 * Loads three WAV files into SoundPlayer instances at construction and plays them on request, each
 * play gated by one shared on/off flag. The constructor runs LoadSoundFiles so the players have
 * their files before any play method is called. The click and shuffle sounds block the calling
 * thread until they finish, while the card-drop sound plays on a thread-pool thread, kept to one
 * at a time by a lock on its player.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Threading;

namespace SoundLib
{
    public class SoundClass
    {
        const string strPath = @"..\..\..\..\Sounds\";
        /// <summary>
        /// The order is fixed: LoadSoundFiles gives index 0 to the shuffle player, 1 to the
        /// card-drop player and 2 to the click player.
        /// </summary>
        string[] strASoundFileNames = { "FShuffle.wav", "FastSingleCard.wav", "Over4.wav" };

        SoundPlayer spCardDropLoud = null;
        SoundPlayer spShuffle = null;
        SoundPlayer spClick_Low = null;

        bool bPlaySounds = true;

        string strlRegPath;

        public SoundClass(string strRegPath)
        {
            // The folder is joined to each file name with no separator added, so it must end in
            // one; for example "C:\Snd\" gives "C:\Snd\FShuffle.wav".
            strlRegPath = strRegPath;
            spCardDropLoud = new SoundPlayer();
            spShuffle = new SoundPlayer();
            spClick_Low = new SoundPlayer();

            LoadSoundFiles();

        }

        public void ToggleSounds()
        {
            if (bPlaySounds)
            {
                bPlaySounds = false;
                return;
            }
            bPlaySounds = true;
        }

        /// <summary>
        /// A caller that plays the returned player directly skips the bPlaySounds check.
        /// </summary>
        public SoundPlayer GetClick_Low()
        {
            return spClick_Low;
        }


        public bool GetSoundOnOff()
        {
            return bPlaySounds;
        }

        public void SetSoundsOnOff(bool bSoundOnOff)
        {
            bPlaySounds = bSoundOnOff;
        }


        //-------------------------------------------
        public void PlayClickLowSound()
        {
            if (bPlaySounds)
            {
                //Play the sound
                spClick_Low.PlaySync();
            }
        }

        public void PlayShuffleSound()
        {
            if (bPlaySounds)
            {
                //Play the sound
                spShuffle.PlaySync();
            }
        }

        public void PlayDropCardLoudSound()
        {
            if (bPlaySounds)
            {
                //Play the sound in the background, one at a time: under Mono each Play() runs on a
                //thread of its own through the player's one device, and two at once crash it.
                ThreadPool.QueueUserWorkItem(PlayDropCardLoudSync);
            }
        }

        private void PlayDropCardLoudSync(object oState)
        {
            // Each queued drop sound waits on this lock until the one before it has finished.
            lock (spCardDropLoud)
            {
                spCardDropLoud.PlaySync();
            }
        }

        public void PlayDropCardSound()
        {
            if (bPlaySounds)
            {
                PlayDropCardLoudSound();
            }
        }

        

        public void LoadSoundFiles()
        {
            try
            {
                // Only FileNotFoundException is caught below, so any other exception from Load
                // passes up to the constructor's caller.
                string tmpPath = string.Format("{0}{1}", strlRegPath, strASoundFileNames[0]);
                spShuffle.SoundLocation = tmpPath;
                spShuffle.Load();


                tmpPath = string.Format("{0}{1}", strlRegPath, strASoundFileNames[1]);
                spCardDropLoud.SoundLocation = tmpPath;
                spCardDropLoud.Load();


                tmpPath = string.Format("{0}{1}", strlRegPath, strASoundFileNames[2]);
                spClick_Low.SoundLocation = tmpPath;
                spClick_Low.Load();


            }
            catch (FileNotFoundException fnfEx)
            {
                string strMessage = string.Format("Failed to find the required sound files.\nPlease reinstall Jordan Vegas Blackjack.\n{0}", fnfEx.Message);
                MessageBox.Show(strMessage);
                // Startup failed: the process ends with a failure code.
                System.Environment.Exit(1);
            }
        }
    }
}
