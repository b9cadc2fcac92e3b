/*
 * A Windows Forms control that hosts a Flash ActiveX player filling the whole control, loads .swf
 * bytes into it and steps through frames on global key presses. Both constructors set up the
 * player the same way and subscribe to the hook manager's KeyDown event, which Dispose removes
 * again. A load reads the file with FileToByteArray and hands the bytes to LoadSF, which replaces
 * the player's OcxState.
 */
using AxShockwaveFlashObjects;
using Gma.UserActivityMonitor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Green_SWF_Player
{
    public class SFPlayer : UserControl
    {
        private AxShockwaveFlash ASF;

        private bool unloaded;

        public IntPtr WndDocked;

        /// <summary>
        /// Resources are taken from the Player type and supply the player's first OcxState.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(Player));
        private IContainer components = null;

        public SFPlayer()
        {
            InitializeComponent();
            ASF = new AxShockwaveFlash();
            ((ISupportInitialize)ASF).BeginInit();
            ASF.Enabled = true;
            ASF.Location = new Point(305, 93);
            ASF.Name = "ASF";
            // This initial state lasts only until LoadSF builds a new one from file bytes.
            ASF.OcxState = (AxHost.State)resources.GetObject("ASF.OcxState");
            ASF.Size = new Size(192, 192);
            ASF.TabIndex = 1;
            base.Controls.Add(ASF);
            ((ISupportInitialize)ASF).EndInit();
            ASF.AllowScriptAccess = "always";
            ASF.Dock = DockStyle.Fill;
            // The handler listens through the hook manager rather than this control's own key
            // events, and Dispose detaches it.
            HookManager.KeyDown += gkh_KeyDown;
        }

        
        /// <summary>
        /// Load a .swf file into the panel
        /// </summary>
        /// <param name="filepath">path to the file</param>
        /// <param name="TimeLine">not used</param>
        public void LoadFile(string filepath, string TimeLine = "")
        {
            FileInfo finfo = new FileInfo(filepath);
            

            // The check ignores case, so "clip.SWF" passes, and any other extension leaves the
            // player unchanged without an error.
            if (finfo.Extension.ToLower() == ".swf")
            {

                ASF.Visible=true;
                // The old state is cleared before LoadSF assigns the one built from the new file.
                ASF.OcxState=null;
                LoadSF(FileToByteArray(filepath));
            }

        }
        
        public SFPlayer(string filepath)
        {
            InitializeComponent();
            ASF = new AxShockwaveFlash();
            ((ISupportInitialize)ASF).BeginInit();
            ASF.Enabled = true;
            ASF.Location = new Point(305, 93);
            ASF.Name = "ASF";
            ASF.OcxState = (AxHost.State)resources.GetObject("ASF.OcxState");
            ASF.Size = new Size(192, 192);
            ASF.TabIndex = 1;
            base.Controls.Add(ASF);
            ((ISupportInitialize)ASF).EndInit();
            ASF.Dock = DockStyle.Fill;
            ASF.AllowScriptAccess = "always";
            LoadSF(this.FileToByteArray(filepath));
            // WndDocked is set only by this constructor, and reading Handle makes the control
            // create its window if it has none yet.
            this.WndDocked = base.Handle;
            HookManager.KeyDown += gkh_KeyDown;
        }

        
        /// <summary>
        /// While paused, Right or PageDown plays unless the movie is on its last frame; with 10
        /// frames it plays only while CurrentFrame is below 9. Left or PageUp steps back. While
        /// playing, Right moves forward and keeps playing. Any exception from the player is
        /// swallowed.
        /// </summary>
        private void gkh_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.unloaded)
            {
                return;
            }
            try
            {
                if (ASF.Visible)
                {
                    if (!ASF.Playing)
                    {
                        if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Next)
                        {
                            if (ASF.CurrentFrame() < ASF.TotalFrames - 1)
                            {
                                ASF.Play();
                            }
                        }
                        else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Prior)
                        {
                            ASF.Back();
                        }
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Right)
                        {
                            ASF.Forward();
                            ASF.Play();
                        }
                        if (e.KeyCode == Keys.Left)
                        {
                            ASF.Back();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public byte[] FileToByteArray(string fileName)
        {
            byte[] result = null;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
            {
                // The whole file is read in one call, sized by its length on disk.
                result = binaryReader.ReadBytes((int)new FileInfo(fileName).Length);
            }
            return result;
        }

        /// <summary>
        /// The stream holds three ints and then the movie; a 1000-byte movie gives 1008, the
        /// marker, 1000 and the bytes, 1012 bytes in total.
        /// </summary>
        private void LoadSF(byte[] swf)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryWriter binaryWriter = new BinaryWriter(memoryStream);
                // The first count covers the two ints that follow plus the data.
                binaryWriter.Write(8 + swf.Length);
                binaryWriter.Write(0x55665566);
                binaryWriter.Write(swf.Length);
                binaryWriter.Write(swf);
                // Writing left the position at the end, so the stream must be rewound before
                // AxHost.State reads it.
                memoryStream.Seek(0L, SeekOrigin.Begin);
                ASF.OcxState = new AxHost.State(memoryStream, 1, false, null);
            }
            ASF.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is detached whatever the disposing flag is.
            HookManager.KeyDown -= gkh_KeyDown;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
