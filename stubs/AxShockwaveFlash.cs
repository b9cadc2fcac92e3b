// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash), a
// renderer that is not to be had here. It plays no movie: it counts frames and paints where it is.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private AxHost.State ocxState;
        private int frame;
        private int totalFrames = 10;
        private bool playing;

        /// <summary>The movie's state; a new one starts again at frame 0.</summary>
        public AxHost.State OcxState
        {
            get { return ocxState; }
            set { ocxState = value; frame = 0; Invalidate(); }
        }

        public string AllowScriptAccess { get; set; }

        /// <summary>Set from outside: the stand-in cannot read the movie.</summary>
        public bool Playing
        {
            get { return playing; }
            set { playing = value; Invalidate(); }
        }

        /// <summary>Set from outside: the stand-in cannot read the movie.</summary>
        public int TotalFrames
        {
            get { return totalFrames; }
            set { totalFrames = value; Invalidate(); }
        }

        public int CurrentFrame()
        {
            return frame;
        }

        public void Play()
        {
            Forward();
        }

        public void Forward()
        {
            frame = Math.Max(0, Math.Min(frame + 1, totalFrames - 1));
            Invalidate();
        }

        public void Back()
        {
            frame = Math.Max(frame - 1, 0);
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("frame " + frame + " of " + totalFrames, Font, Brushes.Black, 10, 10);
        }
    }
}
