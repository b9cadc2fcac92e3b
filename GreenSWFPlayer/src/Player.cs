using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Green_SWF_Player
{
    /// <summary>
    /// Window that hosts one SFPlayer and looks for the .swf to play in the data folders.
    /// </summary>
    public class Player : Form
    {
        private SFPlayer sfPlayer;

        /// <summary>Data folders searched in order; may be null.</summary>
        public List<string> DataPath;

        public Player()
        {
            sfPlayer = new SFPlayer();
            sfPlayer.Dock = DockStyle.Fill;
            Controls.Add(sfPlayer);
        }

        /// <summary>
        /// Loads the first data folder that holds the relative path, else the path as given.
        /// </summary>
        public void LoadContent(string path)
        {
            if (DataPath != null)
            {
                foreach (string folder in DataPath)
                {
                    if (File.Exists(Path.Combine(folder, path)))
                    {
                        sfPlayer.LoadFile(Path.Combine(folder, path));
                        return;
                    }
                }
            }
            if (File.Exists(path))
            {
                sfPlayer.LoadFile(path);
                return;
            }
            MessageBox.Show("File not found: " + path);
        }

        public void LoadFile(string filepath, string TimeLine = "")
        {
            sfPlayer.LoadFile(filepath, TimeLine);
        }
    }
}
