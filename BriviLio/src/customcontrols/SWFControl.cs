/*
 * Hosts a player control inside a WinForms user control and forwards file loads to it.
 * initSWFControl creates that player and adds it to Controls, so it must run before LoadFile;
 * until then the player field is null. Separately, the class can read a whole file into a byte
 * array, wrap SWF bytes in a length-prefixed stream set as the OcxState of its Flash ActiveX
 * field, and map arrow and paging keys to Play and Back on that same field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace BriviLio.customcontrols
{
    public class SWFControl : UserControl
    {
        #region Private variables

        /// <summary>
        /// Flash ActiveX host that LoadSF fills with state and gkh_KeyDown drives.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash ASF;
        /// <summary>
        /// Null until initSWFControl runs; LoadFile dereferences it.
        /// </summary>
        private Green_SWF_Player.Player player;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWFControl));
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public SWFControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// TimeLine defaults to an empty string; both arguments pass unchanged to the player.
        /// </summary>
        public void LoadFile(string filepath, string TimeLine="")
        {
            player.LoadFile(filepath,TimeLine);
        }


        #endregion
        
        #region Private Methods
        /// <summary>
        /// Convert to byte array
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public byte[] FileToByteArray(string fileName)
        {
            byte[] buff = null;
            using (FileStream fs = new FileStream(fileName,
                                           FileMode.Open,
                                           FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                // The byte count comes from a separate FileInfo lookup on the same path, cast to
                // int; ReadBytes returns fewer bytes if the stream ends sooner.
                buff = br.ReadBytes((int)new FileInfo(fileName).Length);
            }
            return buff;
        }

        /// <summary>
        /// Load SWF
        /// </summary>
        /// <param name="swf"></param>
        private void LoadSF(byte[] swf)
        {
            // Blocks until a full collection and every pending finalizer have run before the new
            // state is built.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new System.IO.BinaryWriter(ms);
                // Layout is int32 total, int32 marker, int32 SWF length, then the bytes; the total
                // is 8 more than the SWF length, covering the marker and length fields. For a
                // 1000-byte SWF it writes 1008, the marker, 1000, then 1000 bytes, for 1012 bytes
                // in all.
                bw.Write(8 + swf.Length);
                bw.Write(0x55665566);
                bw.Write(swf.Length);
                bw.Write(swf);
                // Rewinds so AxHost.State reads the stream from its first byte.
                ms.Seek(0, SeekOrigin.Begin);
                ASF.OcxState = new AxHost.State(ms, 1, false, null);
            }
            ASF.Focus();            
        }

        public void initSWFControl()
        {
            player = new Green_SWF_Player.Player();
            this.Controls.Add(player);
        }
        
        /// <summary>
        /// Will be called on pressing next and prev keys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gkh_KeyDown(object sender, KeyEventArgs e)
        {
            // Right arrow or Page Down (Keys.Next) plays, Left or Page Up (Keys.Prior) goes back;
            // the two checks are independent.
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Next)
                ASF.Play();

            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Prior)
                ASF.Back();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer components were added, so only then is it
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SWFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SWFControl";
            this.Size = new System.Drawing.Size(1182, 564);
            this.ResumeLayout(false);

        }

        #endregion
    }



}
