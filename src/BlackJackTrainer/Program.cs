using System;
using System.Windows.Forms;
using GameLib;

namespace BlackJackTrainer
{
    static class Program
    {
        /// <summary>
        /// Starts the table. "simulate &lt;decks&gt; &lt;HS17|SS17&gt; &lt;hands&gt;" instead plays that many
        /// hands standing and that many hitting, and saves the probability data file in DATA.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (4 == args.Length && "simulate" == args[0])
            {
                GameSettings.sGS lsGS = new GameSettings.sGS();
                lsGS.SetDefaults();
                lsGS.SetNumberofDecks(Convert.ToInt32(args[1]));
                lsGS.SetDealerHitsSoft17("HS17" == args[2]);
                lsGS.SetSoundOn(false);
                lsGS.SetDealerTalkOn(false);

                GameMaster gm = new GameMaster(lsGS);
                gm.RunAutoStandTest(Convert.ToDouble(args[3]));
                gm.RunAutoHitTest(Convert.ToDouble(args[3]));
                return;
            }

            Application.Run(new BlackJackTrainer());
        }//End Main
    }//End Class Program
}
