/*
 * Entry point that plays one file. With anything but exactly two arguments it prints the usage and
 * returns; otherwise it makes the first argument the Player's only data folder, loads the second
 * from that folder or as given, and runs the window's message loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Green_SWF_Player;

namespace GreenSWFPlayerExample
{
    /// <summary>
    /// Plays one .swf from a data folder: GreenSWFPlayerExample.exe DATA_FOLDER FILE.swf
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GreenSWFPlayerExample.exe DATA_FOLDER FILE.swf");
                return;
            }
            Player player = new Player();
            player.DataPath = new List<string> { args[0] };
            player.LoadContent(args[1]);
            Application.Run(player);
        }
    }
}
